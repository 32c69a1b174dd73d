/*
 * Saves levelNumber under savedLevel at start for Menu to resume from, and loads nextLevel when an
 * object named Player enters.
 */
using UnityEngine;

public class LevelExit : MonoBehaviour {
	public float levelNumber;
	public string nextLevel;
	// Use this for initialization
	void Start () {
	PlayerPrefs.SetFloat("savedLevel", levelNumber);


	}

	void OnTriggerEnter (Collider other) { 
	if (other.name == "Player") {Application.LoadLevel(nextLevel);}}
}
