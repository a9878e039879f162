/*
 * Loads a table of turret stats from a CSV text asset and hands one turret's values at a time to
 * other scripts through public float fields. Awake reads the asset's text and calls Load, which
 * asks CsvParser2 for a row-by-column grid, skips its first row and stores each later row as a Row
 * of raw strings in rowList. Each Pass method looks up a fixed turret name with Find_Turret and
 * parses the nine stat columns into range_ through sell_, so a caller invokes one Pass method and
 * reads those fields right after. The Find, FindAll and GetAt methods only read rowList.
 */
using System.Collections.Generic;
using UnityEngine;
using System;


public class ReadTurretCsv : MonoBehaviour
{

    /// <summary>
    /// CSV asset assigned in the Inspector; Awake reads its text, so it must be set before this
    /// component wakes or Awake fails.
    /// </summary>
    public TextAsset file;
    GameObject turretCanon1;
    Turret turretScr;
    private List<string> turret;
    /// <summary>
    /// Shared output of the Pass methods: each call overwrites all nine fields with one turret's
    /// parsed stats, so they hold the values of the most recent Pass call that finished, and zero
    /// before any.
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
    /// Set by Load once its loop finishes and never cleared again, even when a later Load empties
    /// rowList first; it stays false if the first Load throws partway.
    /// </summary>
    bool isLoaded;


    /// <summary>
    /// One data line of the CSV, kept as the cell text from the grid; the Pass methods turn the
    /// numeric columns into floats only when called, so a bad number surfaces at lookup time, not
    /// at load.
    /// </summary>
    public class Row
    {

        public string Turret;
        public string range;
        public string bulletdamage;
        public string bulletSpeed;
        public string bulletSlow;
        public string bulletExploseRange;
        public string fireRate;
        public string Cost;
        public string UpgradeCost;
        public string Sell;
    }

    /// <summary>
    /// Rows in file order with the header excluded; Find_Turret returns the first row whose name
    /// matches, so with duplicate names the earlier line wins.
    /// </summary>
    List<Row> rowList = new List<Row>();



    /// <summary>
    /// Loading in Awake fills the table before any Start method in the scene runs, so other
    /// components can call Pass methods from their own Start.
    /// </summary>
    private void Awake()
    {
        string csv = file.text;
        Load(csv);
    }

    private void Start()
    {

    }
    /// <summary>
    /// Copies the Canon1 row into the output fields. Find_Turret does a fresh linear scan for each
    /// of the nine lines; if no row is named exactly Canon1 it returns null and the first line
    /// throws NullReferenceException, leaving every field unchanged. Each cell must be text
    /// float.Parse accepts under the current culture, e.g. "12.5" becomes 12.5f where the decimal
    /// separator is a dot, while an empty cell throws FormatException after earlier fields of this
    /// call are already overwritten.
    /// </summary>
    public void PassCanon1()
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


    }
    /// <summary>
    /// Same steps for the Canon2 row; a name missing from the CSV fails only when this method is
    /// called, not when the file loads.
    /// </summary>
    public void PassCanon2()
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

    }
    public void PassCanon3()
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

    }
    public void PassCanon4()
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
    }

    /// <summary>
    /// Slow rows use the same nine columns; each of the nine cells must hold a number, since an
    /// empty cell makes float.Parse throw.
    /// </summary>
    public void PassSlow1()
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


    }
    public void PassSlow2()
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
        // Logs only after all nine fields are set, so the message appears only when the Slow2
        // lookup and every parse succeeded.
        Debug.Log("slow2 called");
    }
    public void PassSlow3()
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

    }
    public void PassSlow4()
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

    }
    /// <summary>
    /// Names are matched exactly and case-sensitively, so a CSV line reading rocket1 would not be
    /// found here.
    /// </summary>
    public void PassRocket1()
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


    }
    public void PassRocket2()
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

    }
    public void PassRocket3()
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

    }
    public void PassRocket4()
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


    }
    /// <summary>
    /// Calling this replaces whatever the previous Pass call left in the output fields; a reader
    /// that needs two turrets' stats at once must copy the first set before the second call.
    /// </summary>
    public void PassLaser1()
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

    }
    public void PassLaser2()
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


    }
    public void PassLaser3()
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


    }
    public void PassLaser4()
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


    }
    public void PassFire1()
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

    }
    public void PassFire2()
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

    }
    public void PassFire3()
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

    }
    public void PassFire4()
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
    }
    public void PassCrystal1()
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
        Debug.Log(bulletDamage_.ToString());
    }
    public void PassCrystal2()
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
    public void PassCrystal3()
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
    public void PassCrystal4()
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
    /// Reports whether Load has completed at least once; true does not mean any turret rows exist,
    /// since a grid with only a header row leaves rowList empty.
    /// </summary>
    public bool IsLoaded()
    {
        return isLoaded;
    }
    /// <summary>
    /// Returns the rowList field itself, not a copy, so callers see later reloads, and any change
    /// they make alters what the Find methods search.
    /// </summary>
    public List<Row> GetRowList()
    {
        return rowList;
    }

    /// <summary>
    /// Rebuilds the table from CSV text. Row 0 of the grid is skipped as a header, and each later
    /// row must have at least ten cells, mapped by position: name, range, damage, bullet speed,
    /// slow, explosion range, fire rate, cost, upgrade cost, sell; extra cells are ignored. A
    /// shorter row throws IndexOutOfRangeException midway, leaving rowList with only the rows
    /// before it and isLoaded unchanged.
    /// </summary>
    public void Load(string csv)
    {
        // Clearing first makes a second Load replace the table instead of appending duplicate
        // names.
        rowList.Clear();

        // The grid is indexed [row][column].
        string[][] grid = CsvParser2.Parse(csv);
        // Starting at 1 drops the header line; e.g. a grid of 21 rows yields 20 Row entries.
        for (int i = 1; i < grid.Length; i++)
        {

            Row row = new Row();

            row.Turret = grid[i][0];
            row.range = grid[i][1];
            row.bulletdamage = grid[i][2];
            row.bulletSpeed = grid[i][3];
            row.bulletSlow = grid[i][4];
            row.bulletExploseRange = grid[i][5];
            row.fireRate = grid[i][6];
            row.Cost = grid[i][7];
            row.UpgradeCost = grid[i][8];
            row.Sell = grid[i][9];


            rowList.Add(row);
        }
        // Reached only if every row was copied without an index error.
        isLoaded = true;

    }



    /// <summary>
    /// Counts data rows only, since the header was never added.
    /// </summary>
    public int NumRows()
    {
        return rowList.Count;
    }

    /// <summary>
    /// Returns the row at a zero-based position in file order, or null when i is past the end; e.g.
    /// with 20 rows, GetAt(19) is the last row and GetAt(20) is null. A negative i is not caught
    /// here and throws ArgumentOutOfRangeException from the list indexer.
    /// </summary>
    public Row GetAt(int i)
    {
        if (rowList.Count <= i)
        {
            return null;
        }
        return rowList[i];
    }



    /// <summary>
    /// Returns the first row whose name equals find under ordinal, case-sensitive comparison, or
    /// null if none; every Pass method depends on this returning a row.
    /// </summary>
    public Row Find_Turret(string find)
    {
        return rowList.Find(x => x.Turret == find);

    }
    /// <summary>
    /// Like Find_Turret but returns every match as a new list, which is empty rather than null when
    /// nothing matches.
    /// </summary>
    public List<Row> FindAll_Turret(string find)
    {
        return rowList.FindAll(x => x.Turret == find);

    }

    /// <summary>
    /// Column searches compare the raw cell text, not the numeric value, so "5" will not match a
    /// cell holding "5.0".
    /// </summary>
    public Row Find_range(string find)
    {
        return rowList.Find(x => x.range == find);

    }
    public List<Row> FindAll_range(string find)
    {
        return rowList.FindAll(x => x.range == find);

    }

    /// <summary>
    /// First row whose damage cell is exactly find, or null.
    /// </summary>
    public Row Find_bulletdamage(string find)
    {
        return rowList.Find(x => x.bulletdamage == find);

    }
    public List<Row> FindAll_bulletdamage(string find)
    {
        return rowList.FindAll(x => x.bulletdamage == find);

    }

    public Row Find_bulletSpeed(string find)
    {
        return rowList.Find(x => x.bulletSpeed == find);

    }
    public List<Row> FindAll_bulletSpeed(string find)
    {
        return rowList.FindAll(x => x.bulletSpeed == find);

    }

    /// <summary>
    /// Returns only the first row in file order with this slow text; when several rows share a
    /// value, FindAll_bulletSlow returns them all.
    /// </summary>
    public Row Find_bulletSlow(string find)
    {
        return rowList.Find(x => x.bulletSlow == find);

    }
    public List<Row> FindAll_bulletSlow(string find)
    {
        return rowList.FindAll(x => x.bulletSlow == find);

    }

    public Row Find_bulletExploseRange(string find)
    {
        return rowList.Find(x => x.bulletExploseRange == find);

    }
    public List<Row> FindAll_bulletExploseRange(string find)
    {
        return rowList.FindAll(x => x.bulletExploseRange == find);

    }

    public Row Find_fireRate(string find)
    {
        return rowList.Find(x => x.fireRate == find);

    }
    public List<Row> FindAll_fireRate(string find)
    {
        return rowList.FindAll(x => x.fireRate == find);

    }

    /// <summary>
    /// Cost lookups match text, so a caller holding a float cost must format it exactly as the CSV
    /// does before searching.
    /// </summary>
    public Row Find_Cost(string find)
    {
        return rowList.Find(x => x.Cost == find);

    }
    public List<Row> FindAll_Cost(string find)
    {
        return rowList.FindAll(x => x.Cost == find);

    }

    public Row Find_UpgradeCost(string find)
    {
        return rowList.Find(x => x.UpgradeCost == find);

    }
    public List<Row> FindAll_UpgradeCost(string find)
    {
        return rowList.FindAll(x => x.UpgradeCost == find);

    }

    /// <summary>
    /// Text match on the sell column, with null when no row matches.
    /// </summary>
    public Row Find_Sell(string find)
    {
        return rowList.Find(x => x.Sell == find);

    }
    /// <summary>
    /// All rows with this sell text in file order, or an empty list when none match.
    /// </summary>
    public List<Row> FindAll_Sell(string find)
    {
        return rowList.FindAll(x => x.Sell == find);

    }


}
