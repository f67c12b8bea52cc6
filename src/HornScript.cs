/*
 * On click, plays the horn clip through the Horn-tagged object's AudioSource unless that source is
 * already playing.
 */
using UnityEngine;

public class HornScript : MonoBehaviour {

	public AudioSource horn;
	public AudioClip hornClip;

	// Use this for initialization
	void Start () {
		horn = GameObject.FindGameObjectWithTag("Horn").GetComponent ("AudioSource") as AudioSource;
	}

	void OnMouseDown(){

		if (!horn.isPlaying) {
			horn.PlayOneShot (hornClip);
		}
	}

}
