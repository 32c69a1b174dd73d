using UnityEngine;
using System.Collections;

[System.Serializable]
public class Saw : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Reloads the level 2 s after the player touches the saw, unless the player is invulnerable.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player" && !other.GetComponent<PlayerController>().Immort)
		{
			yield return new WaitForSeconds(2);
			Application.LoadLevel (Application.loadedLevelName);
		}
	}
	
	public virtual void Main ()
	{
	}
}
