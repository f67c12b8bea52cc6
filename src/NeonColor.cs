/*
 * Restores the neon slider from the saved NeonColor preference, then each frame finds the
 * Truck-tagged car if unset and deactivates every active object tagged NEON.
 */
using UnityEngine;

public class NeonColor : MonoBehaviour {

	public GameObject car;
	public GameObject[] neonLight;
	public UISliderColors neonColorSlider;
	public UISlider neonSlider;

	// Use this for initialization
	void Start () {

		neonSlider.value =  PlayerPrefs.GetFloat("NeonColor");
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!car) car = GameObject.FindGameObjectWithTag("Truck");

		neonLight = GameObject.FindGameObjectsWithTag ("NEON");
		foreach(GameObject objs in neonLight){
			
			objs.gameObject.SetActive(false);
		}


	}
}
