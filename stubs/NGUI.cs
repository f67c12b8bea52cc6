// Stand-in for the NGUI widget library (not on NuGet): the widget members that the game's menus use.
using System.Collections.Generic;
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UISliderColors : MonoBehaviour
{
	public Color[] colors = { Color.red, Color.yellow, Color.magenta, Color.blue };

	/// <summary>The colour at the value of the UISlider on this object, blended across colors.</summary>
	public Color c {
		get {
			float v = System.Math.Clamp(GetComponent<UISlider>().value, 0, 1) * (colors.Length - 1);
			int i = System.Math.Max(0, System.Math.Min((int)v, colors.Length - 2));
			Color a = colors[i], b = colors[System.Math.Min(i + 1, colors.Length - 1)];
			float t = v - i;
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}
}

public class UITexture : MonoBehaviour
{
	public Color color;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;
}

public class UIToggle : MonoBehaviour
{
	public bool value;
}

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public string value;
	public void AddItem(string text) { items.Add(text); }
}
