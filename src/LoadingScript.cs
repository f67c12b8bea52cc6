/*
 * Fills a UISlider from elapsed game time on every fixed step.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour
{
	public UISlider slider;

	void FixedUpdate ()
	{
		// Inside FixedUpdate, Time.time equals Time.fixedTime, so the value is t²/25 and reaches 1
		// at t = 5 s.
		slider.value = Time.time / (25f / Time.fixedTime);
	}
}
