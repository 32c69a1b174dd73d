/*
 * Shows the saved coin total as " x N" text. getCoin plays a sound and adds one coin to
 * PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour
{
	public AudioClip coinSound;
	private float totalCoins;

	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// Reading PlayerPrefs every frame keeps the label in step when PlayerController spends
		// coins.
		totalCoins = PlayerPrefs.GetFloat("coins");
		transform.GetComponent<GUIText>().text = " x " + totalCoins;
	}
	
	public virtual void getCoin ()
	{
		GetComponent<AudioSource>().PlayOneShot(coinSound);
		totalCoins += 1;
		PlayerPrefs.SetFloat("coins", totalCoins);
		transform.GetComponent<GUIText>().text = " x " + totalCoins;
	}
	
	public virtual void Main ()
	{
	}
}
