/*
 * When clicked, stores the button's game mode in PlayerPrefs as three string flags "isFree",
 * "isRace" and "isMission", setting the chosen one to "True" and the other two to "False", then
 * saves.
 */
using UnityEngine;

public class TypeSwitch : MonoBehaviour
{
	public enum raceType {Free, Race, Mission};
	public raceType myRaceType;
	
	void OnClick()
	{
		// Compares the enum's name as a string, so each branch matches one enum member.
		if(myRaceType.ToString() == "Free"){
			isFree();
		}
		else if(myRaceType.ToString() == "Race"){
			isRace();
		}
		else if(myRaceType.ToString() == "Mission"){
			isMission();
		}
	}
	
	public void isMission ()
	{
		PlayerPrefs.SetString("isMission", "True");
		PlayerPrefs.SetString("isRace", "False");
		PlayerPrefs.SetString("isFree", "False");
		// Save writes the flags to storage right away instead of waiting for a normal quit.
		PlayerPrefs.Save();
	}
	
	public void isFree ()
	{
		PlayerPrefs.SetString("isMission", "False");
		PlayerPrefs.SetString("isRace", "False");
		PlayerPrefs.SetString("isFree", "True");
		PlayerPrefs.Save();
	}
	
	public void isRace ()
	{
		PlayerPrefs.SetString("isMission", "False");
		PlayerPrefs.SetString("isRace", "True");
		PlayerPrefs.SetString("isFree", "False");
		PlayerPrefs.Save();
	}
}
