/*
 * Drives the turret upgrade scene, scene 2, through its controller and checks the upgrade rules:
 * buying a tier, refusing without gold, which cells of the saved turret file each upgrade writes,
 * and saving on the way back to the select scene. Saved rows are read back by row and column with
 * SavedRow, and one test starts a level to check that a level's turret table reads the saved file.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class UpgradeTests : GameTest
{
	/// <summary>
	/// Fetches the upgrade controller on the Upgrades object of the loaded scene.
	/// </summary>
	static UpgrateButtonController Controller() { return Get<UpgrateButtonController>("Upgrades"); }

	[Fact]
	public void AnUpgradeTakesItsPriceRaisesItsTierAndTheNextLevelReadsTheSavedFile()
	{
		// On a device whose locale writes decimals with a comma.
		CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		// The row must still have 13 cells under a culture whose decimal mark is a comma, so a
		// decimal never adds a column.
		comma.NumberFormat.NumberDecimalSeparator = ",";
		CultureInfo.CurrentCulture = comma;
		Load(2);
		Controller().CanonDamage();
		Engine.RunFrames(1);

		// The canon damage upgrade takes 10 of the 100 gold, shows level 2 with price 20, saves
		// tier index 1 and sets the damage cell of row 1 to 10.5.
		Assert.Equal(90, UpgrateButtonController.gold);
		Assert.Equal("90", Text("goldText"));
		Assert.Equal("Level: 2", Text("CanonDamageTextLevel"));
		Assert.Equal("20", Text("CanonDamaText"));
		Assert.Equal(1, PlayerPrefs.GetInt("CanonDamageIndex"));
		Assert.Equal(10.5f, float.Parse(SavedRow(folder, 1)[2]), 3);
		Assert.Equal(13, SavedRow(folder, 1).Length);

		StartLevel(0);
		ReadTurretCsv3 table = Get<ReadTurretCsv3>("Main Camera");
		table.PassCanon1();
		Assert.Equal(10.5f, table.bulletDamage_, 3);
	}

	[Fact]
	public void TooLittleGoldShowsTheOutOfGoldPopupWhoseOkOpensTheGoldShop()
	{
		Load(2);
		UpgrateButtonController.gold = 5;
		Controller().CanonRange();

		Assert.Equal(0, PlayerPrefs.GetInt("CanonRangeIndex"));
		Assert.Equal(5, PlayerPrefs.GetInt("Gold"));
		Assert.NotNull(Find("OutGoldPopup"));
		Click("OkOutGold");
		Assert.Null(Find("OutGoldPopup"));
		Assert.NotNull(Find("BuyGoldCanvas"));
	}

	/// <summary>
	/// Each row names an upgrade method, the row and column it changes with the expected value, and
	/// another cell that must keep its value; RocketRange, for example, sets row 9 column 1 to 4 ×
	/// 1.05.
	/// </summary>
	[Theory]
	[InlineData("RocketRange", 9, 1, 4f * 1.05f, 9, 2, 20f)]
	[InlineData("FireCrit", 17, 8, 5f, 9, 8, 10f)]
	[InlineData("OildDuration", 29, 8, 3f + 1.05f, 8, 8, 2f)]
	public void EachUpgradeChangesTheCellsItsNameSays(string upgrade, int row, int column, float value, int otherRow, int otherColumn, float otherValue)
	{
		Load(2);
		// The method is looked up by name through reflection and invoked on the scene's controller
		// with no arguments.
		typeof(UpgrateButtonController).GetMethod(upgrade).Invoke(Controller(), null);

		Assert.Equal(value, float.Parse(SavedRow(folder, row)[column]), 3);
		Assert.Equal(otherValue, float.Parse(SavedRow(folder, otherRow)[otherColumn]), 3);
	}

	[Fact]
	public void BackToSelectSavesGoldTiersAndTheFileThenLoadsTheSelectScene()
	{
		Load(2);
		PlayerPrefs.SetInt("TurretOilUnlInt", 1);
		Load(2);
		UpgrateButtonController.gold = 70;
		Click("BackButton");

		Assert.Equal(70, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(1, PlayerPrefs.GetInt("TurretOilUnlInt"));
		Assert.True(System.IO.File.Exists(System.IO.Path.Combine(folder, "TurretInfo3.csv")));
		// Back saves at once but must load scene 1 only between 0.4 and 0.6 seconds later.
		Engine.RunSeconds(0.4f);
		Assert.Equal(2, Engine.LoadedScene);
		Engine.RunSeconds(0.2f);
		Assert.Equal(1, Engine.LoadedScene);
	}
}
