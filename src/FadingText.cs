/*
 * Fades a font's material in and out, then destroys its own GameObject. Start zeroes the alpha,
 * and Update raises it and later lowers it based on the time elapsed since the object started.
 */
using UnityEngine;

[System.Serializable]
public class FadingText : MonoBehaviour
{
	public Font fontFace;
	private float counter;

	public virtual void Start ()
	{
		Color color = fontFace.material.color;
		color.a = 0;
		fontFace.material.color = color;
	}
	
	public virtual void Update ()
	{
		counter += Time.deltaTime;
		// Alpha rises at 0.5 per second from 0.5 s to 2.5 s. After 2.5 s it falls at the same
		// rate, and the object is destroyed once alpha reaches zero.
		if (counter > 0.5f && counter < 2.5f) if (fontFace.material.color.a < 1)
		{
			Color color = fontFace.material.color;
			color.a += Time.deltaTime / 2;
			fontFace.material.color = color;
		}
		if (counter > 2.5f)
		{
			Color color = fontFace.material.color;
			color.a -= Time.deltaTime / 2;
			fontFace.material.color = color;
			if (fontFace.material.color.a <= 0)
			Destroy(gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}
