using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset engine with the example's scenes registered, and its own data folder,
/// and fails if any script threw along the way.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string folder = Path.Combine(Path.GetTempPath(), "tower-defence-test-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Directory.CreateDirectory(folder);
		Engine.Reset(folder);
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		BillingStore.AnswerPaidInTest(false);
		AdsController.isLoadFull = false;
	}

	public void Dispose()
	{
		Directory.Delete(folder, true);
		Assert.DoesNotContain(Debug.messages, m => m.Contains("Exception"));
	}

	protected static void Load(int scene)
	{
		Engine.LoadScene(scene);
		Engine.RunFrames(1);
	}

	protected static void StartLevel(int map)
	{
		PlayerPrefs.SetInt("MapSelected", map);
		Load(3);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	protected static string Text(string name) { return Get<Text>(name).text; }

	protected static void Click(string name) { Engine.Click(Find(name)); }

	protected static GameObject[] Creeps() { return GameObject.FindGameObjectsWithTag("Enemy"); }

	/// <summary>Drags a shop icon over where and lets go there, a frame each.</summary>
	protected static void DropIcon(string icon, Vector3 where)
	{
		Engine.Drag(Find(icon), where, false);
		Engine.RunFrames(1);
		Engine.Drag(Find(icon), where, true);
		Engine.RunFrames(1);
	}

	protected static Node NodeAt(int index) { return Get<Node>("Node" + (index + 1)); }

	/// <summary>
	/// Loads map 1 with every turret unlocked, builds the icon's turret on node 3, which the first creeps
	/// reach about 4.4 s after the start, and starts the waves.
	/// </summary>
	protected static GameObject BuildAndStart(string icon)
	{
		StartLevel(0);
		foreach (string key in new[] { "TurretTimeUnlInt", "TurretOilUnlInt", "TurretStunUnlInt" }) PlayerPrefs.SetInt(key, 1);
		Load(3);
		PlayerStart.Money = 100;
		DropIcon(icon, Scenes.NodePositions[2]);
		Click("StartButton");
		return NodeAt(2).turret;
	}

	/// <summary>Runs frames, killing every creep as a turret would, until done or the time runs out.</summary>
	protected static void KillCreepsUntil(Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds / Engine.Step && !done(); i++)
		{
			foreach (GameObject creep in Creeps()) creep.GetComponent<EnemyHealth>().AddDamage(100000);
			Engine.RunFrames(1);
		}
	}

	protected static string[] SavedRow(string folder, int row)
	{
		return CsvParser2.Parse(File.ReadAllText(Path.Combine(folder, "TurretInfo3.csv")))[row];
	}
}
