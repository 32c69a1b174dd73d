/*
 * Moves left at a speed picked once between minSpeed and maxSpeed and alternates two textures. It
 * destroys itself once past destroyPoint on x or on touching an ImmSp-tagged object.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {
	public Texture texture1;
	public Texture texture2;

	public float minSpeed = 4;
	public float maxSpeed = 12;
	float randSpeed;
	public float frameSpeed = 4;
	public float destroyPoint = -10;
	float counter;

	// Use this for initialization
	void Start () {
		randSpeed = Random.Range(minSpeed, maxSpeed);
		Vector3 velocity = rigidbody.velocity;
		velocity.x = -randSpeed;
		rigidbody.velocity = velocity;
	}
	
	// Update is called once per frame
	void Update () {
		// counter rises by frameSpeed per second, so at 4 texture1 shows up to 1 and texture2 from
		// 1 to 2, about 0.25 s each, before it wraps to 0.
		counter += Time.deltaTime * frameSpeed;
		if(counter > 0 && renderer.material.mainTexture != texture1)renderer.material.mainTexture = texture1;
		if(counter > 1 && renderer.material.mainTexture != texture2)renderer.material.mainTexture = texture2;
		if(counter > 2)counter = 0;
		if(transform.position.x < destroyPoint)Destroy (gameObject);
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "ImmSp")Destroy (gameObject);
	}
}
