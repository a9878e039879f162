/*
 * Plays whole levels through the shared GameTest helpers and checks gameplay rules: level setup,
 * spawning, building and refusing turrets, each turret kind's effect, creep death and base hits,
 * losing, waves, winning with stars and gold, the node panel, the bomb, level controls and scene
 * changes. Most tests start a level, click Start or drop shop icons, step the engine, and assert
 * on money, lives, texts, creeps or saved PlayerPrefs keys. Values such as 40 starting money and
 * 20 lives come from the level data and are asserted as they appear.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void LevelSetUpShowsTheMapWaveLivesAndMoney()
	{
		// Level index 6 must show Map7 as map 2 of 2, wave 1 of 4, 20 lives and 40 money.
		StartLevel(6);
		Engine.RunFrames(1);

		Assert.NotNull(Find("Map7"));
		Assert.Null(Find("Map1"));
		Assert.Equal("2/2", Text("CurMapText"));
		Assert.Equal("1/4", Text("WaveText"));
		Assert.Equal("20", Text("LivesText"));
		Assert.Equal("40", Text("MoneyText"));
	}

	[Fact]
	public void StartSpawnsTheMapsRowsThatWalkTheirPaths()
	{
		StartLevel(0);
		Click("StartButton");
		// After 0.7 seconds, two creeps of the first row must exist, have stepped off their start
		// at x -10 and carry 20 health and speed 1.
		Engine.RunSeconds(0.7f);

		GameObject[] creeps = Creeps();
		Assert.Equal(2, creeps.Length);
		Assert.All(creeps, c => Assert.Equal("CreepLv1way0", c.name));
		Assert.Equal(20f, creeps[0].GetComponent<EnemyHealth>().maxHealth);
		Assert.Equal(1f, creeps[0].GetComponent<Enemy>().curSpeed);
		Assert.True(creeps[0].transform.position.x > -10f + 0.5f);

		// Six seconds later a level 2 creep on path 1 must have appeared with 30 health, moving
		// along y 10.
		Engine.RunSeconds(6f);
		GameObject second = Creeps().First(c => c.name == "CreepLv2way1");
		Assert.Equal(30f, second.GetComponent<EnemyHealth>().maxHealth);
		Assert.True(second.transform.position.x > -10f && second.transform.position.y == 10f);
	}

	[Fact]
	public void DraggingAnIconOntoANodeBuildsItsTurret()
	{
		StartLevel(0);
		DropIcon("ShopCanonTurret", Scenes.NodePositions[0]);

		// Building the canon from 40 money leaves 27, so it costs 13; the clone must sit exactly
		// on node 0.
		Assert.Equal(27, PlayerStart.Money);
		Assert.Equal("TowerCanonContainerAnim(Clone)", NodeAt(0).turret.name);
		Assert.Equal(Scenes.NodePositions[0], NodeAt(0).turret.transform.position);
	}

	[Fact]
	public void ADragIsRefusedWithTooLittleMoneyOrOffAnyNode()
	{
		StartLevel(0);
		// The laser is refused with the starting money, and the out-of-money crystal container
		// must gain one child.
		DropIcon("ShopLaserTurret", Scenes.NodePositions[0]);
		Assert.Null(NodeAt(0).turret);
		Assert.Equal(1, Find("OutCrystalContainer").transform.childCount);

		// A refused drop must leave map panning switched on.
		Assert.True(TouchMap.isPanning);

		DropIcon("ShopCanonTurret", new Vector3(-8, -4));
		Assert.Equal(40, PlayerStart.Money);
		Assert.Null(GameObject.Find("TowerCanonContainerAnim(Clone)"));
		// The base's collider carries no Node.
		DropIcon("ShopCanonTurret", Scenes.Route0[3]);
		Assert.Equal(40, PlayerStart.Money);
		Assert.True(TouchMap.isPanning);
	}

	[Fact]
	public void CanonBulletsDamageTheNearestCreepInRange()
	{
		GameObject turret = BuildAndStart("ShopCanonTurret");
		// A fast bullet steps 2 units a frame, far past the 0.1 hit margin.
		turret.GetComponentInChildren<Turret>().bulletSpeed = 100f;
		Engine.RunSeconds(5.5f);

		EnemyHealth first = Creeps()[0].GetComponent<EnemyHealth>();
		Assert.True(first.currentHealth < first.maxHealth);
		Assert.Contains("animation", turret.GetComponentInChildren<Animator>().triggers);
	}

	[Fact]
	public void VenomStunAndTimeBulletsSlowCreepsByTheTableFraction()
	{
		// Each icon is paired with the fraction its bullets take off a creep's speed. The engine
		// is reset between pairs so every turret starts on a fresh level.
		foreach ((string icon, float slow) in new[] { ("ShopVenomTurret", 0.3f), ("ShopStunTurret", 0.5f), ("ShopTimelTurret", 0.4f) })
		{
			Engine.Reset(folder);
			BuildAndStart(icon);
			float slowest = 1f;
			for (int i = 0; i < 300; i++)
			{
				Engine.RunFrames(1);
				// Only creeps with a positive original speed count, and the lowest current speed
				// over 300 frames is kept. With base speed 1, a 0.3 slow gives 0.7.
				foreach (GameObject c in Creeps()) if (c.GetComponent<Enemy>().originSpeed > 0f) slowest = Mathf.Min(slowest, c.GetComponent<Enemy>().curSpeed);
			}
			Assert.Equal(1f - slow, slowest, 3);
		}
	}

	[Fact]
	public void RocketDamageFallsOffWithDistanceFromTheTarget()
	{
		BuildAndStart("ShopRocketTurret");
		EnemyHealth[] hit = null;
		// The loop stops once two or more creeps are hurt at the same time, or after 400 frames.
		for (int i = 0; i < 400 && hit == null; i++)
		{
			Engine.RunFrames(1);
			EnemyHealth[] creeps = Creeps().Select(c => c.GetComponent<EnemyHealth>()).ToArray();
			if (creeps.Count(h => h.currentHealth < h.maxHealth) >= 2) hit = creeps;
		}
		// Only creeps that lost health count. At least one must lose under 20 and none more than
		// 40, so creeps hit away from the target take less damage.
		float[] lost = hit.Select(h => h.maxHealth - h.currentHealth).Where(d => d > 0).ToArray();
		Assert.Contains(lost, d => d < 20f);
		Assert.All(lost, d => Assert.True(d <= 20f * 2f));
	}

	[Fact]
	public void OilBulletsLeaveAPuddleThatBurnsCreeps()
	{
		BuildAndStart("ShopOilTurret");
		// Frames are stepped until the oil puddle clone exists or 400 frames pass.
		for (int i = 0; i < 400 && GameObject.Find("OilCircle(Clone)") == null; i++) Engine.RunFrames(1);
		Assert.NotNull(GameObject.Find("OilCircle(Clone)"));

		Engine.RunSeconds(1.5f);
		Assert.Contains(Creeps(), c => c.GetComponent<EnemyHealth>().currentHealth < c.GetComponent<EnemyHealth>().maxHealth);
	}

	[Fact]
	public void AUsedUpBulletPoolFiresNothing()
	{
		GameObject turret = BuildAndStart("ShopCanonTurret");
		ObjectPoolBullet pool = turret.GetComponentInChildren<ObjectPoolBullet>();
		// Every pooled bullet is taken and aimed at the turret itself, then disabled, so the pool
		// has none left and none of them hits a creep.
		for (int i = 0; i < pool.poolSize; i++) pool.PooledBulletMt(Vector3.zero).GetComponent<Bullet>().Seek(turret.transform);
		foreach (Bullet b in turret.GetComponentsInChildren<Bullet>()) b.enabled = false;
		Engine.RunSeconds(6f);

		// Six seconds of wave time with the empty pool must leave every creep at full health.
		Assert.All(Creeps(), c => Assert.Equal(c.GetComponent<EnemyHealth>().maxHealth, c.GetComponent<EnemyHealth>().currentHealth));
	}

	[Fact]
	public void LaserBurnsTheNearestCreepWithABeamFromTheFirePoint()
	{
		GameObject turret = BuildAndStart("ShopLaserTurret");
		Engine.RunSeconds(5.5f);

		LineRenderer beam = turret.GetComponentInChildren<LineRenderer>();
		EnemyHealth first = Creeps()[0].GetComponent<EnemyHealth>();
		Assert.True(beam.enabled);
		// The beam's first point must sit half a unit above node 2's position.
		Assert.Equal(Scenes.NodePositions[2] + new Vector3(0, 0.5f), beam.positions[0]);
		Assert.True(first.currentHealth < first.maxHealth);
	}

	[Fact]
	public void FlameBurnsCreepsInsideItAndFallsSilentWhenItsTargetDies()
	{
		GameObject turret = BuildAndStart("ShopFireTurret");
		Engine.RunSeconds(6.5f);

		Assert.NotNull(GameObject.Find("FireThrowFx"));
		EnemyHealth first = Creeps()[0].GetComponent<EnemyHealth>();
		Assert.True(first.currentHealth < first.maxHealth);
		AudioSource sound = turret.GetComponentInChildren<AudioSource>();
		Assert.True(sound.isPlaying);
		// Every creep gets a lethal hit, and two frames later the flame's sound must have stopped.
		foreach (GameObject creep in Creeps()) creep.GetComponent<EnemyHealth>().AddDamage(100000);
		Engine.RunFrames(2);
		Assert.False(sound.isPlaying);
	}

	[Fact]
	public void CrystalTurretAddsMoneyEveryFireRateSeconds()
	{
		StartLevel(0);
		// With 30 money before Start the crystal turret is refused. After Start the same drop
		// leaves 5 plus an immediate 2, and 5.1 seconds later another 2 has been added.
		PlayerStart.Money = 30;
		DropIcon("ShopCrystalTurret", Scenes.NodePositions[0]);
		Assert.Null(NodeAt(0).turret);

		Click("StartButton");
		DropIcon("ShopCrystalTurret", Scenes.NodePositions[0]);
		Assert.Equal(5 + 2, PlayerStart.Money);
		Engine.RunSeconds(5.1f);
		Assert.Equal(5 + 2 + 2, PlayerStart.Money);
	}

	[Fact]
	public void ADeadCreepPaysExplodesAndIsRemoved()
	{
		StartLevel(0);
		Click("StartButton");
		Engine.RunFrames(3);
		GameObject creep = Creeps()[0];
		EnemyHealth health = creep.GetComponent<EnemyHealth>();
		// The health slider stays hidden until the creep is first damaged.
		Assert.False(health.heathSlider.gameObject.activeSelf);

		health.AddDamage(5);
		Engine.RunFrames(1);
		Assert.True(health.heathSlider.gameObject.activeSelf);
		// Five damage on 20 max health leaves the slider at 15.
		Assert.Equal(15f, health.heathSlider.value);

		Vector3 place = creep.transform.position;
		health.AddDamage(100);
		Engine.RunFrames(1);
		Assert.True(creep == null);
		// The kill raises money from 40 to 41 and lowers the in-map creep count to 7, out of 8.
		Assert.Equal(41, PlayerStart.Money);
		Assert.Equal(7, WaySpawner.NumberOfCreepsInMap);
		Assert.Contains(Find("PoolCreepExploseFx").GetComponentsInChildren<Transform>(), t => t.name.StartsWith("CreepExplose") && Vector3.Distance(t.position, place) < 0.1f);
	}

	[Fact]
	public void ACreepAtTheBaseCostsALifeOrThreeForTheBigOnes()
	{
		StartLevel(0);
		Click("StartButton");
		Engine.RunSeconds(0.7f);
		GameObject[] creeps = Creeps();
		// Renaming the second creep to a level 38 name makes it a big creep. One normal and one
		// big creep at the base take lives from 20 to 16, that is 1 + 3.
		creeps[1].name = "CreepLv38way0";
		foreach (GameObject c in creeps) c.transform.position = Scenes.Route0[3];
		Engine.RunFrames(2);

		Assert.Equal("16", Text("LivesText"));
		Assert.All(creeps, c => Assert.True(c == null));
		Assert.Null(Find("LoseCanvas"));
	}

	[Fact]
	public void LivesBelowZeroShowTheLosePopupAnAdAndFreezeTime()
	{
		// Level 19 is expected to lose within 120 seconds of game time; the loop caps frames at
		// 120 divided by the engine step.
		StartLevel(19);
		Engine.RunFrames(1);
		int shown = AndroidAdMobController.Instance.ShownInterstitials;
		Click("StartButton");
		for (int i = 0; i < 120f / Engine.Step && Find("LoseCanvas") == null; i++) Engine.RunFrames(1);

		Assert.NotNull(Find("LoseCanvas"));
		// The saved lives read -3 when the lose popup appears, and exactly one interstitial must
		// have been shown.
		Assert.Equal(-3, Get<BuildManager>("GameManager").ScoreIntPass);
		Assert.NotNull(Find("FireWallWhenLose"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(shown + 1, AndroidAdMobController.Instance.ShownInterstitials);
	}

	[Fact]
	public void EndingABigTurnPaysAndAdvancesTheWave()
	{
		StartLevel(0);
		Click("StartButton");
		// Creeps are killed until the wave text reads 2/4. Money ends at 57, and the next creep
		// appears between 2.9 and 3.1 seconds later.
		KillCreepsUntil(() => Text("WaveText") == "2/4", 20f);

		Assert.Equal("2/4", Text("WaveText"));
		Assert.Equal(40 + 5 + 2 + 10, PlayerStart.Money);
		Engine.RunSeconds(2.9f);
		Assert.Empty(Creeps());
		Engine.RunSeconds(0.2f);
		Assert.Single(Creeps());
	}

	[Fact]
	public void WinningShowsStarsPaysGoldAndUnlocksTheNextMap()
	{
		StartLevel(0);
		Click("StartButton");
		KillCreepsUntil(() => WaySpawner.NumberOfCreepsInMap <= 0, 40f);
		// The win popup must appear between 2.9 and 3.1 seconds after the last creep is gone. A
		// full-lives win gives three stars, raises gold from 100 to 115 and sets nextmap to 1.
		Engine.RunSeconds(2.9f);
		Assert.Null(Find("WinCanvas"));
		Engine.RunSeconds(0.2f);

		Assert.NotNull(Find("WinCanvas"));
		Assert.NotNull(Find("Star3"));
		Assert.Equal(115, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(3, PlayerPrefsX.GetIntArray("startInMap1")[0]);
		Assert.Equal(1, PlayerPrefs.GetInt("nextmap"));
	}

	/// <summary>
	/// Each row gives lives left, stars already saved for map 1, the stars expected and the gold
	/// expected. Gold is 5 per star gained over the saved count: 20 lives over 1 saved star gives 3
	/// stars and 10 gold, while 15 lives over 2 saved stars gives 2 stars and none.
	/// </summary>
	[Theory]
	[InlineData(5, 0, 1, 5)]
	[InlineData(15, 0, 2, 10)]
	[InlineData(20, 1, 3, 10)]
	[InlineData(20, 2, 3, 5)]
	[InlineData(15, 2, 2, 0)]
	public void StarsFollowLivesAndGoldOnlyRewardsAnImprovement(int lives, int savedStars, int stars, int gold)
	{
		StartLevel(0);
		int[] saved = new int[20];
		saved[0] = savedStars;
		PlayerPrefsX.SetIntArray("startInMap1", saved);
		Get<BuildManager>("GameManager").ScoreIntPass = lives;
		Get<UImanager>("GameManager").ShowWinPopup();

		Assert.Equal(stars, new[] { "Star1", "Star2", "Star3" }.Count(s => Find(s) != null));
		Assert.Equal(100 + gold, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(gold > 0, Find("RewardText") != null);
		// The saved entry keeps the higher of the old and new star counts.
		Assert.Equal(System.Math.Max(stars, savedStars), PlayerPrefsX.GetIntArray("startInMap1")[0]);
	}

	[Fact]
	public void ANodeClickOpensItsPanelAndUpgradeAndSellChangeTheTurret()
	{
		StartLevel(0);
		DropIcon("ShopCanonTurret", Scenes.NodePositions[0]);
		Engine.SetPointer(Scenes.NodePositions[0], true, true, false);
		Engine.RunFrames(1);

		Assert.NotNull(Find("Panel"));
		Assert.Equal("CANON", Text("TurretName"));
		Assert.Equal("1", Text("TurretLevel"));
		Assert.Equal("10", Text("TurretDamage"));
		Assert.Equal("15", Text("UpgradeCost"));
		Assert.Equal("6", Text("SellCost"));
		// A level 1 canon's range marker must have a local x scale of 2.35.
		Assert.Equal(2.35f, Find("RangeSpinner").transform.localScale.x, 3);

		Node node = NodeAt(0);
		node.UpgrateButton();
		Engine.RunFrames(1);
		Assert.Equal(27 - 15, PlayerStart.Money);
		// Each turret level is a child of the turret object. After one upgrade, child 1 must be
		// active and child 0 inactive.
		Assert.Equal("TowerCanon2", node.turret.transform.GetChild(1).gameObject.activeSelf ? "TowerCanon2" : "");
		Assert.False(node.turret.transform.GetChild(0).gameObject.activeSelf);

		node.SellButton();
		Engine.RunFrames(1);
		// Selling after the upgrade must add 13 to the 12 left, and the node's turret must be
		// destroyed.
		Assert.Equal(12 + 13, PlayerStart.Money);
		Assert.True(node.turret == null);
	}

	[Fact]
	public void UpgradesNeedTheMoneyAndStopAtLevelFour()
	{
		StartLevel(0);
		DropIcon("ShopCanonTurret", Scenes.NodePositions[0]);
		Node node = NodeAt(0);
		// With the upgrade costing 15 and only 10 money, the press is refused and both the level
		// and the money stay as they were.
		node.upgradeCost = 15;
		PlayerStart.Money = 10;
		node.UpgrateButton();
		Assert.True(node.turret.transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(10, PlayerStart.Money);

		PlayerStart.Money = 100;
		// Four presses from level 1 pay for only three upgrades, because child 3 is the last
		// level.
		for (int i = 0; i < 4; i++) node.UpgrateButton();
		Assert.True(node.turret.transform.GetChild(3).gameObject.activeSelf);
		Assert.Equal(100 - 3 * 15, PlayerStart.Money);
	}

	[Fact]
	public void TheBombHitsEveryCreepInItAndDrainsItsBar()
	{
		StartLevel(0);
		Click("StartButton");
		Engine.RunSeconds(1.3f);
		Vector3 target = Creeps()[1].transform.position;
		// The bomb is dropped on the second creep's position. After 1.1 seconds three of the eight
		// creeps are gone and the bar has started to drain.
		DropIcon("ShopBoom", target);
		Engine.RunSeconds(1.1f);

		Assert.Equal(5, WaySpawner.NumberOfCreepsInMap);
		Image bar = Get<Image>("BoomBar");
		Assert.True(bar.fillAmount < 1f);
		// Thirty seconds later the bar must be back to about half full.
		Engine.RunSeconds(30f);
		Assert.Equal(0.5f, Get<Image>("BoomBar").fillAmount, 1);
	}

	[Fact]
	public void TheBombIsRefusedWhileItCoolsDown()
	{
		StartLevel(0);
		Click("StartButton");
		Engine.RunSeconds(1.3f);
		// A cooldown of 30 makes the drop fail: all eight creeps remain and no bomb icon clone
		// exists.
		WaySpawner.boomCountDown = 30f;
		DropIcon("ShopBoom", Creeps()[1].transform.position);
		Engine.RunSeconds(1.2f);

		Assert.Equal(8, WaySpawner.NumberOfCreepsInMap);
		Assert.Null(Find("ShopBoomIcon(Clone)"));
	}

	[Fact]
	public void LevelControlsPauseSpeedUpHelpAndToggleSound()
	{
		StartLevel(0);
		Click("PauseButton");
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(Find("PauseCanvas"));
		Click("ResumeButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Find("PauseCanvas"));

		Click("StartButton");
		Click("SpeedupButton");
		Assert.Equal(2f, Time.timeScale);
		Assert.Equal("Speed2x", Get<Button>("SpeedupButton").image.sprite.name);
		Assert.Null(Find("Image2x"));

		// Both toggles are read after one frame: music saves MusicCheckInt as 1, and both buttons
		// show their Off sprites.
		Click("MusicButton");
		Click("SoundButton");
		Engine.RunFrames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("MusicCheckInt"));
		Assert.Equal("MusicOff", Get<Button>("MusicButton").image.sprite.name);
		Assert.Equal("SoundOff", Get<Button>("SoundButton").image.sprite.name);

		Click("HelpButton");
		Assert.NotNull(Find("HelpCanvas"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void SpeedUpIsIgnoredBeforeTheStart()
	{
		StartLevel(0);
		// Before Start, speed-up leaves the time scale at 1 and keeps the Image2x hint shown.
		Click("SpeedupButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(Find("Image2x"));
	}

	[Theory]
	[InlineData("MenuButton", 1)]
	[InlineData("RestartButton", 3)]
	[InlineData("Escape", 1)]
	public void MenuRestartAndEscapeLoadTheirScenes(string control, int scene)
	{
		StartLevel(0);
		// Restart is called directly on the UI manager, Escape by a key press and Menu by a click;
		// each must have loaded its scene within two frames.
		if (control == "Escape") Engine.PressKey(KeyCode.Escape);
		else if (control == "RestartButton") Get<UImanager>("GameManager").RestartTheGameMt();
		else Click(control);
		Engine.RunFrames(2);
		Assert.Equal(scene, Engine.LoadedScene);
	}

	[Fact]
	public void NextMapSavesTheIndexUnlocksAtTheFrontierAndReloads()
	{
		StartLevel(0);
		// ToggleRight from map 0 saves MapSelected 1, sets nextmap to 1 and reloads scene 3
		// showing 2/1. Map1Btn then brings the selection back to 0.
		Get<SceneController_my>("SceneController").ToggleRight();
		Engine.RunFrames(2);

		Assert.Equal(3, Engine.LoadedScene);
		Assert.Equal(1, PlayerPrefs.GetInt("MapSelected"));
		Assert.Equal(1, PlayerPrefs.GetInt("nextmap"));
		Assert.Equal("2/1", Text("CurMapText"));

		Get<SceneController_my>("SceneController").Map1Btn();
		Engine.RunFrames(2);
		Assert.Equal(0, PlayerPrefs.GetInt("MapSelected"));
		Assert.Equal("1/1", Text("CurMapText"));
	}

	[Fact]
	public void NextMapShowsAnInterstitialAtMapFive()
	{
		// Starting on map index 4 with nextmap 4, ToggleRight must show one interstitial and raise
		// nextmap to 5.
		PlayerPrefs.SetInt("nextmap", 4);
		StartLevel(4);
		Engine.RunFrames(1);
		int shown = AndroidAdMobController.Instance.ShownInterstitials;
		Get<SceneController_my>("SceneController").ToggleRight();
		Assert.Equal(shown + 1, AndroidAdMobController.Instance.ShownInterstitials);
		Assert.Equal(5, PlayerPrefs.GetInt("nextmap"));
	}
}
