/*
 * Three seconds after this object starts, loads the scene named by nextLevel.
 */
using UnityEngine;
using System.Collections;

public class Grave : MonoBehaviour {
	public float levelNumber;
	public string nextLevel;
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(3);
		Application.LoadLevel(nextLevel);
	
	}
}
