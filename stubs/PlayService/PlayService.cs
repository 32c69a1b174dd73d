// Stand-in for the game-services sign-in plug-in, outside code that cannot be had here: nothing is
// signed in; a connect request is answered at once as connected, by PlayerConnectd on its object.
using UnityEngine;

public class PlayService : MonoBehaviour
{
	void ConnectToPlaySertivce ()
	{
		gameObject.SendMessage("PlayerConnectd");
	}
}
