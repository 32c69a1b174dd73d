using UnityEngine;
using System.Collections;

public class PauseButton : MonoBehaviour {

	public GUITexture ImoButton;
	
	public GameObject ImoPlane;
	public GameObject ImoFlame;
	
	int totalCoins;

	// Use this for initialization
	void Awake () {
		ImoButton = GameObject.Find("ImmortalButton").guiTexture;
		ImoPlane = GameObject.Find ("Inverse");
		ImoFlame = GameObject.Find ("Flame Enchant");
	}
	
	// Update is called once per frame
	void Update () {
		// The saved coins float is truncated to an int on every frame.
		totalCoins = (int)PlayerPrefs.GetFloat("coins");
		if (Input.touchCount > 0){
			Touch touch = Input.touches[0];
			// Only the first touch, on the frame it begins, triggers the power-up, and only with a coin
			// to spend.
			if(touch.phase == TouchPhase.Began && ImoButton.HitTest(touch.position) && totalCoins >= 1){
				StartCoroutine(Immortal());
			}			
		}
	}
	/// <summary>
	/// Spends one coin and shows both effects for three seconds.
	/// </summary>
	IEnumerator Immortal(){
		totalCoins -= 1;
		ImoPlane.SetActive(true);
		ImoFlame.SetActive(true);
		PlayerPrefs.SetFloat("coins", totalCoins);
		yield return new WaitForSeconds(3);
		ImoPlane.SetActive(false);
		ImoFlame.SetActive(false);
	}

	void Main() {
		ImoPlane.SetActive(false);
		ImoFlame.SetActive(false);
	}
}
