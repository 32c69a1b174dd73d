/*
 * Waits three seconds after this object starts, then loads the scene named by nextLevel.
 */
using UnityEngine;
using System.Collections;

public class Play : MonoBehaviour {
	public float levelNumber;
	public string nextLevel;
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(3);
		Application.LoadLevel(nextLevel);
		
	}
}
