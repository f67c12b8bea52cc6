/*
 * Exercises the menu-scene components by seeding PlayerPrefs, wiring each component's fields by
 * hand and running Frames so their per-frame code takes effect. Results are checked through
 * PlayerPrefs, GameObject.Find, component fields and the loaded level. CarSelect and Settings are
 * shared builders that fill every field those components read, so each test sets only what it
 * varies. Because the tests read PlayerPrefs directly, the key names used here must match the ones
 * the components write.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>
	/// Builds a SelectCar over `cars` prefabs with every price zero, so the component's own price
	/// check fills scoreList. The level names Truck and Car are the ones the PlayGame theory
	/// expects.
	/// </summary>
	static SelectCar CarSelect(int cars)
	{
		SelectCar s = Add<SelectCar>();
		s.carList = Prefabs(cars);
		s.carList[0].tag = "TIR";
		s.scoreList = new float[cars];
		s.nextLevel = "Truck";
		s.secondNextLevel = "Car";
		s.lockTexture = new GameObject("Lock");
		s.buy = new GameObject("Buy");
		s.lockText = Add<UILabel>();
		s.cashLabel = Add<UILabel>();
		s.loadingPanel = new GameObject("Loading");
		s.selectPanel = new GameObject("Select");
		return s;
	}

	[Fact]
	public void StartSceneLoadsLevelOne()
	{
		Add<StartGame>();
		Frames();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void BrowsingShowsTheSavedCarAndWrapsBothWays()
	{
		// With saved index 2 in a three-car list, Ileri wraps from 2 to 0 and Geri wraps back to
		// 2. Switching must destroy both the previous clone and the trailer placed at the origin,
		// and the saved index follows the active car.
		PlayerPrefs.SetInt("ChoseCarInt", 2);
		SelectCar s = CarSelect(3);
		GameObject trailer = At("Trailer", 0, 0, 0, "Trailer");
		Frames();
		Assert.Equal("Car2(Clone)", s.activeCar.name);
		s.Ileri();
		Assert.Equal(0, s.counter);
		Assert.Null(GameObject.Find("Car2(Clone)"));
		Assert.False(trailer);
		Assert.Equal(s.activeCar, GameObject.Find("Car0(Clone)"));
		s.Geri();
		Assert.Equal("Car2(Clone)", s.activeCar.name);
		Assert.Equal(2, PlayerPrefs.GetInt("ChoseCarInt"));
	}

	[Fact]
	public void LockedCarShowsItsPriceAndIsBoughtWithEnoughCash()
	{
		// Worked purchase with 700 cash and artir on: prices step by 500 to 0, 500 and 1000. Car1
		// costs 500, so buying it leaves 200 and stores Car1's price as 0. Car2 at 1000 stays
		// unaffordable and keeps its price.
		PlayerPrefs.SetFloat("MaxScore1", 700);
		SelectCar s = CarSelect(3);
		s.artir = true;
		Frames();
		Assert.Equal(new float[] { 0, 500, 1000 }, s.scoreList);
		// Car0 costs 0, so no lock is shown on the first frame.
		Assert.Null(GameObject.Find("Lock"));
		Assert.Equal("My Cash: 700", s.cashLabel.text);
		s.Ileri();
		Frames();
		Assert.NotNull(GameObject.Find("Lock"));
		Assert.NotNull(GameObject.Find("Buy"));
		Assert.Equal("Cash: 500", s.lockText.text);
		s.UnLockCar();
		Frames();
		Assert.Equal(200, PlayerPrefs.GetFloat("MaxScore1"));
		Assert.Equal(0, PlayerPrefs.GetFloat("Car1"));
		Assert.Null(GameObject.Find("Buy"));
		s.Ileri();
		s.UnLockCar();
		Assert.Equal(200, PlayerPrefs.GetFloat("MaxScore1"));
		Assert.Equal(1000, s.scoreList[2]);
		// With cash at 1000, Car2 is bought. A fresh selector then reads zero for every stored
		// price.
		PlayerPrefs.SetFloat("MaxScore1", 1000);
		s.UnLockCar();
		s = CarSelect(3);
		Frames();
		Assert.Equal(new float[3], s.scoreList);
	}

	[Theory]
	[InlineData(true, new float[] { 0, 500, 0, 1500 })]
	[InlineData(false, new float[] { 0, 500, 0, 500 })]
	public void CheckScoreListResetsOffStepPricesAndKeepsThemByName(bool artir, float[] expected)
	{
		SelectCar s = CarSelect(4);
		s.artir = artir;
		s.scoreList = new float[] { 0, 300, 0, 9000 };
		s.CheckScoreList();
		Assert.Equal(expected, s.scoreList);
		Assert.Equal(expected[3], PlayerPrefs.GetFloat("Car3"));
	}

	[Theory]
	[InlineData("TIR", "Truck")]
	[InlineData("Police", "Car")]
	public void PlayGameLoadsByTagButNotForALockedCar(string tag, string level)
	{
		// Ileri moves to the second car, which is locked, so PlayGame loads nothing. Back on the
		// first car, the tag decides the level: "TIR" loads nextLevel and any other tag loads
		// secondNextLevel. PlayGame swaps the select panel for the loading panel, and the level
		// load still lands on the next frame after ExitGame requests a quit.
		SelectCar s = CarSelect(2);
		Frames();
		s.Ileri();
		s.PlayGame();
		Frames();
		Assert.Null(Application.loadedLevelName);
		s.Geri();
		s.activeCar.tag = tag;
		s.PlayGame();
		Assert.NotNull(GameObject.Find("Loading"));
		Assert.Null(GameObject.Find("Select"));
		s.ExitGame();
		Assert.True(EngineHost.quitRequested);
		Frames();
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(6, "Truck")]
	[InlineData(7, "Car")]
	public void GarageSpawnsTheSavedCarAndLoadsByIndex(int car, string level)
	{
		// Both cars carry the same untagged prefab setup, so the choice between Truck for index 6
		// and Car for index 7 comes from the saved index alone. SwitchGUI hides the colour panel.
		PlayerPrefs.SetInt("ChoseCarInt", car);
		CarSpawn spawn = Add<CarSpawn>();
		spawn.carList = Prefabs(8);
		spawn.nextLevel = "Truck";
		spawn.secondNextLevel = "Car";
		spawn.loadingPanel = new GameObject("Loading");
		spawn.colorPanel = new GameObject("Colors");
		Frames();
		Assert.Equal(spawn.activeCar, GameObject.Find("Car" + car + "(Clone)"));
		spawn.SwitchGUI();
		Assert.Null(GameObject.Find("Colors"));
		spawn.PlayGame();
		Frames();
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void BodyColourComesFromTheSwatchAndTheSlider()
	{
		// Twenty-three swatches are named 1 to 23, each with red set to i/23. A saved Color of 1
		// puts the slider at 1/22. The Color key and the CarColor slider value both rest on the
		// swatch index.
		PlayerPrefs.SetInt("Color", 1);
		PlayerPrefs.SetInt("ChoseCarInt", 1);
		GameObject menu = new GameObject("Colors");
		// The menu stays inactive while its fields are wired; the slider assertion follows
		// SetActive(true) with no frame in between.
		menu.SetActive(false);
		CarColorSlider c = menu.AddComponent<CarColorSlider>();
		c.slider = ColorSlider(out c.sliderValue);
		c.carMat = new[] { new Material(), new Material() };
		c.textureParent = new GameObject("Swatches");
		for (int i = 1; i <= 23; i++) {
			UITexture swatch = Add<UITexture>(i.ToString());
			swatch.color = new Color(i / 23f, 0, 0);
			swatch.transform.parent = c.textureParent.transform;
		}
		menu.SetActive(true);
		Assert.Equal(1 / 22f, c.sliderValue.value);
		// textures[11] is swatch "12", whose red is 12/23. It colours carMat[1] because
		// ChoseCarInt is 1, saves Color 11 and stores CarColor as 11/22, which is 0.5.
		c._SetColor(c.textures[11]);
		Assert.Equal(new Color(12 / 23f, 0, 0), c.carMat[1].GetColor("_Color"));
		Assert.Equal(11, PlayerPrefs.GetInt("Color"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("CarColor"));
		c.sliderValue.value = 1;
		Frames();
		Assert.Equal(Color.blue, c.carMat[1].GetColor("_Color"));
		c.SetColor();
		Assert.Equal(1, PlayerPrefs.GetFloat("CarColor"));
	}

	[Fact]
	public void RimColourRestoresTheSliderAndColoursTheChosenCar()
	{
		// RimColor 1 restores the slider to 1 and colours the chosen car blue on the first frame.
		// A slider at 0 gives red.
		PlayerPrefs.SetFloat("RimColor", 1);
		PlayerPrefs.SetInt("ChoseCarInt", 1);
		RimColorSlider r = Add<RimColorSlider>();
		r.slider = ColorSlider(out r.sliderValue);
		r.carMat = new[] { new Material(), new Material() };
		Frames();
		Assert.Equal(1, r.sliderValue.value);
		Assert.Equal(Color.blue, r.carMat[1].GetColor("_Color"));
		r.sliderValue.value = 0;
		r.SetColor();
		Assert.Equal(0, PlayerPrefs.GetFloat("RimColor"));
		Assert.Equal(Color.red, r.carMat[1].GetColor("_Color"));
	}

	[Fact]
	public void CarModifyLoadsAndSavesTheSliders()
	{
		// A stored suspension type of 2 shows as slider 0.5, and slider 1 is saved as 3. Changed
		// slider values reach PlayerPrefs after a frame, with no explicit save call.
		PlayerPrefs.SetFloat("Helezon", 0.3f);
		PlayerPrefs.SetFloat("Camber", 0.6f);
		PlayerPrefs.SetFloat("SuspensionType", 2);
		CarModify m = Add<CarModify>();
		m.helezon = Add<UISlider>();
		m.camber = Add<UISlider>();
		m.suspensionType = Add<UISlider>();
		m.LoadSettings();
		Assert.Equal(new[] { 0.3f, 0.6f, 0.5f }, new[] { m.helezon.value, m.camber.value, m.suspensionType.value });
		m.helezon.value = 0.9f;
		m.suspensionType.value = 1;
		Frames();
		Assert.Equal(0.9f, PlayerPrefs.GetFloat("Helezon"));
		Assert.Equal(3, PlayerPrefs.GetFloat("SuspensionType"));
	}

	[Fact]
	public void ResetWritesTheSnapshotBackAndClearsTheFlags()
	{
		// The first frame snapshots Helezon at 0.3. Later changes to Helezon and RimColor raise
		// their flags, while unchanged Camber leaves _cUpdate false. Reset writes the snapshot
		// back and clears the flags. After LoadSettings retakes the snapshot, Camber 1 no longer
		// counts as a change.
		PlayerPrefs.SetFloat("Helezon", 0.3f);
		ResetSettings r = Add<ResetSettings>();
		Frames();
		PlayerPrefs.SetFloat("Helezon", 0.8f);
		PlayerPrefs.SetFloat("RimColor", 0.4f);
		Frames();
		Assert.True(r._hUpdate && r._rUpdate);
		Assert.False(r._cUpdate);
		r.Reset();
		Frames();
		Assert.False(r._hUpdate || r._rUpdate);
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("Helezon"));
		PlayerPrefs.SetFloat("Camber", 1);
		r.LoadSettings();
		Frames();
		Assert.False(r._cUpdate);
	}

	static SetSettings Settings()
	{
		PlayerPrefs.SetString("smartCar", "True");
		PlayerPrefs.SetString("DAMAGE", "True");
		SetSettings s = Add<SetSettings>();
		s._uiroot = Add<UIPanel>();
		s.warningPanel = Add<UIPanel>();
		s.volume = Add<UISlider>();
		s.camH = Add<UISlider>();
		s.camW = Add<UISlider>();
		s.smartCar = Add<UIToggle>();
		s.DAMAGE = Add<UIToggle>();
		s.control = Add<UIPopupList>();
		s.quality = Add<UIPopupList>();
		return s;
	}

	[Fact]
	public void SettingsComeBackIntoTheWidgetsAndSaveReloadsTheLevel()
	{
		// CamH 2.5 and CamW 10 both come back as slider 0.5, and CamW slider 1 is saved as 20.
		// Saving reloads the level, which destroys the component after a frame.
		PlayerPrefs.SetString("control", "Sensor");
		PlayerPrefs.SetFloat("CamH", 2.5f);
		PlayerPrefs.SetFloat("CamW", 10);
		PlayerPrefs.SetString("Quality", "Good");
		SetSettings s = Settings();
		Frames();
		Assert.Equal(QualitySettings.names, s.quality.items);
		Assert.True(s.smartCar.value && s.DAMAGE.value);
		Assert.Equal("Sensor", s.control.value);
		Assert.Equal(new[] { 0.5f, 0.5f }, new[] { s.camH.value, s.camW.value });
		Assert.Equal("Good", s.quality.value);
		s.volume.value = 0.7f;
		s.camW.value = 1;
		s.SetVolume();
		Assert.Equal(0.7f, PlayerPrefs.GetFloat("Volume"));
		s.SaveSetting();
		Assert.Equal(20, PlayerPrefs.GetFloat("CamW"));
		Assert.Equal("True", PlayerPrefs.GetString("DAMAGE"));
		Frames();
		Assert.False(s);
	}

	[Fact]
	public void ControlLabelsMapToNumbersAndOthersKeepThePrevious()
	{
		SetSettings s = Settings();
		Frames();
		// Each known label maps to its code. An unknown label such as "Other" leaves the previous
		// value, here 1 from "Sensor".
		foreach ((string label, int code) in new[] { ("Buton", 0), ("Direksiyon", 2), ("Sensor", 1), ("Other", 1) }) {
			s.control.value = label;
			s.SaveSetting();
			Assert.Equal(code, PlayerPrefs.GetInt("_control"));
		}
	}

	[Fact]
	public void QualityChangeStoresItAndWarnsInsteadOfReloading()
	{
		SetSettings s = Settings();
		// First launch: nothing is saved yet.
		PlayerPrefs.DeleteAll();
		Frames();
		Assert.False(s.smartCar.value || s.DAMAGE.value);
		Assert.Equal(QualitySettings.names[QualitySettings.GetQualityLevel()], s.quality.value);
		s.quality.value = "Beautiful";
		s.SwitchValue();
		s.SaveSetting();
		Frames();
		Assert.True(s);
		Assert.Equal("Beautiful", PlayerPrefs.GetString("Quality"));
		Assert.Equal(new[] { 0f, 1f }, new[] { s._uiroot.alpha, s.warningPanel.alpha });
		s.SaveQuality();
		Assert.Equal(4, QualitySettings.GetQualityLevel());
		s.HideWarning();
		Assert.Equal(new[] { 1f, 0f }, new[] { s._uiroot.alpha, s.warningPanel.alpha });
		s.QuitGame();
		Frames();
		Assert.False(s);
	}

	[Fact]
	public void RaceTypeButtonsLeaveExactlyOneModeTrue()
	{
		// Each click sets its own mode to "True" and the other two to "False", so the last click
		// wins.
		TypeSwitch t = Add<TypeSwitch>();
		string[] Modes() { return new[] { "isFree", "isRace", "isMission" }.Select(PlayerPrefs.GetString).ToArray(); }
		foreach (TypeSwitch.raceType type in new[] { TypeSwitch.raceType.Free, TypeSwitch.raceType.Race }) {
			t.myRaceType = type;
			t.gameObject.SendMessage("OnClick");
		}
		Assert.Equal(new[] { "False", "True", "False" }, Modes());
		t.myRaceType = TypeSwitch.raceType.Mission;
		t.gameObject.SendMessage("OnClick");
		Assert.Equal(new[] { "False", "False", "True" }, Modes());
	}

	[Fact]
	public void LevelLockerUnlocksTheOpenLevels()
	{
		// With LVL 2, the LoadScene objects named 03 and 04 end up unlocked and the one named 05
		// stays locked.
		PlayerPrefs.SetInt("LVL", 2);
		LoadScene[] levels = new[] { "03", "04", "05" }.Select(n => Add<LoadScene>(n)).ToArray();
		Add<LevelLocker>();
		Frames();
		Assert.Equal(new[] { false, false, true }, levels.Select(l => l.locked));
	}

	[Fact]
	public void LoadingBarFollowsTime()
	{
		LoadingScript l = Add<LoadingScript>();
		l.slider = Add<UISlider>();
		// After Frames(5, 0.5f), the bar must read 0.25 to four decimal places.
		Frames(5, 0.5f);
		Assert.Equal(0.25f, l.slider.value, 4);
	}
}
