/*
 * Mirrors three suspension sliders into PlayerPrefs. Update saves every frame, and LoadSettings
 * pushes the stored values back into the sliders.
 */
using UnityEngine;

public class CarModify : MonoBehaviour {

public UISlider helezon;
public UISlider camber;
public UISlider suspensionType;

float _camber;
float _suspensionType;
float _helezon;

void Update () {
	SaveSettings();
}

public void LoadSettings () {
	_suspensionType = PlayerPrefs.GetFloat("SuspensionType");
	_helezon = PlayerPrefs.GetFloat("Helezon");
	_camber = PlayerPrefs.GetFloat("Camber");
	
	helezon.value = _helezon;
	camber.value = _camber;
	// Reverses the save mapping, so a stored type of 2 puts the slider at 0.5.
	suspensionType.value = (_suspensionType-1)/2;
}

public void SaveSettings () {
	PlayerPrefs.SetFloat("Helezon",helezon.value);
	PlayerPrefs.SetFloat("Camber",camber.value);
	// Slider range 0..1 is stored as 1..3.
	PlayerPrefs.SetFloat("SuspensionType",suspensionType.value*2+1);
	PlayerPrefs.Save();
}


}
