/*
 * Loads a three-column creep table from CSV text when the component wakes, then answers lookups
 * against it. Awake picks the text source by apkBool, and Load turns it into Row objects through
 * CsvParser2, dropping the first line as a header. Callers either query rows by exact cell text
 * through the Find methods, or call a PassCreepN method and read creepMaxhealth_ and creepSpeed_
 * straight after. Those two fields are shared by every such call and hold only the latest result.
 * Any lookup made before Awake runs sees an empty list and finds nothing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// CSV reader class for "ReadCreepCsv" sheet.
/// </summary>
public class ReadCreepCsv : MonoBehaviour
{
	/// <summary>
	/// Chooses the data source in Awake: true reads the assigned TextAsset, false reads the string
	/// held in StaticValue.
	/// </summary>
	public bool apkBool;
	
	/// <summary>
	/// Read only when apkBool is true; if it is unassigned then, Awake throws before Load runs and
	/// the table stays empty.
	/// </summary>
	public TextAsset fileCreepCsv;
	
	/// <summary>
	/// Holds the chosen text only between the source choice and the Load call.
	/// </summary>
	string FileCreepCsvStr;
	
	
	
	/// <summary>
	/// Both stay 0 until a PassCreepN call runs, and each call replaces both, so read them before
	/// the next call overwrites them.
	/// </summary>
	public float creepMaxhealth_;
	public float creepSpeed_;

	// This is the list that holds the rows read from the CSV file.
	List<Row> rowList = new List<Row>();

	// Flag indicating whether the reader has already loaded.
	bool isLoaded = false;

	/// <summary>
	/// Awake runs before Start on components active when the scene loads, so other scripts can
	/// query the table from their own Start.
	/// </summary>
	void Awake()
	{
		if(apkBool == false)
		{
			FileCreepCsvStr = StaticValue.CreepFromGoogleStr;
		}
		else if(apkBool == true)
		{
			FileCreepCsvStr = fileCreepCsv.text;
		}
		
		Load(FileCreepCsvStr);
	}

	void Start()
	{
		
	}

	void Update()
	{

	}
	
	
	
	/// <summary>
	/// Each PassCreepN method looks up the row whose first cell is exactly "N". It then overwrites
	/// creepMaxhealth_ and creepSpeed_, which callers read afterwards. If no row matches,
	/// Find_Creeps returns null and the access throws. float.Parse uses the current culture, which
	/// StaticValue sets to the invariant one, so "1.5" reads the same on every device.
	/// </summary>
	public void PassCreep1CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("1").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("1").Speed );
	}
	public void PassCreep2CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("2").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("2").Speed );
	}
	public void PassCreep3CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("3").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("3").Speed );
	}
	public void PassCreep4CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("4").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("4").Speed );
	}
	public void PassCreep5CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("5").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("5").Speed );
	}
	public void PassCreep6CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("6").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("6").Speed );
	}
	public void PassCreep7CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("7").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("7").Speed );
	}
	public void PassCreep8CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("8").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("8").Speed );
	}
	public void PassCreep9CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("9").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("9").Speed );
	}
	public void PassCreep10CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("10").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("10").Speed );
	}
	public void PassCreep11CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("11").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("11").Speed );
	}
	public void PassCreep12CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("12").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("12").Speed );
	}
	public void PassCreep13CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("13").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("13").Speed );
	}
	public void PassCreep14CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("14").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("14").Speed );
	}
	public void PassCreep15CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("15").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("15").Speed );
	}
	public void PassCreep16CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("16").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("16").Speed );
	}
	public void PassCreep17CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("17").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("17").Speed );
	}
	public void PassCreep18CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("18").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("18").Speed );
	}
	public void PassCreep19CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("19").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("19").Speed );
	}
	public void PassCreep20CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("20").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("20").Speed );
	}
	public void PassCreep21CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("21").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("21").Speed );
	}
	public void PassCreep22CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("22").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("22").Speed );
	}
	public void PassCreep23CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("23").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("23").Speed );
	}
	public void PassCreep24CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("24").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("24").Speed );
	}
	public void PassCreep25CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("25").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("25").Speed );
	}
	public void PassCreep26CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("26").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("26").Speed );
	}
	public void PassCreep27CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("27").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("27").Speed );
	}
	public void PassCreep28CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("28").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("28").Speed );
	}
	public void PassCreep29CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("29").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("29").Speed );
	}
	public void PassCreep30CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("30").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("30").Speed );
	}
	public void PassCreep31CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("31").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("31").Speed );
	}
	public void PassCreep32CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("32").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("32").Speed );
	}
	public void PassCreep33CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("33").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("33").Speed );
	}
	public void PassCreep34CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("34").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("34").Speed );
	}
	public void PassCreep35CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("35").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("35").Speed );
	}
	public void PassCreep36CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("36").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("36").Speed );
	}
	public void PassCreep37CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("37").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("37").Speed );
	}
	public void PassCreep38CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("38").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("38").Speed );
	}
	public void PassCreep39CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("39").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("39").Speed );
	}
	public void PassCreep40CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("40").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("40").Speed );
	}
	public void PassCreep41CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("41").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("41").Speed );
	}
	public void PassCreep42CsvInfo()
	{
		
		creepMaxhealth_ = float.Parse( Find_Creeps("42").Health );		
		creepSpeed_ = float.Parse( Find_Creeps("42").Speed );
	}
	
	
	public bool IsLoaded()
	{
		return isLoaded;
	}
    
	/// <summary>
	/// Returns the live list rather than a copy, so a caller's edits change what the Find methods
	/// see, and a later Load clears it under them.
	/// </summary>
	public List<Row> GetRowList()
	{
		return rowList;
	}
    
	/// <summary>
	/// Rebuilds the table from scratch: clearing first makes a second call replace the rows rather
	/// than append to them. For example, a grid of [["Creeps","Health","Speed"],["1","100","2.5"]]
	/// yields one Row with Creeps "1", Health "100" and Speed "2.5". Text that parses to only a
	/// header line gives an empty list.
	/// </summary>
	public void Load(string csvStr)
	{
		rowList.Clear();
		
		string[][] grid = CsvParser2.Parse(csvStr);
		
		// Starting at 1 skips the header row. Each later row must have at least three cells, or
		// the indexing throws partway and leaves the rows added so far; any cells past the third
		// are ignored.
		for(int i = 1 ; i < grid.Length ; i++)
		{
			Row row = new Row();
        
			row.Creeps = ( grid[i][0] );
			row.Health = ( grid[i][1] );
			row.Speed = ( grid[i][2] );
        
			rowList.Add( row );
		}

		// Set only after every row has been read, so a throw in the loop leaves the flag as it was
		// before this call.
		isLoaded = true;
	}
    
	public int NumRows()
	{
		return rowList.Count;
	}
    
	/// <summary>
	/// Returns null when i is at or past the end, so with 3 rows GetAt(3) is null; a negative i is
	/// not checked and the list indexer throws instead.
	/// </summary>
	public Row GetAt(int i)
	{
		if(rowList.Count <= i)
			return null;
		return rowList[i];
	}
    
	/// <summary>
	/// The match is exact ordinal text, so "01" or " 1" does not match "1"; the first match in file
	/// order wins, and null comes back when none matches.
	/// </summary>
	public Row Find_Creeps(string find)
	{
		return rowList.Find(x => x.Creeps == find);
	}
    
	/// <summary>
	/// Returns every matching row in file order, and an empty list rather than null when nothing
	/// matches.
	/// </summary>
	public List<Row> FindAll_Creeps(string find)
	{
		return rowList.FindAll(x => x.Creeps == find);
	}
    
	/// <summary>
	/// Health and speed are compared as text, not numbers, so "10" and "10.0" count as different
	/// values here.
	/// </summary>
	public Row Find_Health(string find)
	{
		return rowList.Find(x => x.Health == find);
	}
    
	public List<Row> FindAll_Health(string find)
	{
		return rowList.FindAll(x => x.Health == find);
	}
    
	public Row Find_Speed(string find)
	{
		return rowList.Find(x => x.Speed == find);
	}
    
	public List<Row> FindAll_Speed(string find)
	{
		return rowList.FindAll(x => x.Speed == find);
	}
    
	/// <summary>
	/// Cells are kept as raw strings; only the PassCreepN methods turn them into numbers.
	/// </summary>
	[Serializable]
	public class Row {
		public string Creeps;
		public string Health;
		public string Speed;
	}
}
