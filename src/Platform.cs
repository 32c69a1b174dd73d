/*
 * Moves the object back and forth by step each frame while cycling its texture on a timer.
 * Vertical travel runs from the start y up to maxAmountY above it, and horizontal travel from the
 * start x to maxAmountX right of it. The max flag holds the travel direction and is shared by both
 * axes when both are on.
 */
using UnityEngine;

public class Platform : MonoBehaviour {
	private float Xpos; 
	private float Ypos;
	public bool max = false;
	public bool Vert = false;
	public bool Horiz = false;
	public int maxAmountY;
	public int maxAmountX;
	public float step;
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public Texture texture4;
	public float frameSpeed = 4;
	float counter;
	// Use this for initialization
	void Start () {
		Xpos = transform.position.x;
		Ypos = transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		// With maxAmountY 3 and step 0.1 from y 0, the object climbs until y reaches 3, then max
		// turns true and it descends until y is back at 0. Movement is per frame, not per second.
		if(Vert == true){
		if(transform.position.y >= Ypos + maxAmountY)max = true;//Down
		else if(transform.position.y <= Ypos)max = false;//Up
		}
		
		if(Horiz == true){
		if(transform.position.x >= Xpos + maxAmountX){max = true;
			renderer.material.mainTexture = texture3;//Right
		}else if(transform.position.x <= Xpos){
			renderer.material.mainTexture = texture3;
			max = false;}//left
		}
		
		if(Vert == true){
		 if(max == false){
			Vector3 pos = transform.position;
			pos.y = pos.y + step;
			transform.position = pos;}
		else{ Vector3 pos = transform.position;
			pos.y = pos.y - step;
			transform.position = pos;}
		}
		if(Horiz == true){
		 if(max == false){			
		renderer.material.mainTexture = texture3;		
			Vector3 pos = transform.position;
			pos.x = pos.x + step;
			transform.position = pos;}
		else{ Vector3 pos = transform.position;
			pos.x = pos.x - step;
			transform.position = pos;
			renderer.material.mainTexture = texture4;}
		}
		counter += Time.deltaTime * frameSpeed;
		// Later checks win: counter 0.5 ends the frame on texture2 and counter 1.5 on texture4, so
		// those two alternate every 1/frameSpeed seconds, replacing any texture set above.
		if(counter > 0 && renderer.material.mainTexture != texture1)renderer.material.mainTexture = texture1;
		if(counter < 1 && renderer.material.mainTexture != texture2)renderer.material.mainTexture = texture2;
		if(counter > 2)counter = 0;
		if(counter < 0 && renderer.material.mainTexture != texture3)renderer.material.mainTexture = texture3;
		if(counter > 1 && renderer.material.mainTexture != texture4)renderer.material.mainTexture = texture4;
		if(counter > 2)counter = 0;
	}
}
