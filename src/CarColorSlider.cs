/*
 * Applies a body colour to the selected car's material, taken either from a colour slider or from
 * a palette of swatch textures, and keeps the choice in PlayerPrefs. Awake restores the car index,
 * the slider position and the swatch index, then reapplies that swatch. Update then copies the
 * slider's colour to the material every frame.
 */
using UnityEngine;

public class CarColorSlider : MonoBehaviour {
	public UISliderColors slider;
	public UISlider sliderValue;
	public UnityEngine.Color color;
	public Material[] carMat;
	public GameObject textureParent;
	public UITexture[] textures = new UITexture[0];
	public float sliderVal;
	public int chosenCar;
	public int choseColor;
	
	private void Awake () {
		chosenCar = PlayerPrefs.GetInt("ChoseCarInt");
		sliderValue.value = sliderVal = PlayerPrefs.GetFloat("CarColor");
		choseColor = PlayerPrefs.GetInt("Color");
		if(textureParent)
			textures = textureParent.GetComponentsInChildren<UITexture>();
		// The "Color" key holds the swatch's name minus one, and it is used here as a position in
		// the child order, so the children must be ordered by name.
		if(textureParent)
			_SetColor(textures[choseColor]);
	}
	
	private void Update () {
		color = slider.c;
		carMat[chosenCar].SetColor("_Color",color);
	}
	
	public void _SetColor (UITexture texture) {
		color = texture.color;
		carMat[chosenCar].SetColor("_Color",color);
		// Swatches are named by number: a texture named "5" moves the slider to (5-1)/22 ≈ 0.18
		// and stores 4 under "Color".
		sliderValue.value = (float.Parse(texture.name)-1)/(22);
		PlayerPrefs.SetInt("Color",int.Parse(texture.name)-1);
		PlayerPrefs.Save();
		PlayerPrefs.SetFloat("CarColor",sliderValue.value);
		PlayerPrefs.Save();
	}
	
	public void SetColor () {
		color = slider.c;
		PlayerPrefs.SetFloat("CarColor",sliderValue.value);
		PlayerPrefs.Save();
		carMat[chosenCar].SetColor("_Color",color);
	}
}
