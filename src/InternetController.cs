/*
 * At startup, tries to open a stream to the configured address and saves the outcome to
 * PlayerPrefs under isOnline as the string True or False.
 */
using UnityEngine;
using System.Net;
using System.IO;


public class InternetController : MonoBehaviour {
	public string address = "http://www.google.com";
	
	// Use this for initialization
	void Awake () {
		if (!CheckForInternetConnection ())
			PlayerPrefs.SetString ("isOnline", "False");
		else
			PlayerPrefs.SetString ("isOnline", "True");

		PlayerPrefs.Save ();
	}

	public bool CheckForInternetConnection()
	{
		WebClient client = null;
		Stream stream = null;
		// Any exception while opening the stream counts as offline; the stream itself is never
		// read.
		try
		{
			client = new WebClient();
			stream = client.OpenRead(address);
			return true;	
		}
		catch
		{
			return false;
		}
		finally
		{
			if (client != null) client.Dispose();
			if (stream != null) stream.Dispose();
		}	
	}

}
