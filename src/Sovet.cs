/*
 * Picks one of four bilingual tip messages at random and shows it in this object's GUIText. It
 * also starts the font's material fully transparent.
 */
using UnityEngine;

[System.Serializable]
public class Sovet : MonoBehaviour
{
	public int mess;
	public Font fontFace1;
	private float counter;

	public virtual void Start ()
	{
		// The integer Random.Range excludes its upper bound, so mess is 1 to 4, one value for each
		// message below.
		mess = Random.Range (1, 5);
		Color color = fontFace1.material.color;
		color.a = 0;
		fontFace1.material.color = color;
	}
	
	/// <summary>
	/// OnGUI runs for every GUI event, so the chosen text is written again each time; mess decides
	/// which one.
	/// </summary>
	public virtual void OnGUI ()
	{
		if (mess == 1)
		GetComponent<GUIText>().text = "For a modest donation , you can go to the next level by pressing the <<Go Next Level>> :) \n \n За скромное пожертвование \n Вы сможете перейти на следующий уровень нажав кнопку <<Go Next Level>> :)";
		if (mess == 2)
		GetComponent<GUIText>().text = "Please rate the app , it will not take you long . \n \n Пожалуйста, оцените приложение, это не отнимет у Вас много времени.";
		if (mess == 3)
		GetComponent<GUIText>().text = "Closely monitor the birds . \n \n Внимательнее следите за птицами.";
		if (mess == 4)
		GetComponent<GUIText>().text = "Take your time, and then you will succeed . \n \n Не торопитесь, и тогда у Вас все получится.";
	}
	
	public virtual void Main ()
	{
	}
}
