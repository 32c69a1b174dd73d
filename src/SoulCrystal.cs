/*
 * When a Player-tagged collider touches it, broadcasts getCrystal to the object named Crystal and
 * its children, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class SoulCrystal : MonoBehaviour
{
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			GameObject crystalReceiver = GameObject.Find("Crystal");
			crystalReceiver.BroadcastMessage("getCrystal", SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}
