/*
 * Sets GasScript.highSpeedTrigger while this object stays inside a HighSpeed-tagged trigger and
 * clears it on exit. Start finds that GasScript.
 */
using UnityEngine;

[System.Serializable]
public class HighSpeedControl : MonoBehaviour {
public GasScript mainScript;
public void OnTriggerStay(Collider col)	{
	if(col.tag == "HighSpeed")	{
		mainScript.highSpeedTrigger = true;
	}
}
public void OnTriggerExit(Collider col)	{
	if(col.tag == "HighSpeed")	{
		mainScript.highSpeedTrigger = false;
	}
}
public void Start()	{
	mainScript = (GasScript)FindObjectOfType(typeof(GasScript));
}
}
