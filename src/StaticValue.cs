using System;
using System.Text;
using System.IO;
using System.Collections;
using UnityEngine;

public class StaticValue : MonoBehaviour {

	public static int nextMap, curMap, worldUnlock,curWorld;
	public static int intProductCompare = -1;

	private GameObject turretCanon1;
	private Turret turretScr;
	public TextAsset  file;

	public static string SpawnerGoogleStr, CreepFromGoogleStr, TurretGoogleStr;
	public static int creepsPosInArray;

	private string[][] grid;
	private string savedTurretCsvStr;
	private System.Collections.Generic.List<string> turret ;
	public float range_; //range
	public float bulletDamage_; //damage
	public float bulletSpeed_;
	public float bulletSlow_;
	public float bulletExPloseRange_;
	public float fireRate_;
	public float cost_;
	public float upgradeCost_; // cost upgrade
	public float sell_;
	public int stunChance_;
	public int critChance_;
	public float critDamage_;
	public float slowTime_;

	void Awake(){
		// The CSV tables hold numbers with a decimal point in comma-separated cells, so every
		// script reads and writes numbers the same way whatever the device's locale.
		System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
		if (PlayerPrefs.GetInt ("index")==0) {
						PlayerPrefs.SetInt ("Gold", 100);
						PlayerPrefs.SetInt ("TurretTimeUnlInt", 0);
						PlayerPrefs.SetInt ("TurretOilUnlInt", 0);
						PlayerPrefs.SetInt ("TurretStunUnlInt", 0);
						int[] startInMap1 = new int[20];
			for (int i=0; i<(startInMap1.Length); i++) {
				startInMap1[i]=0;
			}
			PlayerPrefsX.SetIntArray("startInMap1", startInMap1);
						PlayerPrefs.SetInt ("index", 1);
						
						PlayerPrefs.SetInt ("CrystalBtnGold", 10);
			PlayerPrefs.SetInt ("CrystalCoolGold", 10);
			
			PlayerPrefs.SetInt ("CanonDamaGold", 5);
			PlayerPrefs.SetInt ("CanonRangeGold", 10);
			PlayerPrefs.SetInt ("CanonCritGold", 8);
			PlayerPrefs.SetInt ("CanonStunGold", 5);
			
			PlayerPrefs.SetInt ("SlowDamaGold", 5);
			PlayerPrefs.SetInt ("SlowRangeGold", 10);
			PlayerPrefs.SetInt ("SlowDurationGold", 10);
			
			
			PlayerPrefs.SetInt ("RocketDamaGold", 15);
			PlayerPrefs.SetInt ("RocketRangeGold", 15);
			PlayerPrefs.SetInt ("RocketExrangeGold", 15);
			PlayerPrefs.SetInt ("RocketDoubleGold", 15);
			
			PlayerPrefs.SetInt ("FireDamaGold", 10);
			PlayerPrefs.SetInt ("FireCritGold", 10);
			
			PlayerPrefs.SetInt ("LaserDamaaGold", 10);
			PlayerPrefs.SetInt ("LaserRangeGold", 10);
			PlayerPrefs.SetInt ("Laser1HitGold", 5);
			
			PlayerPrefs.SetInt ("TimeRangeGold", 10);
			PlayerPrefs.SetInt ("TimeSlowGold", 10);
			PlayerPrefs.SetInt ("TimeDurationGold", 10);
			
			PlayerPrefs.SetInt ("OilDmagaeGold", 20);
			PlayerPrefs.SetInt ("OilFireRateGold", 20);
			PlayerPrefs.SetInt ("OilDurationGold", 20);
			
			PlayerPrefs.SetInt ("StunRangeGold", 20);
			PlayerPrefs.SetInt ("StunFirerateGold", 20);
			PlayerPrefs.SetInt ("StunDruationGold", 20);
						PlayerPrefs.SetInt("MusicCheckInt",0);
						PlayerPrefs.SetInt("SoundCheckInt",0);

				}
		if (PlayerPrefs.GetString ("version") != Application.version) {
			PlayerPrefs.SetString ("version",Application.version);
			if (PlayerPrefs.GetInt ("RocketDamageIndex")==0) {
				PlayerPrefs.SetInt ("RocketDamaGold", 15);
			}
			if (PlayerPrefs.GetInt ("RocketDamageIndex")==1) {
				PlayerPrefs.SetInt ("RocketDamaGold", 20);
			}
			if (PlayerPrefs.GetInt ("RocketDamageIndex")==2) {
				PlayerPrefs.SetInt ("RocketDamaGold", 30);
			}
			if (PlayerPrefs.GetInt ("RocketDamageIndex")==3) {
				PlayerPrefs.SetInt ("RocketDamaGold", 50);
			}
			if (PlayerPrefs.GetInt ("RocketRangeIndex")==0) {
				PlayerPrefs.SetInt ("RocketRangeGold", 15);
			}
			if (PlayerPrefs.GetInt ("RocketRangeIndex")==1) {
				PlayerPrefs.SetInt ("RocketRangeGold", 20);
			}
			if (PlayerPrefs.GetInt ("RocketRangeIndex")==2) {
				PlayerPrefs.SetInt ("RocketRangeGold", 30);
			}
			if (PlayerPrefs.GetInt ("RocketRangeIndex")==3) {
				PlayerPrefs.SetInt ("RocketRangeGold", 50);
			}

			if (PlayerPrefs.GetInt ("RocketExploseIndex")==0) {
				PlayerPrefs.SetInt ("RocketExrangeGold", 15);
			}
			if (PlayerPrefs.GetInt ("RocketExploseIndex")==1) {
				PlayerPrefs.SetInt ("RocketExrangeGold", 20);
			}
			if (PlayerPrefs.GetInt ("RocketExploseIndex")==2) {
				PlayerPrefs.SetInt ("RocketExrangeGold", 30);
			}
			if (PlayerPrefs.GetInt ("RocketExploseIndex")==3) {
				PlayerPrefs.SetInt ("RocketExrangeGold", 50);
			}

			if (PlayerPrefs.GetInt ("RocketCritIndex")==0) {
				PlayerPrefs.SetInt ("RocketDoubleGold", 15);
			}
			if (PlayerPrefs.GetInt ("RocketCritIndex")==1) {
				PlayerPrefs.SetInt ("RocketDoubleGold", 20);
			}
			if (PlayerPrefs.GetInt ("RocketCritIndex")==2) {
				PlayerPrefs.SetInt ("RocketDoubleGold", 30);
			}
			if (PlayerPrefs.GetInt ("RocketCritIndex")==3) {
				PlayerPrefs.SetInt ("RocketDoubleGold", 50);
			}
			savedTurretCsvStr = readStringFromFile ("TurretInfo3.csv");
			// The saved rocket damage is cut once, not again at every later version.
			if (savedTurretCsvStr == null || PlayerPrefs.GetInt ("RocketDamageCut") == 1) {
				return;
			}
			if (savedTurretCsvStr != null) {
				grid = CsvParser2.Parse (savedTurretCsvStr);
			}
			
			RocketDamageInscrease(0.9f);
			PlayerPrefs.SetInt ("RocketDamageCut", 1);
			SaveData ();

		}
		
	}
	void  OnEnable (){
		nextMap = 19;	
		nextMap = PlayerPrefs.GetInt("nextmap");
		
		creepsPosInArray = PlayerPrefs.GetInt("creepPosInArr");
	}
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(GetSpawnCsvFromGoogle());
		StartCoroutine(GetCreepCsvFromGoogle());
		StartCoroutine(GetTurretsvFromGoogle());
		
		int[] startInMap1 = PlayerPrefsX.GetIntArray("startInMap1");
	}
	
/// <summary>
/// Get File Spawn from local
/// </summary>
/// <returns>The spawn csv from google.</returns>
	/// 
	IEnumerator GetSpawnCsvFromGoogle()
	{
		yield return new WaitForSeconds(1); // <= do not work without it
		WWW www1 = new WWW("file://" + pathForDocumentsFile("SpawnerCsv3.csv"));
		yield return www1;
		if(www1.error == null)
		{
			SpawnerGoogleStr = www1.text;
		}
	}
	
	/// <summary>
	/// get CreepsCsv from local
	/// </summary>
	/// <returns>The creep csv from google.</returns>
	IEnumerator GetCreepCsvFromGoogle()
	{
		yield return new WaitForSeconds(1); // <= do not work without it
		WWW www2 = new WWW("file://" + pathForDocumentsFile("Creeps.csv"));
		yield return www2;
		if(www2.error == null)
		{
			CreepFromGoogleStr = www2.text;
		}
	}
	
	
	IEnumerator GetTurretsvFromGoogle()
	{
		yield return new WaitForSeconds(1); // <= do not work without it
		WWW www1 = new WWW("file://" + pathForDocumentsFile("TurretInfo3.csv"));
		yield return www1;
		if(www1.error == null)
		{
			TurretGoogleStr = www1.text;
		}
	}
	
	
	
	public void SaveData ()
	{
		int rowCount = grid.GetLength (0);
		string delimiter = ",";
		StringBuilder sb = new StringBuilder ();
		
		for (int y = 0; y < rowCount; y++) {
			sb.AppendLine (string.Join (delimiter, grid [y]));					
		}//for(y<rowCount)
		
		string contents = sb.ToString ();
		writeStringToFile (contents,"TurretInfo3.csv");
		
		
	}//end of saveData
	
	// Write a string to the given file.
	public void writeStringToFile(string str, string filename)
	{
		#if !UNITY_WEBPLAYER
		string path = pathForDocumentsFile(filename);
		FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write);
		
		StreamWriter sw = new StreamWriter(file);
		sw.WriteLine(str);
		sw.Close();
		file.Close();
		
		#endif
	}
	
	// Load a string from the given file.
	public string readStringFromFile(string filename)
	{
		#if !UNITY_WEBPLAYER
		string path = pathForDocumentsFile(filename);
		if (File.Exists(path))
			{
			
			FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
			
			StreamReader sr = new StreamReader(file);
			string tmp = null;
			tmp = sr.ReadToEnd();
			
			sr.Close();
			file.Close();
			
			
			return tmp;
			}
		
		return null;
		
		#else
		return null;
		#endif
	}
	
	
	// Get the full path to the file in the document directory.
	public string pathForDocumentsFile(string filename)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			string path = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
			path = path.Substring(0, path.LastIndexOf('/'));
			return Path.Combine(Path.Combine(path, "Documents"), filename);
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			string path = Application.persistentDataPath;
			path = path.Substring(0, path.LastIndexOf('/'));
			return Path.Combine(path, filename);
		}
		else
		{
			string path = Application.dataPath;
			path = path.Substring(0, path.LastIndexOf('/'));
			Debug.Log("path: "+path);
			return Path.Combine(path, filename);
		}
	}
	
	public void CanonRangeInscrease(float perInscre_)
	{
		grid[1][1] = (float.Parse(grid[1][1])*perInscre_).ToString();
		grid[2][1] = (float.Parse(grid[2][1])*perInscre_).ToString();
		grid[3][1] = (float.Parse(grid[3][1])*perInscre_).ToString();
		grid[4][1] = (float.Parse(grid[4][1])*perInscre_).ToString();
		Debug.Log("CanonRange: "+grid[1][1]);
	}//CanonRangeInscrease
	
	public void CanonDamageInscrease(float perInscre_)
	{
		grid[1][2] = (float.Parse(grid[1][2])*perInscre_).ToString();
		grid[2][2] = (float.Parse(grid[2][2])*perInscre_).ToString();
		grid[3][2] = (float.Parse(grid[3][2])*perInscre_).ToString();
		grid[4][2] = (float.Parse(grid[4][2])*perInscre_).ToString();
		Debug.Log("CanonDamage: "+grid[1][2]);
	}//CanonDamageInscrease
	
	public void CanonCritDamage(float critChance, float cirtDamge)
	{
		grid [1] [8] = critChance.ToString ();//critChance
		grid [1] [9] = cirtDamge.ToString ();//critDamage
		
	}//CanonCritDamage
	
	public void CanonStunChance(float stunChance)
	{
		grid [1] [7] = stunChance.ToString ();
		
	}//CanonStunChance
	
	
	
	public void SlowRangeInscrease(float perInscre_)
	{
		grid[5][1] = (float.Parse(grid[5][1])*perInscre_).ToString();
		grid[6][1] = (float.Parse(grid[6][1])*perInscre_).ToString();
		grid[7][1] = (float.Parse(grid[7][1])*perInscre_).ToString();
		grid[8][1] = (float.Parse(grid[8][1])*perInscre_).ToString();
	}//SlowRangeInscrease
	public void SlowDamageInscrease(float perInscre_)
	{
		grid[5][2] = (float.Parse(grid[5][2])*perInscre_).ToString();
		grid[6][2] = (float.Parse(grid[6][2])*perInscre_).ToString();
		grid[7][2] = (float.Parse(grid[7][2])*perInscre_).ToString();
		grid[8][2] = (float.Parse(grid[8][2])*perInscre_).ToString();
	}//SlowDamageInscrease
	public void SlowTimeInscrease(float timePlust)
	{
		grid[5][8] = (float.Parse(grid[5][8])*timePlust).ToString();
	}
	
	
	public void RocketRangeInscrease(float perInscre_)
	{
		grid[9][1] = (float.Parse(grid[9][1])*perInscre_).ToString();
		grid[10][1] = (float.Parse(grid[10][1])*perInscre_).ToString();
		grid[11][1] = (float.Parse(grid[11][1])*perInscre_).ToString();
		grid[12][1] = (float.Parse(grid[12][1])*perInscre_).ToString();
	}//RocketRangeInscrease
	public void RocketDamageInscrease(float perInscre_)
	{
		grid[9][2] = (float.Parse(grid[9][2])*perInscre_).ToString();
		grid[10][2] = (float.Parse(grid[10][2])*perInscre_).ToString();
		grid[11][2] = (float.Parse(grid[11][2])*perInscre_).ToString();
		grid[12][2] = (float.Parse(grid[12][2])*perInscre_).ToString();
	}//RocketDamageInscrease
	public void RocketExploseRange(float perInscre_)
	{
		grid [9] [5] = (float.Parse (grid [9] [5]) * perInscre_).ToString ();
		grid [10] [5] = (float.Parse (grid [10] [5]) * perInscre_).ToString ();
		grid [11] [5] = (float.Parse (grid [11] [5]) * perInscre_).ToString ();
		grid [12] [5] = (float.Parse (grid [12] [5]) * perInscre_).ToString ();
		
	}//RocketExploseRange
	
	public void RocketCritDamage(float critChance, float cirtDamge)
	{
		grid [9] [8] = critChance.ToString ();//critChance
		grid [9] [9] = cirtDamge.ToString ();//critDamage
		}//RocketCritDamage
	
	
	public void LaserRangeInscrease(float perInscre_)
	{
		grid[13][1] = (float.Parse(grid[13][1])*perInscre_).ToString();
		grid[14][1] = (float.Parse(grid[14][1])*perInscre_).ToString();
		grid[15][1] = (float.Parse(grid[15][1])*perInscre_).ToString();
		grid[16][1] = (float.Parse(grid[16][1])*perInscre_).ToString();
	}//LaserRangeInscrease
	
	public void LaserDamageInscrease(float perInscre_)
	{
		grid[13][2] = (float.Parse(grid[13][2])*perInscre_).ToString();
		grid[14][2] = (float.Parse(grid[14][2])*perInscre_).ToString();
		grid[15][2] = (float.Parse(grid[15][2])*perInscre_).ToString();
		grid[16][2] = (float.Parse(grid[16][2])*perInscre_).ToString();
	}//LaserDamageInscrease
	
	public void Laser1Hit(float critChance, float cirtDamge)
	{
		grid [13] [8] = critChance.ToString ();//critChance
		grid [13] [9] = 4000.ToString ();//critDamage
		}//Laser1Hit
	
	public void FireDamageInscrease(float perInscre_)
	{
		grid[17][2] = (float.Parse(grid[17][2])*perInscre_).ToString();
		grid[18][2] = (float.Parse(grid[18][2])*perInscre_).ToString();
		grid[19][2] = (float.Parse(grid[19][2])*perInscre_).ToString();
		grid[20][2] = (float.Parse(grid[20][2])*perInscre_).ToString();
	}//FireDamageInscrease
	
	public void FireCrit(float critChance, float cirtDamge)
	{
		grid [17] [8] = critChance.ToString ();//critChance
		grid [17] [9] = cirtDamge.ToString ();//critDamage
		
	}//FireCrit
	
	public void FireCostReduce(float perFireCost_)
	{
		grid[17][10] = (float.Parse(grid[17][10])*perFireCost_).ToString();
		grid[17][11] = (float.Parse(grid[17][11])*perFireCost_).ToString();
		grid[18][11] = (float.Parse(grid[18][11])*perFireCost_).ToString();
		grid[19][11] = (float.Parse(grid[19][11])*perFireCost_).ToString();
	}//FireCostReduce
	
	public void  CrystalInscrease(float crystalPlus)
	{
		grid[21][2] = (float.Parse(grid[21][2])+crystalPlus).ToString();
		grid[22][2] = (float.Parse(grid[22][2])+crystalPlus).ToString();
		grid[23][2] = (float.Parse(grid[23][2])+crystalPlus).ToString();
		grid[24][2] = (float.Parse(grid[24][2])+crystalPlus).ToString();
		Debug.Log("gia tri cua crystal: "+grid[21][2]);
	}//CrystalInscrease
	
	public void CrystalCountDown(float crystalPlus)
	{
		grid[21][6] = (float.Parse(grid[21][6])*crystalPlus).ToString();
		grid[22][6] = (float.Parse(grid[22][6])*crystalPlus).ToString();
		grid[23][6] = (float.Parse(grid[23][6])*crystalPlus).ToString();
		grid[24][6] = (float.Parse(grid[24][6])*crystalPlus).ToString();
		Debug.Log("CrystalCountDownIndex: "+grid[21][6]);
	}//CrystalCountDown
	
	
	public void TimeRangeInscrease(float perInscre_)
	{
		grid[25][1] = (float.Parse(grid[25][1])*perInscre_).ToString();
		grid[26][1] = (float.Parse(grid[26][1])*perInscre_).ToString();
		grid[27][1] = (float.Parse(grid[27][1])*perInscre_).ToString();
		grid[28][1] = (float.Parse(grid[28][1])*perInscre_).ToString();
	}//TimeRangeInscrease
	
	public void TimeSlowInscrease(float perInscre_)
	{
		grid[25][4] = (float.Parse(grid[25][4])*perInscre_).ToString();
		grid[26][4] = (float.Parse(grid[26][4])*perInscre_).ToString();
		grid[27][4] = (float.Parse(grid[27][4])*perInscre_).ToString();
		grid[28][4] = (float.Parse(grid[28][4])*perInscre_).ToString();
	}//TimeSlowInscrease
	
	public void TimeSlowDurationInscrease(float perInscre_)
	{
		grid[25][8] = (float.Parse(grid[25][8])*perInscre_).ToString();
	}
	
	public void OilDamageInscrease(float perInscre_)
	{
		grid[29][2] = (float.Parse(grid[29][2])*perInscre_).ToString();
		grid[30][2] = (float.Parse(grid[30][2])*perInscre_).ToString();
		grid[31][2] = (float.Parse(grid[31][2])*perInscre_).ToString();
		grid[32][2] = (float.Parse(grid[32][2])*perInscre_).ToString();
	}//OilDamageInscrease
	
	public void OilFireRateInscrease(float perInscre_)
	{
		grid[29][6] = (float.Parse(grid[29][6])*perInscre_).ToString();
		grid[30][6] = (float.Parse(grid[30][6])*perInscre_).ToString();
		grid[31][6] = (float.Parse(grid[31][6])*perInscre_).ToString();
		grid[32][6] = (float.Parse(grid[32][6])*perInscre_).ToString();
	}//OilFireRateInscrease
	
	
	
	public void OilTimeInscrease(float timePlust)
	{
		grid[29][8] = (float.Parse(grid[29][8])+timePlust).ToString();
	}//OilTimeInscrease
	
	public void StunRangeInscrease(float perInscre_)
	{
		grid[33][1] = (float.Parse(grid[33][1])*perInscre_).ToString();
		grid[34][1] = (float.Parse(grid[34][1])*perInscre_).ToString();
		grid[35][1] = (float.Parse(grid[35][1])*perInscre_).ToString();
		grid[36][1] = (float.Parse(grid[36][1])*perInscre_).ToString();
	}//StunRangeInscrease
	
	public void StunFireRateInscrease(float perInscre_)
	{
		grid[33][6] = (float.Parse(grid[33][6])*perInscre_).ToString();
		grid[34][6] = (float.Parse(grid[34][6])*perInscre_).ToString();
		grid[35][6] = (float.Parse(grid[35][6])*perInscre_).ToString();
		grid[36][6] = (float.Parse(grid[36][6])*perInscre_).ToString();
	}//StunFireRateInscrease
	
	public void StunSlowDurationInscrease(float perInscre_)
	{
		grid[33][8] = (float.Parse(grid[33][8])*perInscre_).ToString();
	}//StunSlowDurationInscrease
}//end of script
