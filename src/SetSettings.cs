/*
 * Settings menu that loads stored options into the UI widgets and saves them back to PlayerPrefs.
 * Start fills the quality popup from QualitySettings.names before loading. SwitchValue sets
 * onValueC to mark a quality change. In that case SaveSetting stores the quality and shows a
 * warning panel instead of reloading the scene, and HideWarning later restores the menu and
 * reloads the widgets.
 */
using UnityEngine;

public class SetSettings : MonoBehaviour {

public UIPanel _uiroot;
public UISlider volume;
public UIToggle smartCar;public UIToggle DAMAGE;
public UIPopupList control;public UIPopupList quality;
public UILabel qualityName;
public UIPanel warningPanel;
public UISlider camH;
public UISlider camW;

int _control;
float _volume;
bool _smartCar;
bool _DAMAGE;
string __control;
bool onValueC;
float _camH;
float _camW;

void Start () {

string[] quality = QualitySettings.names;
for(int i = 0; i < quality.Length; i++)
this.quality.AddItem(quality[i]);
LoadSetting();
}

public void SwitchValue () {

onValueC = true;
}

public void SetVolume () {

		PlayerPrefs.SetFloat("Volume",volume.value);
		PlayerPrefs.Save();
}
public void LoadSetting () {
		
		// Camera values are stored scaled (slider*5 and slider*20), so a stored CamW of 10 gives a
		// slider value of 0.5.
		_camH = PlayerPrefs.GetFloat("CamH")/5;
		_camW = PlayerPrefs.GetFloat("CamW")/20;
		__control = PlayerPrefs.GetString("control");
		// SaveSetting writes "True" or "False"; before the first save nothing is stored and both stay false.
		bool.TryParse(PlayerPrefs.GetString("smartCar"), out _smartCar);
		bool.TryParse(PlayerPrefs.GetString("DAMAGE"), out _DAMAGE);
		
		smartCar.value = _smartCar;
		DAMAGE.value = _DAMAGE;
		control.value = __control;
		camH.value = _camH;
		camW.value = _camW;
		// After a quality change the popup keeps the new choice rather than the stored one.
		if(!onValueC)
			quality.value = PlayerPrefs.GetString("Quality");
		
		
		if(!onValueC)
		{
		// With no stored quality, the popup shows the name of the current quality level.
		if(quality.value == string.Empty)
		quality.value = QualitySettings.names[QualitySettings.GetQualityLevel()];
		}
		onValueC = false;
}


public void SaveSetting () {

// Maps control names to 0, 1 or 2; any other name keeps the previous _control value, which starts
// at 0.
switch(control.value)
{
	case "Buton":
	_control = 0;
		break;
	case "Sensor":
	_control = 1;
		break;
	case "Direksiyon":
	_control = 2;
		break;
}
		
PlayerPrefs.SetString("smartCar",smartCar.value.ToString());
PlayerPrefs.SetString("DAMAGE",DAMAGE.value.ToString());
PlayerPrefs.SetInt("_control",_control);
PlayerPrefs.SetString("control",control.value);
PlayerPrefs.SetString("isChange","True");
PlayerPrefs.SetFloat("Volume",volume.value);
// Reverses the division done in LoadSetting.
PlayerPrefs.SetFloat("CamH",camH.value*5);
PlayerPrefs.SetFloat("CamW",camW.value*20);
if(onValueC){
	PlayerPrefs.SetString("Quality",quality.value);
	ShowWarning();
}
PlayerPrefs.Save();
// Without a quality change, the scene is reloaded so the saved settings take effect.
if(!onValueC)
	Application.LoadLevel(Application.loadedLevel);
}

public void Show () {
	_uiroot.alpha = 1;
}

public void Hide() {
	_uiroot.alpha = 0;
}

public void ShowWarning () {
	Hide();
	warningPanel.alpha = 1;
}
public void HideWarning () {
	Show();
	warningPanel.alpha = 0;
	onValueC = false;
	LoadSetting();
}

public void SaveQuality () {
	// Applies the level whose position in the popup matches the selected name, without expensive
	// changes.
	QualitySettings.SetQualityLevel(quality.items.IndexOf(quality.value),false);
}

public void QuitGame () {
	Application.LoadLevel(Application.loadedLevel);
}
}
