/*
 * Snapshots seven car settings from PlayerPrefs at Start, and Reset writes that snapshot back.
 * Each frame Update rereads the same keys and raises one flag per key whenever the stored value
 * differs from the snapshot. Calling LoadSettings retakes the snapshot, which clears every flag on
 * the next frame.
 */
using UnityEngine;

public class ResetSettings : MonoBehaviour {

/// <summary>
/// Snapshot values; they change only in LoadSettings.
/// </summary>
float _suspensionType;
float _helezon;
float _camber;

float _firstColor;
float _secondColor;
float _color;
float _rimColor;

/// <summary>
/// Values read fresh from PlayerPrefs on every frame.
/// </summary>
float _suspensionTypeUpdate;
float _helezonUpdate;
float _camberUpdate;

float _firstColorUpdate;
float _secondColorUpdate;
float _colorUpdate;
float _rimColorUpdate;

public bool _sUpdate;
public bool _hUpdate;

public bool _cUpdate;

public bool _fCUpdate;

public bool _sCUpdate;

public bool _colUpdate;

public bool _rUpdate;

// Use this for initialization
void Start () {
LoadSettings();
}
	
// Update is called once per frame
void Update () {

_suspensionTypeUpdate = PlayerPrefs.GetFloat("SuspensionType");
_helezonUpdate = PlayerPrefs.GetFloat("Helezon");
_camberUpdate = PlayerPrefs.GetFloat("Camber");

_firstColorUpdate = PlayerPrefs.GetFloat("FSliderColor");
_secondColorUpdate = PlayerPrefs.GetFloat("SSliderColor");
_colorUpdate = PlayerPrefs.GetFloat("CarColor");
_rimColorUpdate = PlayerPrefs.GetFloat("RimColor");

// Logs the current Helezon value with two decimals every frame.
print(_helezonUpdate.ToString("0.00"));



// Comparisons use exact float equality, so any rounding in a slider value counts as a change.
if(_suspensionType != _suspensionTypeUpdate)
	_sUpdate = true;
else
	_sUpdate = false;
if(_helezon != _helezonUpdate)
	_hUpdate = true;
else
	_hUpdate = false;

if(_camber != _camberUpdate)
	_cUpdate = true;
else
	_cUpdate = false;

if(_firstColor != _firstColorUpdate)
	_fCUpdate = true;
else
	_fCUpdate = false;

if(_secondColor != _secondColorUpdate)
	_sCUpdate = true;
else
	_sCUpdate = false;

if(_color != _colorUpdate)
	_colUpdate = true;
else
	_colUpdate = false;

if(_rimColor != _rimColorUpdate)
	_rUpdate = true;
else
	_rUpdate = false;

}

public void LoadSettings () {

_suspensionType = PlayerPrefs.GetFloat("SuspensionType");
_helezon = PlayerPrefs.GetFloat("Helezon");
_camber = PlayerPrefs.GetFloat("Camber");

_firstColor = PlayerPrefs.GetFloat("FSliderColor");
_secondColor = PlayerPrefs.GetFloat("SSliderColor");
_color = PlayerPrefs.GetFloat("CarColor");
_rimColor = PlayerPrefs.GetFloat("RimColor");
}


/// <summary>
/// After this write the stored values equal the snapshot again, so all flags go false on the next
/// Update.
/// </summary>
public void Reset () {

	PlayerPrefs.SetFloat("Helezon",_helezon);
	PlayerPrefs.SetFloat("Camber",_camber);
	PlayerPrefs.SetFloat("SuspensionType",_suspensionType);

	PlayerPrefs.SetFloat("FSliderColor",_firstColor);
	PlayerPrefs.SetFloat("SSliderColor",_secondColor);
	PlayerPrefs.SetFloat("CarColor",_color);
	PlayerPrefs.SetFloat("RimColor",_rimColor);

	PlayerPrefs.Save();

}

}
