// Plain stand-in for the play service sign-in plugin (not on NuGet): it signs nobody in, and answers
// a connect request with PlayerConnectd on its own object, as the plugin reports a connected player.
using UnityEngine;

public class PlayService : MonoBehaviour
{
	public void ConnectToPlaySertivce()
	{
		gameObject.SendMessage("PlayerConnectd");
	}
}
