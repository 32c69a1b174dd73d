/*
 * Keeps the object named Main Camera within deadZone units of this object, on x by default and
 * also on y when followVertical is set. The camera is looked up once at start and moved only when
 * it passes the zone's edge.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	public float deadZone;
	public bool followVertical;
	public bool followHorizontal = true;
	
	private GameObject cam;
	
	// Use this for initialization
	void Start () {
		cam = GameObject.Find("Main Camera");
	}
	
	// Update is called once per frame
	void Update () {
		if(followHorizontal == true){
			// The camera is clamped to the near edge: with deadZone 2 and this object at x 10, a
			// camera at x 13 is moved to 12.
			if(cam.transform.position.x >= this.transform.position.x + deadZone){
				Vector3 camPos = cam.transform.position;
				camPos.x = this.transform.position.x + deadZone;
				cam.transform.position = camPos;
			}
			if(cam.transform.position.x <= this.transform.position.x - deadZone){
				Vector3 camPos = cam.transform.position;
				camPos.x = this.transform.position.x - deadZone;
				cam.transform.position = camPos;
			}
		}
		if(followVertical == true){
			if(cam.transform.position.y >= this.transform.position.y + deadZone){
				Vector3 camPos = cam.transform.position;
				camPos.y = this.transform.position.y + deadZone;
				cam.transform.position = camPos;
			}
			if(cam.transform.position.y <= this.transform.position.y - deadZone){
				Vector3 camPos = cam.transform.position;
				camPos.y = this.transform.position.y - deadZone;
				cam.transform.position = camPos;
			}
		}
	}
}
