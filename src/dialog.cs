/*
 * Shows one of nineteen random short lines in this object's GUIText. It fades the font's material
 * in and out, then destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class dialog : MonoBehaviour
{
	public int mess;
	public Font fontFace1;
	private float counter;

	public virtual void Start ()
	{
		// The integer Random.Range excludes 20, so mess is 1 to 19, one value for each line in
		// OnGUI.
		mess = Random.Range (1, 20);
		Color color = fontFace1.material.color;
		color.a = 0;
		fontFace1.material.color = color;
	}
	
	public virtual void Update ()
	{
		// Alpha stays at 0 until 0.5 s, then rises 0.5 per second. For example, it is about 0.5 at
		// 1.5 s and about 1 at 2.5 s.
		counter += Time.deltaTime;
		if (counter > 0.5f && counter < 2.5f) if (fontFace1.material.color.a < 1)
		{
			Color color = fontFace1.material.color;
			color.a += Time.deltaTime / 2;
			fontFace1.material.color = color;
		}
		// After 2.5 s alpha falls 0.5 per second. It reaches zero about 2 s later, and the object
		// is destroyed then.
		if (counter > 2.5f)
		{
			Color color = fontFace1.material.color;
			color.a -= Time.deltaTime / 2;
			fontFace1.material.color = color;
			if (fontFace1.material.color.a <= 0)
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// The ifs are independent, and mess matches exactly one of them. The text is written again on
	/// every GUI event.
	/// </summary>
	public virtual void OnGUI ()
	{
		if (mess == 1)
		GetComponent<GUIText>().text = "Omg... Why me?";
		if (mess == 2)
		GetComponent<GUIText>().text = "Go ahead, make my day!";
		if (mess == 3)
		GetComponent<GUIText>().text = "May the Force be with you!";
		if (mess == 4)
		GetComponent<GUIText>().text = "I'll be back";
		if (mess == 5)
		GetComponent<GUIText>().text = "I see dead people";
		if (mess == 6)
		GetComponent<GUIText>().text = "It’s alive! It’s alive!";
		if (mess == 7)
		GetComponent<GUIText>().text = "My precious...";
		if (mess == 8)
		GetComponent<GUIText>().text = "I’m the king of the world!";
		if (mess == 9)
		GetComponent<GUIText>().text = "No pain, no gain";
		if (mess == 10)
		GetComponent<GUIText>().text = "Yap...";
		if (mess == 11)
		GetComponent<GUIText>().text = "Well, nobody’s perfect";
		if (mess == 12)
		GetComponent<GUIText>().text = "There’s no place like home";
		if (mess == 13)
		GetComponent<GUIText>().text = "You talkin' to me?";
		if (mess == 14)
		GetComponent<GUIText>().text = "I made it! Top of the world!";
		if (mess == 15)
		GetComponent<GUIText>().text = "I'm the night";
		if (mess == 16)
		GetComponent<GUIText>().text = "OK, Let's Go";
		if (mess == 17)
		GetComponent<GUIText>().text = "What A Lovely Day!";
		if (mess == 18)
		GetComponent<GUIText>().text = "I'm scared";
		if (mess == 19)
		GetComponent<GUIText>().text = "Boo...";
	}
	
	public virtual void Main ()
	{
	}
}
