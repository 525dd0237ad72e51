using UnityEngine;

public class bullet_fire : MonoBehaviour {
    public GameObject Body;
    public Transform barrelEnd;
    /// <summary>
    /// Static, so one request is shared by every bullet_fire in the scene.
    /// </summary>
    public static bool shoot = false;
    public Vector3 scale = new Vector3(0.0f, 0.0f, 0.0f);
    public GUITexture btn_GUITexture;
    public Texture[] btn_Textures = null;
    private float speed;
    public float originalWidth = 1024f;
    public float originalHeight = 768f;
    // Use this for initialization
    void Start() {
        shoot = false;
    }
    
    // Update is called once per frame
    void Update() {
        // Whichever instance updates first spawns a single Body and clears the flag for all.
        if (shoot == true) {
            Instantiate (Body, transform.position, transform.rotation);
            shoot = false;

        }
    }
}
