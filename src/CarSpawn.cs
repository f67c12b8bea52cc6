/*
 * Spawns the saved car prefab at this object's position and loads one of two scenes, depending on
 * the chosen car index.
 */
using UnityEngine;

public class CarSpawn : MonoBehaviour {

public string nextLevel;
public string secondNextLevel;
public int carMatCount;
public GameObject activeCar;
public GameObject[] carList = new GameObject[4];
public int choseCar;
public GameObject loadingPanel;
public GameObject colorPanel;


// Use this for initialization
void Start () {
	choseCar = PlayerPrefs.GetInt("ChoseCarInt");
	ChangeCar();
}

public void PlayGame () {
	// Car indices 7 and above go to secondNextLevel, and all others go to nextLevel.
	if(choseCar > 6)
		Application.LoadLevel(secondNextLevel);
	else
		Application.LoadLevel(nextLevel);
}



public void ChangeCar() {
	activeCar = carList[choseCar];
	// activeCar first holds the prefab and is then replaced by the spawned copy.
	activeCar = Instantiate(activeCar, transform.position, Quaternion.identity) as GameObject;
}

public void SwitchGUI () {
	loadingPanel.SetActive(true);
	colorPanel.SetActive(false);
}
}
