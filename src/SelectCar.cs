/*
 * Runs the car selection screen. It cycles through the car prefabs, shows a lock and a price for
 * locked cars, lets the player buy a car with the cash stored under "MaxScore1", and loads a
 * scene. Prices live in scoreList, which is stored per car under the prefab's name, and a price of
 * 0 means the car is unlocked. Check runs every frame, refreshing the lock display and the
 * girilsinmi flag that gates PlayGame.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour {

public string nextLevel;
public string secondNextLevel;
public GameObject cover;
public GameObject[] carList = new GameObject[4];
public GameObject activeCar;
public GameObject activeTrailer;
public float[] scoreList = new float[0];
public GameObject lockTexture;
public UILabel lockText;
public GameObject buy;
public UILabel cashLabel;
bool resetScoreList;
public int counter;
float maxScore;
float oldMaxScore;


bool _Control;
public float artisMik = 500;
bool girilsinmi = true;
public bool artir;

public GameObject loadingPanel;
public GameObject selectPanel;

public void ExitGame()
{
	Application.Quit();
}

public void PlayGame () {

if(girilsinmi) {
// Cars tagged "TIR" load nextLevel, and all others load secondNextLevel.
if(activeCar.tag == "TIR")
{
	Application.LoadLevel(nextLevel);
}
else {
		Application.LoadLevel(secondNextLevel);
}
	SwitchGUI();
}
}

// Use this for initialization
void Start () {	
// Ileri moves one step forward, so it starts one before the saved index to show the saved car.
counter  = PlayerPrefs.GetInt("ChoseCarInt") - 1;
// This first Check runs before Load, so it sees the inspector prices; the Check in Update corrects
// the display on the next frame.
Ileri();

Load();
Control();
}

void Update () {
Check();
activeTrailer = GameObject.FindGameObjectWithTag("Trailer");
}

void Check () {
	maxScore = PlayerPrefs.GetFloat("MaxScore1");
// Cash is rounded up and formatted with thousands separators.
cashLabel.text  = "My Cash: " + Mathf.CeilToInt(maxScore).ToString("n0");
// scoreList is indexed by counter, which ranges over carList, so scoreList needs at least as many
// entries as carList.
if(scoreList[counter] > 0){
	 lockTexture.SetActive(true);
				lockText.text = "Cash: " + scoreList[counter].ToString("n0");
				girilsinmi = false;
				buy.SetActive(true);
				}
				
				else
	{   
		buy.SetActive(false);	 
		lockTexture.SetActive(false);
		lockText.text = string.Empty;
		girilsinmi = true;
	}
}

public void CheckScoreList ()
{
for (int i = 1; i < scoreList.Length; i ++)
	{
		if(artir){
			// With artir set, car i costs i*artisMik, so with 500, car 3 costs 1500. Bought cars
			// (price 0) and car 0 are never repriced.
			resetScoreList = (scoreList[i] < artisMik * i || scoreList[i] > artisMik * i) && scoreList[i] != 0;
			if(resetScoreList)
				scoreList[i] = artisMik * i;
		}
		else {
			resetScoreList = scoreList[i] != artisMik && scoreList[i] != 0;
			if(resetScoreList)
				scoreList[i] = artisMik;
		}
	}
// Seeds prices if needed, writes them out, then reads them back, so the stored and in-memory
// prices agree.
Control();
Save();
Load();
}

public void Save () {
for (int i = 0; i < scoreList.Length; i ++)
    {
        // Each price is stored under its car's prefab name, so carList needs at least as many
        // entries as scoreList.
        string carName = carList[i].name;
        float score = scoreList[i];
        PlayerPrefs.SetFloat(carName, score);
        PlayerPrefs.Save();
    }
}

public void Load () {
for (int i = 0; i < scoreList.Length; i ++)
    {
        string carName = carList[i].name;
        scoreList[i] = PlayerPrefs.GetFloat(carName);
    }
}

public void Control () {
for (int i = 1; i < scoreList.Length; i ++)
	{
		// Setting i to Length ends the loop at the first nonzero price, so _Control stays true
		// only if every price from index 1 is 0.
		_Control = scoreList[i] == 0;
		if(!_Control)
			i = scoreList.Length;
	}
// Seeds prices only when every entry from index 1 is 0 and nothing is stored yet, so cars the
// player bought all stay unlocked.
if(_Control && !PlayerPrefs.HasKey(carList[1].name))
	for (int i = 1; i < scoreList.Length; i ++)
	{
		if(artir)
			scoreList[i] = i * artisMik;
		else
			scoreList[i] = artisMik;
	}
}

public void UnLockCar () {
maxScore = PlayerPrefs.GetFloat("MaxScore1");
// Buys only when cash covers the price; the price is taken from the cash and set to 0.
if (scoreList[counter] <= maxScore)
    {
        PlayerPrefs.SetFloat("MaxScore1", maxScore - scoreList[counter]);
		scoreList[counter] = 0;
		Save();
    }

}

public void Geri () {
// Wraps backward: from index 0 the counter goes to the last car.
if(counter <= 0)
	counter = carList.Length;
counter --;
Check ();

Destroy(activeCar);
// Removes the trailer that Update found by tag, together with the car.
Destroy(activeTrailer);
activeCar = carList[counter];
activeCar = Instantiate(activeCar,transform.position,Quaternion.identity) as GameObject;
// Other screens read "ChoseCarInt" to pick the car and its material.
PlayerPrefs.SetInt("ChoseCarInt",counter);
PlayerPrefs.Save();
}

public void Ileri () { 
// Wraps forward: from the last car the counter goes to 0.
if(counter >= carList.Length-1)
	counter = -1;
counter ++;
Check ();
Destroy(activeCar);
Destroy(activeTrailer);
activeCar = carList[counter];
activeCar = Instantiate(activeCar,transform.position,Quaternion.identity) as GameObject;
PlayerPrefs.SetInt("ChoseCarInt",counter);
PlayerPrefs.Save();
}

public void SwitchGUI () {
	loadingPanel.SetActive(true);
	selectPanel.SetActive(false);
}
}
