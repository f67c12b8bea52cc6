/*
 * Alternates a red and a blue light by starting a new BlinkSignal coroutine every frame; each run
 * either shows red and waits, or counts signalTime down while showing blue.
 */
using UnityEngine;
using System.Collections;

public class PoliceLight : MonoBehaviour {

	public Light red;
	public Light blue;
	public float signalTime;


	// Update is called once per frame
	void Update () {

		StartCoroutine( BlinkSignal(0.2f));

	}

	public IEnumerator BlinkSignal(float setTime){
	
		if (signalTime <= 0) {
			
			red.gameObject.SetActive(true);
			blue.gameObject.SetActive(false);
			
			// With 0.2 the red phase waits 0.4 seconds before signalTime is refilled to 0.2 for
			// the blue countdown.
			yield return new WaitForSeconds(setTime * 2);
			
			signalTime = setTime;
		}
		else
		{
			
			signalTime -= Time.deltaTime;
			red.gameObject.SetActive(false);
			blue.gameObject.SetActive(true);
		}
	}
}
