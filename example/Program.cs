// The start: does the engine's part. Scene 0 holds StartGame; when it asks for level 1, this builds
// the car select menu in code, runs frames and clicks its buttons as a player would.
using System;
using System.Linq;
using UnityEngine;

class Program
{
	static void Main()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetFloat("MaxScore1", 1200);
		new GameObject("Start").AddComponent<StartGame>();
		EngineHost.Frame();
		Console.WriteLine("Scene 0 asks for level " + Application.loadedLevel);
		if (Application.loadedLevel != 1)
			return;

		SelectCar menu = new GameObject("Car Select").AddComponent<SelectCar>();
		menu.carList = new[] { "Truck", "Sedan", "Pickup", "Bus" }.Select(n => EngineHost.Asset(new GameObject(n))).ToArray();
		menu.carList[0].tag = "TIR";
		menu.scoreList = new float[menu.carList.Length];
		menu.artir = true;
		menu.nextLevel = "TruckParking";
		menu.secondNextLevel = "CarParking";
		menu.lockTexture = new GameObject("Lock");
		menu.buy = new GameObject("Buy");
		menu.lockText = new GameObject("Lock Text").AddComponent<UILabel>();
		menu.cashLabel = new GameObject("Cash").AddComponent<UILabel>();
		menu.selectPanel = new GameObject("Select Panel");
		menu.loadingPanel = new GameObject("Loading Panel");

		Step("Start", menu, () => { });
		Step("Ileri", menu, menu.Ileri);
		Step("UnLockCar", menu, menu.UnLockCar);
		Step("PlayGame", menu, menu.PlayGame);
	}

	static void Step(string click, SelectCar menu, Action button)
	{
		button();
		EngineHost.Frame();
		Console.WriteLine("{0,-10} car: {1}, {2}, lock: \"{3}\", level asked: {4}", click, menu.activeCar.name,
			menu.cashLabel.text, menu.lockText.text, Application.loadedLevelName ?? "none");
	}
}
