using UnityEngine;

public class PauseMenu : MonoBehaviour {

	public GUITexture Pause;
	public bool paused;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0){
			Touch touch = Input.touches[0];
			// Any other first-finger touch, on the frame it begins, sets the time scale back to 1. A
			// held finger or no touch leaves the time scale as it is.
			if(touch.phase == TouchPhase.Began && Pause.HitTest(touch.position)){
				Time.timeScale = 0f;
				}
				else if(touch.phase == TouchPhase.Began)
					Time.timeScale = 1f;
					
		}

	}
}
