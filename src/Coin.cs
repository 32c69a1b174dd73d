/*
 * A Player-tagged collider entering the trigger sends getCoin to the Score object, then destroys
 * the coin.
 */
using UnityEngine;

public class Coin : MonoBehaviour {
	void OnTriggerEnter(Collider other) {
	
		if(other.tag == "Player"){
			GameObject score = GameObject.Find("Score");
			score.BroadcastMessage("getCoin", SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
		}
	}
}
