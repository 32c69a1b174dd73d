/*
 * Three seconds after this object starts, loads the scene that nextLevel names.
 */
using UnityEngine;
using System.Collections;

public class Wood : MonoBehaviour {
	public float levelNumber;
	public string nextLevel;
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(3);
		Application.LoadLevel(nextLevel);
		
	}
}
