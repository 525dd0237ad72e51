using UnityEngine;

using UnityEngine.UI;

using System.Collections;

/// <summary>
/// Health lives in the static currentHealth, shared by all instances and mirrored onto the slider.
/// </summary>
public class Player_Health : MonoBehaviour

{

    public int startingHealth = 100;                            // The amount of health the player starts the game with.

    public static int currentHealth;

    public Slider healthSlider;

    public Image damageImage;

    private Animator anim;
    
    private AudioSource playerAudio;

    private bool isDead;

   public bool damaged;

    public float flashSpeed = 0.00001f;

    public Color flashColour = new Color(1f, 0f, 0f, 0.1f);

	public GameObject WeaponBehaviour;

	public GameObject camera;

    void Awake()

    {

        startingHealth = 100;

        currentHealth = startingHealth;

    }

    void Update()
	{
		// Either the static value or the slider reaching 0 ends the mission.
		if (currentHealth <= 0 || healthSlider.value<=0) {
			GUIGamePlay.gameover = true;
		}
        // damaged is cleared at the end of every Update, so the flash colour is set for one frame
        // and then fades toward clear at a rate of 5 per second.
        if (damaged)

            damageImage.color = flashColour;

        else

            damageImage.color = Color.Lerp(damageImage.color, Color.clear, 5f * Time.deltaTime);

        if (HealthPickup.healthadded)

        {
            Debug.Log(healthSlider.value);

            // Adds 25 to the slider, clamped to its maximum, and currentHealth takes the new value.
            // The flag is cleared so each pickup counts once.
            healthSlider.value += 25;

            currentHealth = (int)healthSlider.value;

            HealthPickup.healthadded = false;

        }

        damaged = false;

    }

   public void TakeDamage(int amount)

    {
        damaged = true;
        Debug.Log ("Damage is true Buton Color Of Blood");

        currentHealth -= amount;

        healthSlider.value = currentHealth;
		// isDead makes the death steps run only once, even if damage keeps arriving.
		if (currentHealth <= 0 && !isDead) {		

			GUIGamePlay.gameover = true;
			Death ();
			WeaponBehaviour.SetActive (false);
			camera.GetComponent<CameraKick> ().enabled = false;
		}
    }

	void Death()
	{

		isDead = true;
		StartCoroutine (wait ());

		if (gameObject.GetComponent <FPSPlayer> ())
			gameObject.GetComponent <FPSPlayer> ().enabled = false;
		if (GetComponent<WeaponBehavior>())
			gameObject.GetComponent<WeaponBehavior>().enabled = false;
		GUIGamePlay.gameover=true;
	}
	IEnumerator wait()

	{
		
		yield return new WaitForSeconds(1f);
		
		GUIGamePlay.gameover = true;
		
	}
}
