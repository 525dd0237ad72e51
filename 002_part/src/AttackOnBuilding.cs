using UnityEngine;

/// <summary>
/// The assault on the building: Runtime_Attack under the name its callers use.
/// </summary>
public class AttackOnBuilding : Runtime_Attack
{
}
