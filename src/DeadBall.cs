using UnityEngine;

public class DeadBall : MonoBehaviour {
	
	public HingeJoint2D ReleaseJoint;
	public DistanceJoint2D DeadBallStop;
		
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// On player contact the stop joint lets go and the hinge joint takes over.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			DeadBallStop.enabled = false;
			ReleaseJoint.enabled = true;
		}
	}
	
	void Main () {
		ReleaseJoint.enabled = false;
		DeadBallStop.enabled = true;
	}
}
