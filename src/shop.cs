/*
 * Handles shop screen touches. Each of the four item buttons adds a fixed number of crystals to
 * the "Crystal" PlayerPrefs value, and Back returns to the pause menu.
 */
using UnityEngine;

[System.Serializable]
public class shop : MonoBehaviour
{
	public GUITexture Back;
	public GUITexture Buy10Button;
	public GUITexture Trik;
	public GUITexture Buy50Button;
	public GUITexture Desk;

	public bool paused;
	public GameObject PauseMenu;
	public GameObject ShopMenu;
	
	private float totalCrystal;
	
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// The total is reloaded from PlayerPrefs each frame, so every purchase builds on the saved
		// value.
		totalCrystal = PlayerPrefs.GetFloat("Crystal");
		if (Input.touchCount > 0)
		{
			// Only the first touch is checked. Taps from other fingers are ignored.
			Touch t = Input.touches[0];
			// Checking TouchPhase.Began makes a held finger count only once. The rewards are 10,
			// 30, 50 and 70 crystals for Buy10Button, Trik, Buy50Button and Desk.
			if (t.phase == TouchPhase.Began) if (Buy10Button.HitTest(t.position))
			{
				totalCrystal += 10;
				PlayerPrefs.SetFloat("Crystal", totalCrystal);
			}
			if (t.phase == TouchPhase.Began) if (Trik.HitTest(t.position))
			{
				totalCrystal += 30;
				PlayerPrefs.SetFloat("Crystal", totalCrystal);
			}
			if (t.phase == TouchPhase.Began) if (Buy50Button.HitTest(t.position))
			{
				totalCrystal += 50;
				PlayerPrefs.SetFloat("Crystal", totalCrystal);
			}
			if (t.phase == TouchPhase.Began) if (Desk.HitTest(t.position))
			{
				totalCrystal += 70;
				PlayerPrefs.SetFloat("Crystal", totalCrystal);
			}
			// Back turns the pause menu on before hiding the shop.
			if (t.phase == TouchPhase.Began) if (Back.HitTest(t.position))
			{
				this.PauseMenu.SetActive(true);
				ShopMenu.SetActive(false);
			}
		}
	}
	
	public virtual void Main ()
	{
		// Hides the pause menu.
		this.PauseMenu.SetActive(false);
	}
}
