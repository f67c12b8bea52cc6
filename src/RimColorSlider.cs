/*
 * Colours the selected car's rim material from a colour slider and stores the slider position
 * under "RimColor". Update rereads the car index and the slider colour every frame, so the
 * material follows the slider even without SetColor.
 */
using UnityEngine;

public class RimColorSlider : MonoBehaviour {
	public UISliderColors slider;
	public UISlider sliderValue;
	public UnityEngine.Color color;
	public Material[] carMat;
	
	private int chosenCar;
	
	private float red;
	
	private float green;
	
	private float blue;
	
	private void Start () {
		// Restores the slider before SetColor runs, so the saved position is written back
		// unchanged.
		sliderValue.value = PlayerPrefs.GetFloat("RimColor");
		chosenCar = PlayerPrefs.GetInt("ChoseCarInt");
		SetColor();
	}
	
	public void Update () {
		chosenCar = PlayerPrefs.GetInt("ChoseCarInt");
		color = slider.c;
		carMat[chosenCar].SetColor("_Color",color);
	}
	
	public void SetColor () {
		color = slider.c;
		PlayerPrefs.SetFloat("RimColor",sliderValue.value);
		PlayerPrefs.Save();
		carMat[chosenCar].SetColor("_Color",color);
	}
}
