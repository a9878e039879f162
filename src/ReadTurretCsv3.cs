/*
 * Loads a turret stat table from CSV text and publishes one turret's numbers at a time through
 * public fields. The text comes from a file named TurretInfo3.csv next to the app's data folder if
 * one exists, otherwise from the bundled TextAsset. Awake chooses the text and calls Load, which
 * turns every data row into a Row of raw strings in rowList. Each Pass method then looks up one
 * turret-and-level key with Find_Turret, parses that row's cells and writes the results into
 * fields shared by all Pass calls. Each call overwrites the previous turret's values, and any
 * field a Pass method does not write keeps what an earlier call left there.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ReadTurretCsv3 : MonoBehaviour {

	public bool apkBool;
	/// <summary>
	/// Bundled CSV used only when no external TurretInfo3.csv is found. Awake reads its text in
	/// that case, so it must be assigned in the Inspector unless the external file is always
	/// present.
	/// </summary>
	public TextAsset file ;
	private GameObject turretCanon1;
	private Turret turretScr;
	private List<string> turret;
	#pragma warning disable 0649
	/// <summary>
	/// One CSV data row kept as raw strings in column order. Nothing is parsed until a Pass or
	/// BuyInfo method reads a cell, so a malformed value only throws when that turret is requested.
	/// </summary>
	public class Row
	{
		/// <summary>
		/// Key matched exactly by Find_Turret, written as turret kind plus level, such as "Canon1"
		/// or "Stun4".
		/// </summary>
		public string Turret;
		public string range;
		public string bulletdamage;
		public string bulletSpeed;
		public string bulletSlow;
		public string bulletExploseRange;
		public string fireRate;
		/// <summary>
		/// Parsed with int.Parse, so it must be a whole number such as "10"; text like "10.5"
		/// throws.
		/// </summary>
		public string StunChance;
		/// <summary>
		/// Shared column read two ways. The Canon, Rocket, Laser and Fire paths parse it with
		/// int.Parse as a crit chance, while the Slow, Time, Oil and Stun paths parse it with
		/// float.Parse as a slow time. A value such as "1.5" therefore works in a Slow row but
		/// throws in a Canon row.
		/// </summary>
		public string CritChanceSlowTime;
		public string CritDamage;
		public string Cost;
		public string UpgradeCost;
		public string Sell;
	}
	/// <summary>
	/// Every Pass method writes the nine fields from range_ through sell_ from its own row. The
	/// fields below them are written only on some paths.
	/// </summary>
	public float range_;
	public float bulletDamage_;
	public float bulletSpeed_;
	public float bulletSlow_;
	public float bulletExPloseRange_;
	public float fireRate_;
	public float cost_;
	public float upgradeCost_;
	public float sell_;
	/// <summary>
	/// Written only through BuyInfoCanon, BuyInfoLaser and BuyInfoFire. After any other Pass call
	/// it still holds an earlier turret's value, or 0 if none has been set.
	/// </summary>
	public int stunChance_;
	/// <summary>
	/// Written through the Canon, Rocket, Laser and Fire paths only. Crystal, Slow, Time, Oil and
	/// Stun calls leave it unchanged.
	/// </summary>
	public int critChance_;
	public float critDamage_;
	public static float CanonRang1;
	public static float VenomRange1;
	public static float RocketRange1;
	public static float LaserRange1;
	public static float FireRange1;
	public static float TimeRange1;
	public static float OilRange1;
	public static float StunRange1;
	/// <summary>
	/// Written by BuyInfoSlow and by the Time, Oil and Stun Pass methods. Crystal and the
	/// crit-based kinds leave it as it was.
	/// </summary>
	public float slowTime_;






	/// <summary>
	/// Filled by Load in file order with the header row excluded, so index 0 is the first data row.
	/// GetRowList hands out this same list object.
	/// </summary>
	private List<Row> rowList = new List<Row>();
	/// <summary>
	/// The CSV text Awake chose, either from the external file or from the TextAsset. It is kept
	/// after Load has run.
	/// </summary>
	private string FileTurretCsvStr;
	/// <summary>
	/// Set only after Load's loop finishes. If the first Load throws partway through, it stays
	/// false.
	/// </summary>
	private bool isLoaded;

	/// <summary>
	/// Unity calls Awake on every object before any Start, so scripts that read this table in their
	/// Start find it already loaded. A non-null external string wins over the TextAsset even when
	/// the file is empty.
	/// </summary>
	void Awake()
	{
		// Returns null when the file does not exist, which sends Awake to the TextAsset fallback.
		string savedTurretCsvStr = readStringFromFile("TurretInfo3.csv");

		if (savedTurretCsvStr == null)
			FileTurretCsvStr = file.text;
		
		if(savedTurretCsvStr!=null)
			FileTurretCsvStr = savedTurretCsvStr;
		
		// Parses whichever text was chosen. An exception here leaves rowList partly filled and
		// isLoaded false.
		Load(FileTurretCsvStr);
			
	}




	/// <summary>
	/// Builds the path with pathForDocumentsFile and returns the whole file as one string, or null
	/// when there is no file. An existing empty file returns "" rather than null.
	/// </summary>
	public  string readStringFromFile(string filename)
	{

		string path = pathForDocumentsFile (filename);

		// Only an existence check comes first; any read error after it propagates to the caller.
		if (System.IO.File.Exists (path)) {
			System.IO.FileStream fs = new System.IO.FileStream(path,System.IO.FileMode.Open,System.IO.FileAccess.Read);
			// StreamReader decodes as UTF-8 unless a byte-order mark selects another encoding.
			System.IO.StreamReader reader = new System.IO.StreamReader(fs);
			string returnString = null;
			returnString = reader.ReadToEnd ();
			reader.Close ();
			fs.Close ();

			return returnString;

		}

		return null;
	}



	//---------------------------------------
	//為了讀取外部游戲新 資料包的資料 而建立的function
	//---------------------------------------
	public  string pathForDocumentsFile(string filename)
	{

		// On iOS the path drops the last five characters of dataPath, which expects it to end in
		// "/Data". It then goes up one more folder and adds Documents. For example,
		// "/x/App.app/Data" becomes "/x/App.app", then "/x", giving
		// "/x/Documents/TurretInfo3.csv".
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			//IPhone
			string path = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
			// Going up one folder here moves from the app bundle to its container folder.
			path = path.Substring(0, path.LastIndexOf('/'));
			return System.IO.Path.Combine(System.IO.Path.Combine(path, "Documents"), filename);
		}
		else if (Application.platform == RuntimePlatform.Android)
		{

			//Android
			string path = Application.persistentDataPath;
			// Android uses the parent of persistentDataPath. For example, "/p/q/files" gives
			// "/p/q/TurretInfo3.csv".
			path = path.Substring(0, path.LastIndexOf('/'));
			return System.IO.Path.Combine(path, filename);
		}
		else
		{

			//PC
			string path = Application.dataPath;
			// Other platforms use the parent of dataPath. In the Editor dataPath is the project's
			// Assets folder, so the file is read from the project root.
			path = path.Substring(0, path.LastIndexOf('/'));
			return System.IO.Path.Combine(path, filename);
		}

	}


	public void ReadRangeOfTurretLv1()
	{
	}


	/// <summary>
	/// Each BuyInfo method fills one turret kind's extra stats from that kind's level-1 row.
	/// PassCanon3 therefore gets Canon3's base stats but Canon1's crit and stun values.
	/// </summary>
	private void BuyInfoCanon()
	{
		// int.Parse and float.Parse follow the current culture, which StaticValue sets to the
		// invariant one, so a value such as "1.5" reads the same on every device.
		critChance_ = int.Parse(Find_Turret("Canon1").CritChanceSlowTime);
		// CritDamage is read as a float, unlike the integer crit and stun chances beside it.
		critDamage_ = float.Parse(Find_Turret("Canon1").CritDamage);
		stunChance_ = int.Parse(Find_Turret("Canon1").StunChance);
	}
	private void BuyInfoSlow()
	{
		// Slow turrets take only a slow time from the shared column. Their crit and stun fields
		// keep earlier values.
		slowTime_ = float.Parse(Find_Turret("Slow1").CritChanceSlowTime);
	}
	private void BuyInfoRocket()
	{
		// Rocket sets crit values but not stunChance_, which keeps whatever the last Canon, Laser
		// or Fire call wrote.
		critChance_ = int.Parse(Find_Turret("Rocket1").CritChanceSlowTime);
		critDamage_ = float.Parse(Find_Turret("Rocket1").CritDamage);
	}
	private void BuyInfoLaser()
	{
		// Laser reads the same three extras as Canon, from the Laser1 row.
		critChance_ = int.Parse(Find_Turret("Laser1").CritChanceSlowTime);
		critDamage_ = float.Parse(Find_Turret("Laser1").CritDamage);
		stunChance_ = int.Parse(Find_Turret("Laser1").StunChance);
	}
	private void BuyInfoFire()
	{
		// Fire reads stun before crit; the order does not matter, since each value goes to its own
		// field.
		stunChance_ = int.Parse(Find_Turret("Fire1").StunChance);
		critChance_ = int.Parse(Find_Turret("Fire1").CritChanceSlowTime);
		critDamage_ = float.Parse(Find_Turret("Fire1").CritDamage);
	}

	/// <summary>
	/// Each Find_Turret call scans rowList again, nine or more times per method. A missing key
	/// returns null, and the next field access throws. A parse failure partway leaves the fields
	/// before it already updated with the new turret's values.
	/// </summary>
	public void PassCanon1 ()
	{
		range_ = float.Parse(Find_Turret("Canon1").range);
		bulletDamage_ = float.Parse(Find_Turret("Canon1").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Canon1").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Canon1").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Canon1").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Canon1").fireRate);
		cost_ = float.Parse(Find_Turret("Canon1").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Canon1").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Canon1").Sell);
		// Runs after the base stats, so crit and stun come from Canon1 whatever level this is.
		BuyInfoCanon ();


	}
	/// <summary>
	/// Same pattern as PassCanon1 on the Canon2 row. Its crit and stun still come from the Canon1
	/// row through BuyInfoCanon.
	/// </summary>
	public void PassCanon2 ()
	{
		range_ = float.Parse(Find_Turret("Canon2").range);
		bulletDamage_ = float.Parse(Find_Turret("Canon2").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Canon2").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Canon2").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Canon2").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Canon2").fireRate);
		cost_ = float.Parse(Find_Turret("Canon2").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Canon2").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Canon2").Sell);
		BuyInfoCanon ();


	}
	public void PassCanon3 ()
	{
		range_ = float.Parse(Find_Turret("Canon3").range);
		bulletDamage_ = float.Parse(Find_Turret("Canon3").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Canon3").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Canon3").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Canon3").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Canon3").fireRate);
		cost_ = float.Parse(Find_Turret("Canon3").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Canon3").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Canon3").Sell);
		BuyInfoCanon ();


	}
	public void PassCanon4 ()
	{
		range_ = float.Parse(Find_Turret("Canon4").range);
		bulletDamage_ = float.Parse(Find_Turret("Canon4").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Canon4").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Canon4").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Canon4").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Canon4").fireRate);
		cost_ = float.Parse(Find_Turret("Canon4").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Canon4").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Canon4").Sell);
		BuyInfoCanon ();


	}
	/// <summary>
	/// Base stats come from Slow1, and BuyInfoSlow then sets slowTime_ from the same Slow1 row.
	/// </summary>
	public void PassSlow1 ()
	{
		range_ = float.Parse(Find_Turret("Slow1").range);
		bulletDamage_ = float.Parse(Find_Turret("Slow1").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Slow1").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Slow1").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Slow1").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Slow1").fireRate);
		cost_ = float.Parse(Find_Turret("Slow1").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Slow1").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Slow1").Sell);
		BuyInfoSlow ();


	}
	/// <summary>
	/// Base stats come from Slow2, but slowTime_ is taken from the Slow1 row through BuyInfoSlow.
	/// </summary>
	public void PassSlow2 ()
	{
		range_ = float.Parse(Find_Turret("Slow2").range);
		bulletDamage_ = float.Parse(Find_Turret("Slow2").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Slow2").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Slow2").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Slow2").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Slow2").fireRate);
		cost_ = float.Parse(Find_Turret("Slow2").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Slow2").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Slow2").Sell);
		BuyInfoSlow ();


	}
	public void PassSlow3 ()
	{
		range_ = float.Parse(Find_Turret("Slow3").range);
		bulletDamage_ = float.Parse(Find_Turret("Slow3").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Slow3").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Slow3").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Slow3").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Slow3").fireRate);
		cost_ = float.Parse(Find_Turret("Slow3").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Slow3").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Slow3").Sell);
		BuyInfoSlow ();


	}
	public void PassSlow4 ()
	{
		range_ = float.Parse(Find_Turret("Slow4").range);
		bulletDamage_ = float.Parse(Find_Turret("Slow4").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Slow4").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Slow4").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Slow4").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Slow4").fireRate);
		cost_ = float.Parse(Find_Turret("Slow4").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Slow4").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Slow4").Sell);
		BuyInfoSlow ();


	}
	/// <summary>
	/// Rocket levels leave stunChance_ and slowTime_ as an earlier call set them.
	/// </summary>
	public void PassRocket1 ()
	{
		range_ = float.Parse(Find_Turret("Rocket1").range);
		bulletDamage_ = float.Parse(Find_Turret("Rocket1").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Rocket1").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Rocket1").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Rocket1").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Rocket1").fireRate);
		cost_ = float.Parse(Find_Turret("Rocket1").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Rocket1").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Rocket1").Sell);
		BuyInfoRocket ();


	}
	public void PassRocket2 ()
	{
		range_ = float.Parse(Find_Turret("Rocket2").range);
		bulletDamage_ = float.Parse(Find_Turret("Rocket2").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Rocket2").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Rocket2").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Rocket2").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Rocket2").fireRate);
		cost_ = float.Parse(Find_Turret("Rocket2").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Rocket2").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Rocket2").Sell);
		BuyInfoRocket ();


	}
	public void PassRocket3 ()
	{
		range_ = float.Parse(Find_Turret("Rocket3").range);
		bulletDamage_ = float.Parse(Find_Turret("Rocket3").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Rocket3").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Rocket3").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Rocket3").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Rocket3").fireRate);
		cost_ = float.Parse(Find_Turret("Rocket3").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Rocket3").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Rocket3").Sell);
		BuyInfoRocket ();


	}
	public void PassRocket4 ()
	{
		range_ = float.Parse(Find_Turret("Rocket4").range);
		bulletDamage_ = float.Parse(Find_Turret("Rocket4").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Rocket4").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Rocket4").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Rocket4").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Rocket4").fireRate);
		cost_ = float.Parse(Find_Turret("Rocket4").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Rocket4").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Rocket4").Sell);
		BuyInfoRocket ();


	}
	/// <summary>
	/// Laser levels take crit and stun from the Laser1 row through BuyInfoLaser.
	/// </summary>
	public void PassLaser1 ()
	{
		range_ = float.Parse(Find_Turret("Laser1").range);
		bulletDamage_ = float.Parse(Find_Turret("Laser1").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Laser1").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Laser1").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Laser1").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Laser1").fireRate);
		cost_ = float.Parse(Find_Turret("Laser1").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Laser1").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Laser1").Sell);
		BuyInfoLaser ();


	}
	public void PassLaser2 ()
	{
		range_ = float.Parse(Find_Turret("Laser2").range);
		bulletDamage_ = float.Parse(Find_Turret("Laser2").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Laser2").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Laser2").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Laser2").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Laser2").fireRate);
		cost_ = float.Parse(Find_Turret("Laser2").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Laser2").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Laser2").Sell);
		BuyInfoLaser ();


	}
	public void PassLaser3 ()
	{
		range_ = float.Parse(Find_Turret("Laser3").range);
		bulletDamage_ = float.Parse(Find_Turret("Laser3").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Laser3").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Laser3").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Laser3").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Laser3").fireRate);
		cost_ = float.Parse(Find_Turret("Laser3").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Laser3").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Laser3").Sell);
		BuyInfoLaser ();


	}
	public void PassLaser4 ()
	{
		range_ = float.Parse(Find_Turret("Laser4").range);
		bulletDamage_ = float.Parse(Find_Turret("Laser4").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Laser4").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Laser4").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Laser4").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Laser4").fireRate);
		cost_ = float.Parse(Find_Turret("Laser4").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Laser4").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Laser4").Sell);
		BuyInfoLaser ();


	}
	/// <summary>
	/// Fire levels take stun and crit from the Fire1 row through BuyInfoFire.
	/// </summary>
	public void PassFire1 ()
	{
		range_ = float.Parse(Find_Turret("Fire1").range);
		bulletDamage_ = float.Parse(Find_Turret("Fire1").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Fire1").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Fire1").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Fire1").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Fire1").fireRate);
		cost_ = float.Parse(Find_Turret("Fire1").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Fire1").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Fire1").Sell);
		BuyInfoFire ();


	}
	public void PassFire2 ()
	{
		range_ = float.Parse(Find_Turret("Fire2").range);
		bulletDamage_ = float.Parse(Find_Turret("Fire2").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Fire2").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Fire2").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Fire2").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Fire2").fireRate);
		cost_ = float.Parse(Find_Turret("Fire2").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Fire2").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Fire2").Sell);
		BuyInfoFire ();


	}
	public void PassFire3 ()
	{
		range_ = float.Parse(Find_Turret("Fire3").range);
		bulletDamage_ = float.Parse(Find_Turret("Fire3").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Fire3").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Fire3").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Fire3").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Fire3").fireRate);
		cost_ = float.Parse(Find_Turret("Fire3").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Fire3").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Fire3").Sell);
		BuyInfoFire ();


	}
	public void PassFire4 ()
	{
		range_ = float.Parse(Find_Turret("Fire4").range);
		bulletDamage_ = float.Parse(Find_Turret("Fire4").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Fire4").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Fire4").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Fire4").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Fire4").fireRate);
		cost_ = float.Parse(Find_Turret("Fire4").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Fire4").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Fire4").Sell);
		BuyInfoFire ();


	}
	/// <summary>
	/// No BuyInfo call and no slow time, so after a Crystal call critChance_, critDamage_,
	/// stunChance_ and slowTime_ still hold the previous turret's numbers.
	/// </summary>
	public void PassCrystal1 ()
	{
		range_ = float.Parse(Find_Turret("Crystal1").range);
		bulletDamage_ = float.Parse(Find_Turret("Crystal1").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Crystal1").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Crystal1").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Crystal1").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Crystal1").fireRate);
		cost_ = float.Parse(Find_Turret("Crystal1").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Crystal1").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Crystal1").Sell);
	}
	public void PassCrystal2 ()
	{
		range_ = float.Parse(Find_Turret("Crystal2").range);
		bulletDamage_ = float.Parse(Find_Turret("Crystal2").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Crystal2").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Crystal2").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Crystal2").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Crystal2").fireRate);
		cost_ = float.Parse(Find_Turret("Crystal2").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Crystal2").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Crystal2").Sell);
	}
	public void PassCrystal3 ()
	{
		range_ = float.Parse(Find_Turret("Crystal3").range);
		bulletDamage_ = float.Parse(Find_Turret("Crystal3").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Crystal3").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Crystal3").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Crystal3").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Crystal3").fireRate);
		cost_ = float.Parse(Find_Turret("Crystal3").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Crystal3").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Crystal3").Sell);
	}
	public void PassCrystal4 ()
	{
		range_ = float.Parse(Find_Turret("Crystal4").range);
		bulletDamage_ = float.Parse(Find_Turret("Crystal4").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Crystal4").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Crystal4").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Crystal4").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Crystal4").fireRate);
		cost_ = float.Parse(Find_Turret("Crystal4").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Crystal4").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Crystal4").Sell);
	}
	/// <summary>
	/// Time turrets parse slowTime_ from their own row at each level, as the last step.
	/// </summary>
	public void PassTime1 ()
	{
		range_ = float.Parse(Find_Turret("Time1").range);
		bulletDamage_ = float.Parse(Find_Turret("Time1").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Time1").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Time1").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Time1").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Time1").fireRate);
		cost_ = float.Parse(Find_Turret("Time1").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Time1").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Time1").Sell);
		slowTime_ = float.Parse(Find_Turret("Time1").CritChanceSlowTime);
	}
	/// <summary>
	/// Time2's slow time comes from the Time2 row, unlike the Oil and Stun levels, which all use
	/// level 1.
	/// </summary>
	public void PassTime2 ()
	{
		range_ = float.Parse(Find_Turret("Time2").range);
		bulletDamage_ = float.Parse(Find_Turret("Time2").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Time2").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Time2").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Time2").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Time2").fireRate);
		cost_ = float.Parse(Find_Turret("Time2").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Time2").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Time2").Sell);
		slowTime_ = float.Parse(Find_Turret("Time2").CritChanceSlowTime);
	}
	public void PassTime3 ()
	{
		range_ = float.Parse(Find_Turret("Time3").range);
		bulletDamage_ = float.Parse(Find_Turret("Time3").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Time3").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Time3").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Time3").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Time3").fireRate);
		cost_ = float.Parse(Find_Turret("Time3").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Time3").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Time3").Sell);
		slowTime_ = float.Parse(Find_Turret("Time3").CritChanceSlowTime);
	}
	public void PassTime4 ()
	{
		range_ = float.Parse(Find_Turret("Time4").range);
		bulletDamage_ = float.Parse(Find_Turret("Time4").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Time4").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Time4").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Time4").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Time4").fireRate);
		cost_ = float.Parse(Find_Turret("Time4").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Time4").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Time4").Sell);
		slowTime_ = float.Parse(Find_Turret("Time4").CritChanceSlowTime);
	}
	/// <summary>
	/// Oil1 parses its slow time as a float from the shared column of its own row.
	/// </summary>
	public void PassOil1 ()
	{
		range_ = float.Parse(Find_Turret("Oil1").range);
		bulletDamage_ = float.Parse(Find_Turret("Oil1").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Oil1").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Oil1").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Oil1").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Oil1").fireRate);
		cost_ = float.Parse(Find_Turret("Oil1").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Oil1").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Oil1").Sell);
		slowTime_ = float.Parse(Find_Turret("Oil1").CritChanceSlowTime);
	}
	public void PassOil2 ()
	{
		range_ = float.Parse(Find_Turret("Oil2").range);
		bulletDamage_ = float.Parse(Find_Turret("Oil2").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Oil2").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Oil2").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Oil2").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Oil2").fireRate);
		cost_ = float.Parse(Find_Turret("Oil2").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Oil2").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Oil2").Sell);
		// Takes slowTime_ from the Oil1 row, so Oil2 to Oil4 share level 1's slow time while their
		// other stats come from their own rows.
		slowTime_ = float.Parse(Find_Turret("Oil1").CritChanceSlowTime);
	}
	public void PassOil3 ()
	{
		range_ = float.Parse(Find_Turret("Oil3").range);
		bulletDamage_ = float.Parse(Find_Turret("Oil3").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Oil3").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Oil3").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Oil3").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Oil3").fireRate);
		cost_ = float.Parse(Find_Turret("Oil3").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Oil3").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Oil3").Sell);
		slowTime_ = float.Parse(Find_Turret("Oil1").CritChanceSlowTime);
	}
	public void PassOil4 ()
	{
		range_ = float.Parse(Find_Turret("Oil4").range);
		bulletDamage_ = float.Parse(Find_Turret("Oil4").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Oil4").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Oil4").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Oil4").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Oil4").fireRate);
		cost_ = float.Parse(Find_Turret("Oil4").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Oil4").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Oil4").Sell);
		slowTime_ = float.Parse(Find_Turret("Oil1").CritChanceSlowTime);
	}
	/// <summary>
	/// Same layout as the Oil methods. This one also writes the parsed damage to the Unity console
	/// on every call.
	/// </summary>
	public void PassStun1 ()
	{
		range_ = float.Parse(Find_Turret("Stun1").range);
		bulletDamage_ = float.Parse(Find_Turret("Stun1").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Stun1").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Stun1").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Stun1").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Stun1").fireRate);
		cost_ = float.Parse(Find_Turret("Stun1").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Stun1").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Stun1").Sell);
		slowTime_ = float.Parse(Find_Turret("Stun1").CritChanceSlowTime);
		Debug.Log ("damage" + bulletDamage_);
	}
	public void PassStun2 ()
	{
		range_ = float.Parse(Find_Turret("Stun2").range);
		bulletDamage_ = float.Parse(Find_Turret("Stun2").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Stun2").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Stun2").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Stun2").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Stun2").fireRate);
		cost_ = float.Parse(Find_Turret("Stun2").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Stun2").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Stun2").Sell);
		// As with Oil, Stun2 to Stun4 read slowTime_ from the Stun1 row.
		slowTime_ = float.Parse(Find_Turret("Stun1").CritChanceSlowTime);
	}
	public void PassStun3 ()
	{
		range_ = float.Parse(Find_Turret("Stun3").range);
		bulletDamage_ = float.Parse(Find_Turret("Stun3").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Stun3").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Stun3").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Stun3").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Stun3").fireRate);
		cost_ = float.Parse(Find_Turret("Stun3").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Stun3").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Stun3").Sell);
		slowTime_ = float.Parse(Find_Turret("Stun1").CritChanceSlowTime);
	}
	public void PassStun4 ()
	{
		range_ = float.Parse(Find_Turret("Stun4").range);
		bulletDamage_ = float.Parse(Find_Turret("Stun4").bulletdamage);
		bulletSpeed_ = float.Parse(Find_Turret("Stun4").bulletSpeed);
		bulletSlow_ = float.Parse(Find_Turret("Stun4").bulletSlow);
		bulletExPloseRange_ = float.Parse(Find_Turret("Stun4").bulletExploseRange);
		fireRate_ = float.Parse(Find_Turret("Stun4").fireRate);
		cost_ = float.Parse(Find_Turret("Stun4").Cost);
		upgradeCost_ = float.Parse(Find_Turret("Stun4").UpgradeCost);
		sell_ = float.Parse(Find_Turret("Stun4").Sell);
		slowTime_ = float.Parse(Find_Turret("Stun1").CritChanceSlowTime);
	}
	// -----------------------------------
	// STEP 3 - Get the Row list object
	// -----------------------------------


	public bool IsLoaded() {
		// Callers can check this before using the lookups. It only reports that a Load has
		// completed, not that a given key exists.
		return isLoaded;
	}

	/// <summary>
	/// Returns the live list rather than a copy, so a caller's changes affect later Find calls, and
	/// the next Load clears it for everyone holding it.
	/// </summary>
	public List<Row> GetRowList() {
		return rowList;
	}

	/// <summary>
	/// Can be called again with new text; the rows are rebuilt from scratch each time.
	/// </summary>
	public void Load(string csv) {
		// Clearing first means repeated loads replace the table instead of appending duplicate
		// keys.
		rowList.Clear ();
		// The result is indexed as [row][column], with row 0 being the header line.
		var list = CsvParser2.Parse (csv);
		// Starts at 1 to skip the header. Text with only a header, or with no lines, yields an
		// empty table and still marks it loaded.
		for (int i = 1; i < list.Length; i++) {
			var row = new Row();
			// Every data row must have at least 13 cells, indexes 0 through 12, or the indexing
			// throws. Extra cells are ignored.
			row.Turret = list [i] [0];
			row.range = list [i] [1];
			row.bulletdamage = list [i] [2];
			row.bulletSpeed = list [i] [3];
			row.bulletSlow = list [i] [4];
			row.bulletExploseRange = list [i] [5];
			row.fireRate = list [i] [6];
			row.StunChance = list [i] [7];
			row.CritChanceSlowTime = list [i] [8];
			row.CritDamage = list [i] [9];
			row.Cost = list [i] [10];
			row.UpgradeCost = list [i] [11];
			row.Sell = list [i] [12];
			rowList.Add (row);
		}
		// Reached only if every row was copied.
		isLoaded = true;
	}

	/// <summary>
	/// Counts data rows only; the header is not included.
	/// </summary>
	public int NumRows() {
		return rowList.Count;
	}


	/// <summary>
	/// Returns null when i is at or past the end. For example, with 40 rows GetAt(40) is null. A
	/// negative i is not checked and throws from the list indexer.
	/// </summary>
	public Row GetAt(int i) {
		if (rowList.Count <= i)
			return null;
		return rowList [i];
	}




	//以下為找spreadsheet上的資料的功能
	public Row Find_Turret(string find) {
		// Case-sensitive exact match on the key. If two rows share a key, the first in file order
		// wins. Returns null when none match.
		return rowList.Find(x => x.Turret == find);
	}
	public  List<Row> FindAll_Turret(string find) {
		// Always returns a new list, which is empty when no row has this key, never null.
		return rowList.FindAll(x => x.Turret == find);
	}
	public Row Find_range(string find) {
		// Compares raw cell text, so "3" does not match a cell written as "3.0" or " 3".
		return rowList.Find(x => x.range == find);
	}
	public  List<Row> FindAll_range(string find) {
		return rowList.FindAll(x => x.range == find);
	}

	/// <summary>
	/// Like the other single-match searches, this returns the first row in file order with equal
	/// text, or null.
	/// </summary>
	public Row Find_bulletdamage(string find) {
		return rowList.Find(x => x.bulletdamage == find);
	}
	public  List<Row> FindAll_bulletdamage(string find) {
		return rowList.FindAll(x => x.bulletdamage == find);
	}
	public Row Find_bulletSpeed(string find) {
		return rowList.Find(x => x.bulletSpeed == find);
	}
	public  List<Row> FindAll_bulletSpeed(string find) {
		return rowList.FindAll(x => x.bulletSpeed == find);
	}
	public Row Find_bulletSlow(string find) {
		return rowList.Find(x => x.bulletSlow == find);
	}
	public  List<Row> FindAll_bulletSlow(string find) {
		return rowList.FindAll(x => x.bulletSlow == find);
	}

	/// <summary>
	/// Matches on the unparsed explosion-range text of each row.
	/// </summary>
	public Row Find_bulletExploseRange(string find) {
		return rowList.Find(x => x.bulletExploseRange == find);
	}
	public  List<Row> FindAll_bulletExploseRange(string find) {
		return rowList.FindAll(x => x.bulletExploseRange == find);
	}
	public Row Find_fireRate(string find) {
		return rowList.Find(x => x.fireRate == find);
	}
	public  List<Row> FindAll_fireRate(string find) {
		return rowList.FindAll(x => x.fireRate == find);
	}
	/// <summary>
	/// Text match on the stun column, which the code elsewhere parses as an integer.
	/// </summary>
	public Row Find_StunChance(string find) {
		return rowList.Find(x => x.StunChance == find);
	}
	public  List<Row> FindAll_StunChance(string find) {
		return rowList.FindAll(x => x.StunChance == find);
	}
	/// <summary>
	/// Searches the shared crit-chance or slow-time column by its raw text, whichever meaning the
	/// row's turret kind gives it.
	/// </summary>
	public Row Find_CritChanceSlowTime(string find) {
		return rowList.Find(x => x.CritChanceSlowTime == find);
	}
	public  List<Row> FindAll_CritChanceSlowTime(string find) {
		return rowList.FindAll(x => x.CritChanceSlowTime == find);
	}
	public Row Find_CritDamage(string find) {
		return rowList.Find(x => x.CritDamage == find);
	}
	public  List<Row> FindAll_CritDamage(string find) {
		return rowList.FindAll(x => x.CritDamage == find);
	}
	/// <summary>
	/// Exact text match on Cost; numeric equality is not checked.
	/// </summary>
	public Row Find_Cost(string find) {
		return rowList.Find(x => x.Cost == find);
	}
	public  List<Row> FindAll_Cost(string find) {
		return rowList.FindAll(x => x.Cost == find);
	}
	public Row Find_UpgradeCost(string find) {
		return rowList.Find(x => x.UpgradeCost == find);
	}
	public  List<Row> FindAll_UpgradeCost(string find) {
		return rowList.FindAll(x => x.UpgradeCost == find);
	}
	/// <summary>
	/// Returns the first row whose sell text equals the argument, or null.
	/// </summary>
	public Row Find_Sell(string find) {
		return rowList.Find(x => x.Sell == find);
	}
	/// <summary>
	/// Collects every row with this sell text in file order; the result is empty when there is no
	/// match.
	/// </summary>
	public  List<Row> FindAll_Sell(string find) {
		return rowList.FindAll(x => x.Sell == find);
	}
}
