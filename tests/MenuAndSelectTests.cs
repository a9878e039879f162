/*
 * Covers the menu and map-select scenes through the shared GameTest helpers: the delayed start,
 * the music toggle kept across scenes, first-launch seeding of PlayerPrefs, version-change
 * repricing, map and world unlocking from nextmap, world scrolling, map picking, the gold shop and
 * interstitial loading. Tests set PlayerPrefs before loading a scene, then click buttons or call
 * controllers directly and assert on loaded scenes, sprites and saved keys.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuAndSelectTests : GameTest
{
	[Fact]
	public void MenuStartLoadsTheSelectSceneAfterASecond()
	{
		// Start must show a loading image and switch to scene 1 between 0.9 and 1.1 seconds later.
		Load(0);
		Click("StartButton");
		Assert.NotNull(Find("LoadingImage"));
		Engine.RunSeconds(0.9f);
		Assert.Equal(0, Engine.LoadedScene);
		Engine.RunSeconds(0.2f);
		Assert.Equal(1, Engine.LoadedScene);
	}

	[Fact]
	public void MenuMusicToggleMutesTheMusicKeptAcrossScenesAndExitQuits()
	{
		Load(0);
		Click("MusicButton");
		Engine.RunFrames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("MusicCheckInt"));
		Assert.Equal("MusicOff", Get<Button>("MusicButton").image.sprite.name);

		// The music kept from the menu must be disabled in the select scene while MusicCheckInt is
		// 1, and enabled again one frame after the key is set back to 0.
		Load(1);
		Assert.False(Get<AudioSource>("BackgroundMusic").enabled);
		PlayerPrefs.SetInt("MusicCheckInt", 0);
		Engine.RunFrames(1);
		Assert.True(Get<AudioSource>("BackgroundMusic").enabled);

		Load(0);
		Click("ExitButton");
		Assert.True(Application.isQuitRequested);
	}

	[Fact]
	public void TheFirstLaunchSeedsGoldPricesStarsAndSoundKeys()
	{
		Load(0);
		Assert.Equal(100, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(5, PlayerPrefs.GetInt("CanonDamaGold"));
		Assert.Equal(20, PlayerPrefs.GetInt("StunDruationGold"));
		Assert.Equal(new int[20], PlayerPrefsX.GetIntArray("startInMap1"));
		Assert.True(PlayerPrefs.HasKey("SoundCheckInt"));

		// Reloading with Gold set to 7 must keep 7, so seeding leaves existing keys alone.
		PlayerPrefs.SetInt("Gold", 7);
		Load(0);
		Assert.Equal(7, PlayerPrefs.GetInt("Gold"));
	}

	[Fact]
	public void AVersionChangeRepricesRocketsAndCutsTheSavedRocketDamageOnce()
	{
		Load(0);
		// Rocket damage tier 2 and a copied save file are prepared before loading under a new app
		// version. The load must reprice the rocket damage upgrade to 30 and set the damage cell
		// of row 9 to 18.
		PlayerPrefs.SetInt("RocketDamageIndex", 2);
		System.IO.File.Copy(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Data", "TurretInfo3.csv"), System.IO.Path.Combine(folder, "TurretInfo3.csv"));
		Application.version = "2.0";
		Load(0);
		Application.version = "1.0";

		Assert.Equal(30, PlayerPrefs.GetInt("RocketDamaGold"));
		Assert.Equal(18f, float.Parse(SavedRow(folder, 9)[2]), 3);
		Engine.RunSeconds(1.1f);
		// After 1.1 seconds the spawner string must stay null while the turret string contains the
		// updated rocket row.
		Assert.Null(StaticValue.SpawnerGoogleStr);
		Assert.Contains("Rocket1,4,18,", StaticValue.TurretGoogleStr);

		// A further version change must leave 18 in place, so the damage cut is applied only once.
		Application.version = "3.0";
		Load(0);
		Application.version = "1.0";
		Assert.Equal(18f, float.Parse(SavedRow(folder, 9)[2]), 3);
	}

	[Fact]
	public void MapsUpToNextMapOpenWithTheirStarsAndTheRestStayLocked()
	{
		// With nextmap 2, map buttons 1 to 3 open. Map 1 has three saved stars and map 2 has one,
		// so map 2's first star is lit and its second is dark.
		PlayerPrefs.SetInt("index", 1);
		PlayerPrefs.SetInt("nextmap", 2);
		int[] stars = new int[20];
		stars[0] = 3;
		stars[1] = 1;
		PlayerPrefsX.SetIntArray("startInMap1", stars);
		Load(1);

		for (int i = 1; i <= 3; i++) Assert.True(Get<Button>("MapButton" + i).interactable);
		Assert.Equal("UnlockMap", Get<Button>("MapButton3").image.sprite.name);
		Assert.Equal("LightStar", Find("MapButton1").transform.GetChild(3).GetComponent<Image>().sprite.name);
		Assert.Equal("LightStar", Find("MapButton2").transform.GetChild(1).GetComponent<Image>().sprite.name);
		Assert.Equal("DarkStar", Find("MapButton2").transform.GetChild(2).GetComponent<Image>().sprite.name);
		Assert.False(Get<Button>("MapButton4").interactable);
		Assert.Equal("LockMap", Get<Button>("MapButton4").image.sprite.name);
		Assert.Equal(Color.red, Get<Button>("MapButton4").image.color);
	}

	[Fact]
	public void EveryFifthMapOpensTheNextWorldAndTheLastWinOpensEverything()
	{
		// nextmap 10 opens worlds 2 and 3, nextmap 15 gives world 4 its sprite, and nextmap 20
		// makes world 4 and map 20 interactive with the white Unlock look.
		PlayerPrefs.SetInt("nextmap", 10);
		Load(1);

		Assert.Equal("World2", Get<Button>("World2").image.sprite.name);
		Assert.Equal("World3", Get<Button>("World3").image.sprite.name);
		Assert.True(Get<Button>("World3").interactable);
		Assert.Null(Get<Button>("World4").image.sprite);
		Assert.False(Get<Button>("World4").interactable);
		PlayerPrefs.SetInt("nextmap", 15);
		Load(1);
		Assert.Equal("World4", Get<Button>("World4").image.sprite.name);

		PlayerPrefs.SetInt("nextmap", 20);
		Load(1);
		Assert.True(Get<Button>("World4").interactable);
		Assert.True(Get<Button>("MapButton20").interactable);
		Assert.Equal("UnlockMap", Get<Button>("MapButton20").image.sprite.name);
		Assert.Equal(Color.white, Get<Button>("MapButton20").image.color);
	}

	[Fact]
	public void DraggingTheWorldsSnapsToTheNearestAndItsButtonOpensItsPopup()
	{
		PlayerPrefs.SetInt("nextmap", 10);
		Load(1);
		SelecScrollCotroller scroll = Get<SelecScrollCotroller>("ScrollController");
		Assert.True(SelecScrollCotroller.showAnim);
		// StartDrag clears the static showAnim flag. Ending the drag at -550 must settle at -600
		// within two seconds and set showAnim again with the electric panel shown.
		scroll.StartDrag();
		Assert.False(SelecScrollCotroller.showAnim);
		scroll.Scrollpanel.anchoredPosition = new Vector2(-550, 0);
		scroll.EndDrag();
		Engine.RunSeconds(2f);

		Assert.True(SelecScrollCotroller.showAnim);
		Assert.NotNull(Find("ElectricPanel"));
		Assert.Equal(-600f, scroll.Scrollpanel.anchoredPosition.x, 0);
		Assert.True(Get<Animator>("World3").GetBool("showAnim"));

		Click("World3");
		Assert.NotNull(Find("WorldPopup3"));
		// The clicked world button moves to y -90 while its popup is open, and a second click
		// closes the popup.
		Assert.Equal(-90f, Find("World3").transform.localPosition.y);
		Click("World3");
		Assert.Null(Find("WorldPopup3"));
	}

	[Fact]
	public void PickingAMapSavesItAndLoadsTheLevel()
	{
		// Map button 3 saves index 2 and loads scene 3 showing map 3/1.
		PlayerPrefs.SetInt("nextmap", 2);
		Load(1);
		Click("MapButton3");
		Engine.RunFrames(2);
		Assert.Equal(2, PlayerPrefs.GetInt("MapSelected"));
		Assert.Equal(3, Engine.LoadedScene);
		Assert.Equal("3/1", Text("CurMapText"));
	}

	[Fact]
	public void TheSelectSceneArrowsStepThroughTheMapsAndItsButtonsLoadTheirScenes()
	{
		Load(1);
		// The preview starts on Map20; the right arrow wraps to Map1, and the left arrow steps
		// back to Map20 and then Map19.
		Assert.Equal(new[] { "Map20" }, ShownPreviews());
		Click("RightArrow");
		Assert.Equal(new[] { "Map1" }, ShownPreviews());
		Click("LeftArrow");
		Assert.Equal(new[] { "Map20" }, ShownPreviews());
		Click("LeftArrow");
		Assert.Equal(new[] { "Map19" }, ShownPreviews());

		Click("UpgradeButton");
		Engine.RunFrames(1);
		Assert.Equal(2, Engine.LoadedScene);
		Load(1);
		// Reset must delete the Gold key.
		Click("ResetButton");
		Assert.False(PlayerPrefs.HasKey("Gold"));
		Click("BackButton");
		Engine.RunFrames(1);
		Assert.Equal(0, Engine.LoadedScene);
	}

	/// <summary>
	/// Returns the names Map1 to Map20 that currently exist in the scene, in ascending order.
	/// </summary>
	static string[] ShownPreviews() { return Enumerable.Range(1, 20).Select(i => "Map" + i).Where(n => Find(n) != null).ToArray(); }

	[Fact]
	public void TheGoldShopOpensAndAnUnpaidPurchaseAddsNoGold()
	{
		Load(1);
		Click("BuyGoldButton");
		Assert.NotNull(Find("BuyGoldCanvas"));
		// A purchase that is not answered as paid leaves gold and its text at 100. A press far
		// outside at (100,100) must close the shop.
		Click("Gold80");
		Engine.RunFrames(1);
		Assert.Equal(100, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("100", Text("TextGold"));

		Engine.SetPointer(new Vector3(100, 100), true, true, false);
		Engine.RunFrames(1);
		Assert.Null(Find("BuyGoldCanvas"));
	}

	[Fact]
	public void APaidPurchaseAddsThePacksGold()
	{
		Load(1);
		// With billing set to answer paid, the 300 pack must raise gold from 100 to 400 in both
		// the saved key and the static field.
		UpgrateButtonController.gold = 100;
		BillingStore.AnswerPaidInTest(true);
		Click("BuyGoldButton");
		Click("Gold300");

		Assert.Equal(400, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(400, UpgrateButtonController.gold);
	}

	[Fact]
	public void InterstitialsAreLoadedAtStartAndShownOnlyOnceLoaded()
	{
		// ShowAds before the first frame must show nothing. After one frame isLoadFull is true and
		// the next call shows exactly one interstitial.
		Engine.LoadScene(1);
		AdsController ads = Get<AdsController>("SoundAdsController");
		int shown = AndroidAdMobController.Instance.ShownInterstitials;
		ads.ShowAds();
		Assert.Equal(shown, AndroidAdMobController.Instance.ShownInterstitials);

		Engine.RunFrames(1);
		Assert.True(AdsController.isLoadFull);
		ads.ShowAds();
		Assert.Equal(shown + 1, AndroidAdMobController.Instance.ShownInterstitials);
	}
}
