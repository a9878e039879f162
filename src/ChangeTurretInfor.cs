/*
 * Keeps a turret stats table as a jagged string grid, applies upgrade multipliers, additions or
 * fixed values to its cells, and stores it as comma-separated text. Start loads the grid from a
 * saved TurretInfo3.csv if one exists and otherwise from the assigned TextAsset, so every mutator
 * must run after Start. Each mutator parses a cell with float.Parse, changes it and writes it back
 * as text, so repeated calls compound. Nothing reaches disk until SaveData rebuilds the text row
 * by row and hands it to writeStringToFile, which resolves a per-platform path through
 * pathForDocumentsFile.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class ChangeTurretInfor : MonoBehaviour
{
    /// <summary>
    /// Default stats table, parsed only when no saved file is found.
    /// </summary>
    public TextAsset file;
    GameObject turretCanon1;
    Turret turretScr;
    private List<string> turret;
    public float range_;
    public float bulletDamage_;
    public float bulletSpeed_;
    public float bulletSlow_;
    public float bulletExPloseRange_;
    public float fireRate_;
    public float cost_;
    public float upgradeCost_;
    public float sell_;
    public int stunChance_;
    public int critChance_;//signed integer 32 bits 
    public float critDamage_;
    public float slowTime_;


    /// <summary>
    /// Rows are grouped in blocks of four (1-4, 5-8, up to 33-36) and row 0 is never touched here;
    /// every RangeInscrease method scales column 1 and every DamageInscrease method scales column
    /// 2. An index past the parsed table throws IndexOutOfRangeException, and a non-numeric cell
    /// makes float.Parse throw FormatException.
    /// </summary>
    string[][] grid;


    /// <summary>
    /// Raw text of the saved file, or null when none exists.
    /// </summary>
    string savedTurretCsvStr;
    void Awake(){

    }

    // Use this for initialization
    void Start()
    {
        // The saved copy wins over the TextAsset, so values written by SaveData survive a restart
        // and the TextAsset acts only as the first-run default.
        savedTurretCsvStr = readStringFromFile("TurretInfo3.csv");
        if (savedTurretCsvStr == null)
        {
            grid = CsvParser2.Parse(file.text);
        }
        if (savedTurretCsvStr != null)
        {
            grid = CsvParser2.Parse(savedTurretCsvStr);
        }
    }


    public void SaveData()
    {

        // GetLength(0) on the jagged array is its row count; each row is joined with commas and
        // gets its own line break.
        int gridLength = grid.GetLength(0);
        string delimiter = ",";
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        for (int i = 0; i < gridLength; i++)
        {
            sb.AppendLine(string.Join(delimiter, grid[i]));
        }
        string outStr = sb.ToString();
        // Overwrites the same file Start reads, so the next Start loads these values instead of
        // the defaults.
        writeStringToFile(outStr, "TurretInfo3.csv");
    }
    public void writeStringToFile(string str, string filename)
    {

        string path = pathForDocumentsFile(filename);
        // FileMode.Create creates the file or truncates an existing one, so each save replaces the
        // whole table.
        FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write);

        StreamWriter sw = new StreamWriter(file);

        sw.WriteLine(str);

        sw.Close();
        file.Close();

    }

    /// <summary>
    /// Returns null when the file is missing, which Start takes as the signal to use the default
    /// table.
    /// </summary>
    public string readStringFromFile(string filename)
    {
        string path = pathForDocumentsFile(filename);

        if (File.Exists(path))
        {
            FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(file);
            string str = null;
            str = sr.ReadToEnd();

            sr.Close();
            file.Close();

            return str;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Read and write both go through this, so one file name always maps to the same path on a
    /// given platform.
    /// </summary>
    public string pathForDocumentsFile(string filename)
    {

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iOS, drops the last five characters of dataPath, then everything from the last
            // slash, and places the file in a Documents folder there.
            string path = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
            path = path.Substring(0, path.LastIndexOf('/'));
            return Path.Combine(Path.Combine(path, "Documents"), filename);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            // On Android the file goes in the parent folder of persistentDataPath, not inside it.
            string path = Application.persistentDataPath;
            path = path.Substring(0, path.LastIndexOf('/'));
            return Path.Combine(path, filename);
        }
        else
        {
            // Elsewhere the parent of dataPath is used; e.g. a dataPath of /Game/Assets gives
            // /Game/TurretInfo3.csv.
            string path = Application.dataPath;
            path = path.Substring(0, path.LastIndexOf('/'));

            Debug.Log("path: " + path);
            return Path.Combine(path, filename);

        }

    }
    /// <summary>
    /// Scales column 1 of rows 1 to 4 by the factor; e.g. a cell of 10 with 1.1 becomes 11, and a
    /// second call makes it about 12.1.
    /// </summary>
    public void CanonRangeInscrease(float perInscre_)
    {
        grid[1][1] = (float.Parse(grid[1][1]) * perInscre_).ToString();
        grid[2][1] = (float.Parse(grid[2][1]) * perInscre_).ToString();
        grid[3][1] = (float.Parse(grid[3][1]) * perInscre_).ToString();
        grid[4][1] = (float.Parse(grid[4][1]) * perInscre_).ToString();
        Debug.Log("CanonRange: " + grid[1][1]);
    }
    /// <summary>
    /// Same scaling on column 2 of rows 1 to 4; only row 1 is logged.
    /// </summary>
    public void CanonDamageInscrease(float perInscre_)
    {
        grid[1][2] = (float.Parse(grid[1][2]) * perInscre_).ToString();
        grid[2][2] = (float.Parse(grid[2][2]) * perInscre_).ToString();
        grid[3][2] = (float.Parse(grid[3][2]) * perInscre_).ToString();
        grid[4][2] = (float.Parse(grid[4][2]) * perInscre_).ToString();
        Debug.Log("CanonDamage: " + grid[1][2]);
    }
    /// <summary>
    /// Overwrites columns 8 and 9 of row 1 with the given values rather than scaling them; rows 2
    /// to 4 keep theirs.
    /// </summary>
    public void CanonCritDamage(float critChance,float cirtDamge)
    {
        grid[1][8] = critChance.ToString();
        grid[1][9] = cirtDamge.ToString();
    }
    /// <summary>
    /// Sets column 7 of row 1 directly, replacing whatever was there.
    /// </summary>
    public void CanonStunChance(float stunChance)
    {
        grid[1][7] = stunChance.ToString();
    }
    /// <summary>
    /// Rows 5 to 8 form the next block; their column 1 is scaled.
    /// </summary>
    public void SlowRangeInscrease(float perInscre_)
    {
        grid[5][1] = (float.Parse(grid[5][1]) * perInscre_).ToString();
        grid[6][1] = (float.Parse(grid[6][1]) * perInscre_).ToString();
        grid[7][1] = (float.Parse(grid[7][1]) * perInscre_).ToString();
        grid[8][1] = (float.Parse(grid[8][1]) * perInscre_).ToString();
    }
    public void SlowDamageInscrease(float perInscre_)
    {
        grid[5][2] = (float.Parse(grid[5][2]) * perInscre_).ToString();
        grid[6][2] = (float.Parse(grid[6][2]) * perInscre_).ToString();
        grid[7][2] = (float.Parse(grid[7][2]) * perInscre_).ToString();
        grid[8][2] = (float.Parse(grid[8][2]) * perInscre_).ToString();
    }

    /// <summary>
    /// Only row 5's column 8 is scaled, not the whole block.
    /// </summary>
    public void SlowTimeInscrease(float timePlust)
    {
        grid[5][8] = (float.Parse(grid[5][8]) * timePlust).ToString();
    }
    /// <summary>
    /// Rows 9 to 12, column 1.
    /// </summary>
    public void RocketRangeInscrease(float perInscre_)
    {
        grid[9][1] = (float.Parse(grid[9][1]) * perInscre_).ToString();
        grid[10][1] = (float.Parse(grid[10][1]) * perInscre_).ToString();
        grid[11][1] = (float.Parse(grid[11][1]) * perInscre_).ToString();
        grid[12][1] = (float.Parse(grid[12][1]) * perInscre_).ToString();
    }
    public void RocketDamageInscrease(float perInscre_)
    {
        grid[9][2] = (float.Parse(grid[9][2]) * perInscre_).ToString();
        grid[10][2] = (float.Parse(grid[10][2]) * perInscre_).ToString();
        grid[11][2] = (float.Parse(grid[11][2]) * perInscre_).ToString();
        grid[12][2] = (float.Parse(grid[12][2]) * perInscre_).ToString();
    }
    /// <summary>
    /// Column 5 of rows 9 to 12 is scaled.
    /// </summary>
    public void RocketExploseRange(float perInscre_)
    {
        grid[9][5] = (float.Parse(grid[9][5]) * perInscre_).ToString();
        grid[10][5] = (float.Parse(grid[10][5]) * perInscre_).ToString();
        grid[11][5] = (float.Parse(grid[11][5]) * perInscre_).ToString();
        grid[12][5] = (float.Parse(grid[12][5]) * perInscre_).ToString();
    }
    /// <summary>
    /// Direct overwrite of row 9 columns 8 and 9, as for row 1.
    /// </summary>
    public void RocketCritDamage(float critChance, float cirtDamge)
    {
        grid[9][8] = critChance.ToString();
        grid[9][9] = cirtDamge.ToString();
    }
    /// <summary>
    /// Rows 13 to 16, column 1.
    /// </summary>
    public void LaserRangeInscrease(float perInscre_)
    {
        grid[13][1] = (float.Parse(grid[13][1]) * perInscre_).ToString();
        grid[14][1] = (float.Parse(grid[14][1]) * perInscre_).ToString();
        grid[15][1] = (float.Parse(grid[15][1]) * perInscre_).ToString();
        grid[16][1] = (float.Parse(grid[16][1]) * perInscre_).ToString();
    }
    public void LaserDamageInscrease(float perInscre_)
    {
        grid[13][2] = (float.Parse(grid[13][2]) * perInscre_).ToString();
        grid[14][2] = (float.Parse(grid[14][2]) * perInscre_).ToString();
        grid[15][2] = (float.Parse(grid[15][2]) * perInscre_).ToString();
        grid[16][2] = (float.Parse(grid[16][2]) * perInscre_).ToString();
    }
    /// <summary>
    /// Writes the crit chance into row 13 column 8, and column 9 gets the fixed value 4000.
    /// </summary>
    public void Laser1Hit(float critChance, float cirtDamge)
    {
        grid[13][8] = critChance.ToString();
        grid[13][9] = 4000.ToString();//1 hit kill
    }
    /// <summary>
    /// Rows 17 to 20, column 2; this block has no range method here.
    /// </summary>
    public void FireDamageInscrease(float perInscre_)
    {
        grid[17][2] = (float.Parse(grid[17][2]) * perInscre_).ToString();
        grid[18][2] = (float.Parse(grid[18][2]) * perInscre_).ToString();
        grid[19][2] = (float.Parse(grid[19][2]) * perInscre_).ToString();
        grid[20][2] = (float.Parse(grid[20][2]) * perInscre_).ToString();
    }
    public void FireCrit(float critChance, float cirtDamge)
    {
        grid[17][8] = critChance.ToString();
        grid[17][9] = cirtDamge.ToString();
    }
    /// <summary>
    /// Scales row 17 columns 10 and 11 plus column 11 of rows 18 and 19, leaving row 20 as is; with
    /// 0.9 a cost of 100 becomes 90.
    /// </summary>
    public void FireCostReduce(float perFireCost_)
    {
        grid[17][10] = (float.Parse(grid[17][10]) * perFireCost_).ToString();
        grid[17][11] = (float.Parse(grid[17][11]) * perFireCost_).ToString();
        grid[18][11] = (float.Parse(grid[18][11]) * perFireCost_).ToString();
        grid[19][11] = (float.Parse(grid[19][11]) * perFireCost_).ToString();
    }
    /// <summary>
    /// Unlike most mutators this adds rather than multiplies: column 2 of rows 21 to 24 rises by
    /// the amount, e.g. 5 plus 2 gives 7, and a negative amount lowers it.
    /// </summary>
    public void CrystalInscrease(float crystalPlus)
    {
        grid[21][2] = (float.Parse(grid[21][2]) + crystalPlus).ToString();
        grid[22][2] = (float.Parse(grid[22][2]) + crystalPlus).ToString();
        grid[23][2] = (float.Parse(grid[23][2]) + crystalPlus).ToString();
        grid[24][2] = (float.Parse(grid[24][2]) + crystalPlus).ToString();
        Debug.Log("gia tri cua crystal: " + grid[21][2]);
    }
    /// <summary>
    /// Multiplies column 6 of rows 21 to 24, so a factor below 1 shrinks the value.
    /// </summary>
    public void CrystalCountDown(float crystalPlus)
    {
        grid[21][6] = (float.Parse(grid[21][6]) * crystalPlus).ToString();
        grid[22][6] = (float.Parse(grid[22][6]) * crystalPlus).ToString();
        grid[23][6] = (float.Parse(grid[23][6]) * crystalPlus).ToString();
        grid[24][6] = (float.Parse(grid[24][6]) * crystalPlus).ToString();
        Debug.Log("CrystalCountDownIndex: "+grid[21][6]);
    }


    /// <summary>
    /// Rows 25 to 28, column 1.
    /// </summary>
    public void TimeRangeInscrease(float perInscre_)
    {
        grid[25][1] = (float.Parse(grid[25][1]) * perInscre_).ToString();
        grid[26][1] = (float.Parse(grid[26][1]) * perInscre_).ToString();
        grid[27][1] = (float.Parse(grid[27][1]) * perInscre_).ToString();
        grid[28][1] = (float.Parse(grid[28][1]) * perInscre_).ToString();
    }

    /// <summary>
    /// Column 4 of rows 25 to 28.
    /// </summary>
    public void TimeSlowInscrease(float perInscre_)
    {
        grid[25][4] = (float.Parse(grid[25][4]) * perInscre_).ToString();
        grid[26][4] = (float.Parse(grid[26][4]) * perInscre_).ToString();
        grid[27][4] = (float.Parse(grid[27][4]) * perInscre_).ToString();
        grid[28][4] = (float.Parse(grid[28][4]) * perInscre_).ToString();
    }
    /// <summary>
    /// Only row 25's column 8 is scaled.
    /// </summary>
    public void TimeSlowDurationInscrease(float perInscre_)//time1
    {
        grid[25][8] = (float.Parse(grid[25][8]) * perInscre_).ToString();
    }

    /// <summary>
    /// Rows 29 to 32, column 2.
    /// </summary>
    public void OilDamageInscrease(float perInscre_)
    {
        grid[29][2] = (float.Parse(grid[29][2]) * perInscre_).ToString();
        grid[30][2] = (float.Parse(grid[30][2]) * perInscre_).ToString();
        grid[31][2] = (float.Parse(grid[31][2]) * perInscre_).ToString();
        grid[32][2] = (float.Parse(grid[32][2]) * perInscre_).ToString();
    }
    /// <summary>
    /// Column 6 of rows 29 to 32.
    /// </summary>
    public void OilFireRateInscrease(float perInscre_)
    {
        grid[29][6] = (float.Parse(grid[29][6]) * perInscre_).ToString();
        grid[30][6] = (float.Parse(grid[30][6]) * perInscre_).ToString();
        grid[31][6] = (float.Parse(grid[31][6]) * perInscre_).ToString();
        grid[32][6] = (float.Parse(grid[32][6]) * perInscre_).ToString();
    }
    /// <summary>
    /// Adds to row 29 column 8 only; e.g. 3 plus 1.5 gives 4.5.
    /// </summary>
    public void OilTimeInscrease(float timePlust)
    {
        grid[29][8] = (float.Parse(grid[29][8]) + timePlust).ToString();
    }
    /// <summary>
    /// Rows 33 to 36, column 1.
    /// </summary>
    public void StunRangeInscrease(float perInscre_)
    {
        grid[33][1] = (float.Parse(grid[33][1]) *perInscre_).ToString();
        grid[34][1] = (float.Parse(grid[34][1]) * perInscre_).ToString();
        grid[35][1] = (float.Parse(grid[35][1]) * perInscre_).ToString();
        grid[36][1] = (float.Parse(grid[36][1]) * perInscre_).ToString();
    }
    /// <summary>
    /// Column 6 of rows 33 to 36.
    /// </summary>
    public void StunFireRateInscrease(float perInscre_)
    {
        grid[33][6] = (float.Parse(grid[33][6]) * perInscre_).ToString();
        grid[34][6] = (float.Parse(grid[34][6]) * perInscre_).ToString();
        grid[35][6] = (float.Parse(grid[35][6]) * perInscre_).ToString();
        grid[36][6] = (float.Parse(grid[36][6]) * perInscre_).ToString();
    }
    /// <summary>
    /// Only row 33's column 8 is scaled.
    /// </summary>
    public void StunSlowDurationInscrease(float perInscre_)
    {
        grid[33][8] = (float.Parse(grid[33][8]) * perInscre_).ToString();
    }
}
