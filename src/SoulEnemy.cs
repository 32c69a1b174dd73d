/*
 * Moves an enemy left and animates it by switching between two textures. Touching the player
 * reloads the scene.
 */
using UnityEngine;

[System.Serializable]
public class SoulEnemy : MonoBehaviour
{
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public Texture texture4;
	public Vector3 direction = Vector3.forward;
	public float minSpeed = 4.0f;
	public float frameSpeed = 4.0f;
	private float counter;

	public virtual void Start ()
	{
		// Sets the leftward velocity once. After that, the physics engine carries the enemy.
		Vector3 velocity = GetComponent<Rigidbody>().velocity;
		velocity.x = - minSpeed;
		GetComponent<Rigidbody>().velocity = velocity;
	}
	
	public virtual void Update ()
	{
		// The counter runs from 0 to 2 and then wraps. Texture1 shows while it is in 0–1, and
		// texture2 while it is in 1–2. With frameSpeed 4, each texture stays up for 0.25 s.
		counter += Time.deltaTime * frameSpeed;
		if (counter > 0) if (GetComponent<Renderer>().material.mainTexture != texture1)
		GetComponent<Renderer>().material.mainTexture = texture1;
		if (counter > 1) if (GetComponent<Renderer>().material.mainTexture != texture2)
		GetComponent<Renderer>().material.mainTexture = texture2;
		if (counter > 2)
		counter = 0;
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			Application.LoadLevel (Application.loadedLevelName);
		}
	}
	
	public virtual void Main ()
	{
	}
}
