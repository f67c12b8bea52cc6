/*
 * Stops camera orbiting while any touch lands on an on-screen button texture. If any touch hits
 * any child texture, changeOrbit becomes false, and a frame with no touches leaves it unchanged.
 */
using UnityEngine;

public class InputManager : MonoBehaviour {

public MouseOrbit mOrbit;
public GameObject buttons;
public GUITexture[] textures = new GUITexture[0];

public bool touched;
// Use this for initialization
void Start () {
textures = buttons.GetComponentsInChildren<GUITexture>();
touched = false;
}
	
// Update is called once per frame
void Update () {

foreach (Touch touch in Input.touches)
{
	for (int i = 0; i < textures.Length; i ++)
	{
		touched = textures[i].HitTest( touch.position );
		if(touched)
		{
				// A hit ends the whole frame's check, so a later miss cannot turn orbiting back
				// on.
				mOrbit.changeOrbit = !touched;
				touched = false;
				i = 0;
				return;
		}
		else
				mOrbit.changeOrbit = !touched;
	}
}
}
}
