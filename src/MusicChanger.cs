/*
 * Picks a random clip at startup and plays it if the source is idle, applies the saved Volume
 * preference every frame, and shows the clip's name for the first ten seconds.
 */
using UnityEngine;

public class MusicChanger : MonoBehaviour {

	public AudioClip[] audioC;
	public AudioSource source;
	public float level;
	public GUIStyle style;
	public float pastTime;

	// Use this for initialization
	void Start () {
	
		// Integer Random.Range excludes its upper bound, so with 4 clips level is 0 to 3.
		level = Random.Range (0, audioC.Length);
		
		if (audioC[(int)level].isReadyToPlay && !source.isPlaying) {
					
			source.clip = audioC[(int)level];
			source.Play ();
		}
	}

	
	// Update is called once per frame
	void Update () {
	
		source.volume = PlayerPrefs.GetFloat ("Volume");
		pastTime += Time.deltaTime;

	}
	void OnGUI(){
		
		if(pastTime < 10)
			GUI.Label(new Rect(Screen.width/2 - 150, 150 , 300 , 50),"Music: "+audioC[(int)level].name,style);
	}

}
