using UnityEngine;

public class Crystal : MonoBehaviour {

	public AudioClip coinSound;
	int totalCrystal;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Re-reads the saved Crystal value each frame, so the label follows changes made
		// elsewhere.
		totalCrystal = (int)PlayerPrefs.GetFloat("Crystal");
		transform.guiText.text = " x " + totalCrystal;
	}
	

	void getCrystal(){
		audio.PlayOneShot(coinSound);
		totalCrystal += 1;
		PlayerPrefs.SetFloat("Crystal", totalCrystal);
		transform.guiText.text = " x " + totalCrystal;
	}
}
