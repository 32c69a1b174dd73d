/*
 * Drives a touch-controlled Rigidbody player and its death, respawn and paid invulnerability.
 * Update turns bottom-third screen touches into horizontal movement and ground-checked jumps. It
 * reloads the scene when the player falls below fallLimit. OnTriggerEnter kills the player on
 * hazards unless Immort is set. The Immortal coroutine sets Immort and reads and writes the
 * "coins" PlayerPrefs key, which Score also uses.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerController : MonoBehaviour
{
	public float walkSpeed = 14.0f;
	public float jumpHeight = 8.0f;
	public float fallLimit = -10;
	public AudioClip jumpSound;
	/// <summary>
	/// Mirrors the "coins" PlayerPrefs value; Update reloads it every frame, so Immortal spends the
	/// current total.
	/// </summary>
	private float totalCoins;
	public GameObject Blood;
	public Renderer PlayerRenderer;
	private RaycastHit hit;
	private float jumpCounter;

	public GameObject ImoPlane;
	public GameObject ImoFlame;
	public bool Immort;
	public Texture btnTexture;
	
	public virtual void Awake ()
	{
		ImoPlane = GameObject.Find("Inverse");
		ImoFlame = GameObject.Find("Flame Enchant");
	}

	/// <summary>
	/// Changes only the x component and keeps y and z, so falling and jumping are unaffected.
	/// </summary>
	private void SetVelocityX (float x)
	{
		Vector3 velocity = GetComponent<Rigidbody>().velocity;
		velocity.x = x;
		GetComponent<Rigidbody>().velocity = velocity;
	}

	public virtual void Update ()
	{
		jumpCounter += Time.deltaTime;
		totalCoins = PlayerPrefs.GetFloat("coins");
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touches.Length; i ++)
			{
				// A touch in the leftmost fifth of the bottom third moves the player left. Any
				// rightward speed is dropped first, so the direction reverses at once.
				if (Input.touches[i].position.x < Screen.width / 5) if (Input.touches[i].position.y < Screen.height / 3)
				{
					if (GetComponent<Rigidbody>().velocity.x > 0)
					{
						SetVelocityX(0);
					}

					// Acceleration is 48 units/s². At 60 fps that is 0.8 per frame, so reaching
					// walkSpeed 14 takes about 18 frames. The check comes before the step, so
					// speed can go slightly past the limit.
					if (GetComponent<Rigidbody>().velocity.x > - walkSpeed)
					{
						SetVelocityX(GetComponent<Rigidbody>().velocity.x - 48 * Time.deltaTime);
					}
				}
				// The second fifth of the bottom third moves the player right, mirroring the
				// left-hand zone.
				if (Input.touches[i].position.x > Screen.width / 5) if (Input.touches[i].position.x < Screen.width / 5 * 2) if (Input.touches[i].position.y < Screen.height / 3)
				{
					if (GetComponent<Rigidbody>().velocity.x < 0)
					{
						SetVelocityX(0);
					}

					if (GetComponent<Rigidbody>().velocity.x < walkSpeed)
					{
						SetVelocityX(GetComponent<Rigidbody>().velocity.x + 48 * Time.deltaTime);
					}
				}
			}
		}
		else
		{
			// With no touches at all, horizontal motion stops immediately; there is no sliding.
			SetVelocityX(0);
		}
		
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touches.Length; i ++)
			if (Input.touches[i].position.x > Screen.width / 2) if (Input.touches[i].position.y < Screen.height / 3)
			{
				// A lone jump touch also stops horizontal motion. A jump held together with a move
				// finger keeps the momentum the first loop built up.
				if (Input.touchCount == 1)
				{
					SetVelocityX(0);
				}

				// The ray starts 0.25 below the pivot. A hit on "terrain" or "platform" closer
				// than 0.74 counts as grounded. && binds tighter than ||, so each tag is paired
				// with its own distance test.
				if (Physics.Raycast (transform.position - new Vector3(0, 0.25f, 0), new Vector3 (0, -1, 0), out hit))
				{
					if (hit.transform.tag == "terrain" && hit.distance < 0.74f || hit.transform.tag == "platform" && hit.distance < 0.74f)
					{
						Vector3 velocity = GetComponent<Rigidbody>().velocity;
						velocity.y = jumpHeight;
						GetComponent<Rigidbody>().velocity = velocity;

						// The upward velocity is set on every grounded frame while the touch is
						// held. This counter only limits the jump sound to once per 0.25 s.
						if (jumpCounter > 0.25f)
						{
							GetComponent<AudioSource>().PlayOneShot(jumpSound);
							jumpCounter = 0;
						}
					}
				}
			}
		}
		
		if (transform.position.y < fallLimit)
		{
			Application.LoadLevel (Application.loadedLevelName);
		}

	}
	
	public virtual void OnGUI()
	{
		// Each press starts a new Immortal coroutine. Presses with fewer than 100 coins do
		// nothing.
		if (GUI.Button(new Rect(Screen.width - 150, 30, 100, 100), btnTexture, ""))
		StartCoroutine(Immortal());
	}
	
	public virtual IEnumerator Immortal()
	{
		// Costs 100 coins and grants 4 seconds of invulnerability with its visual effects. For
		// example, 250 coins become 150, and the new total is saved to PlayerPrefs.
		if (totalCoins >= 100)
		{
			Immort = true;
			totalCoins -= 100;
			ImoPlane.SetActive(true);
			ImoFlame.SetActive(true);
			PlayerPrefs.SetFloat("coins", totalCoins);
			yield return new WaitForSeconds(4);
			Immort = false;
			ImoPlane.SetActive(false);
			ImoFlame.SetActive(false);
		}
	}
	
	public virtual IEnumerator OnTriggerEnter (Collider other)
	{
		// On death, zeroing walkSpeed and jumpHeight freezes the controls. The player is hidden
		// and blood is shown for 1.5 s, then the scene reloads.
		if (Immort != true)
		if (other.tag == "Saw" || other.tag == "bulet")
		{
			jumpHeight = 0;
			walkSpeed = 0;
			PlayerRenderer.GetComponent<Renderer>().enabled = false;
			Blood.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			Application.LoadLevel (Application.loadedLevelName);
		}
	}
	
	public virtual void OnTriggerStay (Collider other)
	{
		// Parenting to the platform makes the player ride along with it; OnTriggerExit removes the
		// parent.
		if (other.gameObject.tag == "platform")
		transform.parent = other.transform;
	}
	
	public virtual void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "platform")
		transform.parent = null;
	}
	
	public virtual void Main ()
	{
		// Puts the player's visual state back to normal: blood and immortality effects hidden,
		// renderer shown.
		Blood.SetActive(false);
		PlayerRenderer.GetComponent<Renderer>().enabled = true;
		ImoPlane.SetActive(false);
		ImoFlame.SetActive(false);
	}
}
