/*
 * Each frame, reads the saved "LVL" count and unlocks the LoadScene component on that many level
 * objects, named with two digits starting at "03".
 */
using UnityEngine;

public class LevelLocker : MonoBehaviour
{
    int openLVL;
	string lvl;
	GameObject level;
	LoadScene levelScript;

	void LateUpdate ()
	{
		openLVL = PlayerPrefs.GetInt("LVL");
		
		LevelKontrol();
	}
	
	public void LevelKontrol ()
	{
			for (int a = 0; a < openLVL; a++)
			{
				// Object names are offset by 3 and zero-padded, so LVL = 2 unlocks objects "03"
				// and "04".
				lvl = (a + 3).ToString("00");
		
				level = GameObject.Find(lvl);
				if(level)
				{
					levelScript = level.GetComponent<LoadScene>();
				}
				
				
				if(levelScript)
				{
					levelScript.locked = false;
				}
			}
	}
}
