/*
 * Returns to the Menu scene three seconds after this object starts.
 */
using UnityEngine;
using System.Collections;

public class MenuRedirect : MonoBehaviour {
	

	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(3);
		Application.LoadLevel("Menu");
		
	}
}
