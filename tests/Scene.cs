using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene and empty preferences, and builds what it needs.</summary>
public abstract class Scene
{
	protected Scene()
	{
		EngineHost.Reset();
		PlayerPrefs.DeleteAll();
	}

	protected static T Add<T>(string name = null) where T : Component, new()
	{
		return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
	}

	protected static GameObject At(string name, float x, float y, float z, string tag = "Untagged")
	{
		GameObject go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	protected static GameObject[] Prefabs(int count)
	{
		return Enumerable.Range(0, count).Select(i => EngineHost.Asset(new GameObject("Car" + i))).ToArray();
	}

	/// <summary>A slider whose object also carries the slider colours, as the colour menus have them.</summary>
	protected static UISliderColors ColorSlider(out UISlider value)
	{
		value = Add<UISlider>("Slider");
		return value.gameObject.AddComponent<UISliderColors>();
	}

	protected static void Frames(int count = 1, float deltaTime = 0.02f)
	{
		for (int i = 0; i < count; i++)
			EngineHost.Frame(deltaTime);
	}
}
