/*
 * Empty Unity component whose only member, Main, does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class J_EasyButtonTemplate : MonoBehaviour
{
	public virtual void Main()
	{
	}

}
