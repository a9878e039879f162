/*
 * Plays the game through Engine with no person at the keys. It registers the scene builders, loads
 * scene 0, clicks the menu's StartButton and then MapButton1, drags turret icons onto nodes, and
 * presses the level's StartButton. It then steps one simulated second at a time, for at most 180,
 * reading the level's labels and WaySpawner's creep count. A line is printed only when these
 * change, and the loop stops once a WinCanvas or LoseCanvas is found. The exit code is 0 when
 * either popup appeared and 1 when time ran out.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game at scene 0 and plays it as a person would: the menu's Start button, map 1 in the
/// select scene, then turrets dragged onto nodes, the Start button, and frames until the level ends.
/// </summary>
public static class Program
{
	public static int Main()
	{
		string folder = Path.Combine(Path.GetTempPath(), "tower-defence-example");
		Directory.CreateDirectory(folder);
		// File.Delete does nothing when the file is absent, so a first run also gets past this
		// line.
		File.Delete(Path.Combine(folder, "TurretInfo3.csv"));
		Engine.Reset(folder);
		Scenes.Register();

		// Scenes.Register must already have run, because the loads here and in the clicks below go
		// through the builders it registers by index.
		Engine.LoadScene(0);
		Engine.RunFrames(5);
		Say("Scene " + Engine.LoadedScene + ": main menu, Gold " + PlayerPrefs.GetInt("Gold"));
		Engine.Click(GameObject.Find("StartButton"));
		Engine.RunSeconds(1.5f);
		Say("Scene " + Engine.LoadedScene + ": world and map select");
		Engine.RunFrames(5);
		Engine.Click(GameObject.Find("MapButton1"));
		Engine.RunFrames(3);
		Say("Scene " + Engine.LoadedScene + ": level, map " + Text("CurMapText") + ", wave " + Text("WaveText")
			+ ", lives " + Text("LivesText") + ", money " + Text("MoneyText"));

		// Five drops: the laser onto the first node, a canon at (-8, -4), which is none of
		// NodePositions, and then canons onto the first three nodes; DropIcon prints which outcome
		// each drop had.
		DropIcon("ShopLaserTurret", Scenes.NodePositions[0]);
		DropIcon("ShopCanonTurret", new Vector3(-8, -4));
		DropIcon("ShopCanonTurret", Scenes.NodePositions[0]);
		DropIcon("ShopCanonTurret", Scenes.NodePositions[1]);
		DropIcon("ShopCanonTurret", Scenes.NodePositions[2]);

		Engine.Click(GameObject.Find("StartButton"));
		Say("Start pressed");
		string last = "";
		// Baselines for the first one-second difference; for example, left going 10 -> 7 while
		// lives go 20 -> 19 adds 3 - 1 = 2 to killed.
		int left = WaySpawner.NumberOfCreepsInMap, lives = int.Parse(Text("LivesText")), killed = 0;
		for (int second = 0; second < 180; second++)
		{
			Engine.RunSeconds(1f);
			// A creep that leaves the map without costing a life was killed (map 1 has no three-life creeps).
			killed += left - WaySpawner.NumberOfCreepsInMap - (lives - int.Parse(Text("LivesText")));
			left = WaySpawner.NumberOfCreepsInMap;
			lives = int.Parse(Text("LivesText"));
			string now = "wave " + Text("WaveText") + ", creeps killed " + killed + ", creeps left " + left + ", lives " + lives + ", money " + Text("MoneyText");
			// The time stamp is left out of the comparison, so quiet seconds print nothing.
			if (now != last) Say("t=" + (second + 1) + "s " + now);
			last = now;
			if (GameObject.Find("WinCanvas") != null || GameObject.Find("LoseCanvas") != null) break;
		}
		bool won = GameObject.Find("WinCanvas") != null;
		int stars = 0;
		foreach (string star in new[] { "Star1", "Star2", "Star3" }) if (GameObject.Find(star) != null) stars++;
		Say(won ? "Win popup: " + stars + " star(s), Gold " + PlayerPrefs.GetInt("Gold") + ", next map unlocked: " + PlayerPrefs.GetInt("nextmap")
			: GameObject.Find("LoseCanvas") != null ? "Lose popup, Gold " + PlayerPrefs.GetInt("Gold") : "The level did not end");
		return won || GameObject.Find("LoseCanvas") != null ? 0 : 1;
	}

	/// <summary>
	/// Tells the outcome from side effects alone: a new child under OutCrystalContainer means the
	/// shop refused for lack of crystal, and an unchanged PlayerStart.Money means no node took the
	/// drop. Anything else counts as a build. The drag is sent first with false and then with true,
	/// with a frame after each, before anything is checked.
	/// </summary>
	static void DropIcon(string icon, Vector3 where)
	{
		GameObject button = GameObject.Find(icon);
		int moneyBefore = PlayerStart.Money;
		int refusals = GameObject.Find("OutCrystalContainer").transform.childCount;
		Engine.Drag(button, where, false);
		Engine.RunFrames(1);
		Engine.Drag(button, where, true);
		Engine.RunFrames(1);
		if (GameObject.Find("OutCrystalContainer").transform.childCount > refusals)
			Say("Drag " + icon + " with money " + moneyBefore + ": not enough crystal, nothing built");
		else if (PlayerStart.Money == moneyBefore)
			Say("Drag " + icon + " dropped off any node: nothing built");
		else
			Say("Drag " + icon + " onto the node at " + where + ": turret built, money " + moneyBefore + " -> " + PlayerStart.Money);
	}

	static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

	static void Say(string line) { Console.WriteLine(line); }
}
