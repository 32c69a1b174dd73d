/*
 * Chooses the sprite texture each frame from the rigidbody's velocity: idle, rising, falling or
 * two-frame walking, each in a left and a right version. The blocks run in that order, so a later
 * match replaces an earlier choice.
 */
using UnityEngine;

public class PlayerAnimator : MonoBehaviour {
	public int frameSpeed = 6;
	public Texture idleLeft;
	public Texture idleRight;
	public Texture left1;
	public Texture left2;
	public Texture right1;
	public Texture right2;
	public Texture jumpUpLeft;
	public Texture jumpDownLeft;
	public Texture jumpUpRight;
	public Texture jumpDownRight;
	float counter;
	bool direction = true;
	
	// Update is called once per frame
	void Update () {
		counter += Time.deltaTime * frameSpeed;
		// direction holds the facing and changes only when x speed passes 0.25 either way, so a
		// player who stops keeps the last facing.
		if(rigidbody.velocity.x > 0.25f && direction == false)direction = true;
		if(rigidbody.velocity.x < -0.25f && direction == true)direction = false;
		// Idle needs both speeds within 0.25 of zero. Moving vertically at a speed between 0.25
		// and 2 with little x speed matches no block, so the previous texture stays.
		if(rigidbody.velocity.x < 0.25f && rigidbody.velocity.x > -0.25f && rigidbody.velocity.y < 0.25f && rigidbody.velocity.y > -0.25f){
			if(renderer.material.mainTexture != idleRight && direction == true)renderer.material.mainTexture = idleRight;
			if(renderer.material.mainTexture != idleLeft && direction == false)renderer.material.mainTexture = idleLeft;
	}
		if(rigidbody.velocity.y > 2){
			if(direction == true && renderer.material.mainTexture != jumpUpRight) renderer.material.mainTexture = jumpUpRight;
			if(direction == false && renderer.material.mainTexture != jumpUpLeft) renderer.material.mainTexture = jumpUpLeft;
		}
		if(rigidbody.velocity.y < -2){
			if(direction == true && renderer.material.mainTexture != jumpDownRight) renderer.material.mainTexture = jumpDownRight;
			if(direction == false && renderer.material.mainTexture != jumpDownLeft) renderer.material.mainTexture = jumpDownLeft;
		}
		if(rigidbody.velocity.x > 0.25f && rigidbody.velocity.y < 2 && rigidbody.velocity.y > -2 ){	
			// At frameSpeed 6, counter rises 6 per second, so right1 and right2 each show for
			// about 1/6 s. counter keeps rising outside walking and is reset only in the walk
			// blocks.
			if(counter > 0 && renderer.material.mainTexture != right1)renderer.material.mainTexture = right1;
			if(counter > 1 && renderer.material.mainTexture != right2)renderer.material.mainTexture = right2;
			if(counter > 2)counter = 0;
	}
		if(rigidbody.velocity.x < -0.25f && rigidbody.velocity.y < 2 && rigidbody.velocity.y > -2 ){	
			if(counter > 0 && renderer.material.mainTexture != left1)renderer.material.mainTexture = left1;
			if(counter > 1 && renderer.material.mainTexture != left2)renderer.material.mainTexture = left2;
			if(counter > 2)counter = 0;
	}
		
	}
}
