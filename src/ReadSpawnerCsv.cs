/*
 * Reads a spawner CSV in two independent ways. On Awake it parses the assigned TextAsset, skips
 * the header row and splits the first 40 columns into 20 column pairs. It gathers the non-empty
 * cells of each pair into string arrays, then into static integer tables that other code reads
 * without a reference to the component. Separately, Load parses any TextAsset into a list of Row
 * objects with one string field per column, and the Find and FindAll methods search that list by a
 * single field. IsLoaded reports only whether Load has finished; Awake never sets it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ReadSpawnerCsv : MonoBehaviour {
	/// <summary>
	/// Awake reads this asset's text directly, so it must be assigned in the inspector before the
	/// object wakes.
	/// </summary>
	public TextAsset fileSpawnerCsv;
	/// <summary>
	/// Set true only at the very end of Load, so it stays false after Awake alone and also when
	/// Load throws partway through.
	/// </summary>
	private bool isLoaded = false;
	/// <summary>
	/// For pair i, the non-empty cells of CSV column 2*i in file order, header excluded; filled by
	/// Awake.
	/// </summary>
	public string[][] arrayCreepTypeStr = new string[20][];
	/// <summary>
	/// Same for column 2*i+1; its length can differ from arrayCreepTypeStr[i] because blanks are
	/// dropped per column.
	/// </summary>
	public string[][] arrayNumOfTurnStr = new string[20][];
	/// <summary>
	/// Working lists that Awake fills before copying them into the string arrays above.
	/// </summary>
	private List<string>[] arrayListCreepTypeStr = new List<string>[20];
	private List<int>[] arrayListCreepTypeInt = new List<int>[20];
	private List<string>[] arrayListNumOfTurnStr = new List<string>[20];
	private List<int>[] arrayListNumOfTurnInt = new List<int>[20];
	
	void Start () {
	}
	
	void Awake () {
		// Every data row is indexed up to column 39 below, so each parsed row must have at least
		// 40 cells.
		string[][] s = CsvParser2.Parse(fileSpawnerCsv.text);
		// Pair i maps to CSV columns 2*i and 2*i+1; for example, i = 3 reads columns 6 and 7.
		for (int i = 0; i < 20; i++) {
			arrayListCreepTypeStr[i] = new List<string>();
			arrayListNumOfTurnStr[i] = new List<string>();
			// k starts at 1 so the header row is never collected.
			for (int k = 1, n = s.Length; k < n; k++) {
				// Null or empty cells are skipped. Each column is filtered on its own, so the two
				// lists pair up by order among non-empty cells rather than by CSV row.
				if (s[k][i * 2] != null && s[k][i * 2] != string.Empty) {
					arrayListCreepTypeStr[i].Add(s[k][i * 2]);
				}
				if (s[k][i * 2 + 1] != null && s[k][i * 2 + 1] != string.Empty) {
					arrayListNumOfTurnStr[i].Add(s[k][i * 2 + 1]);
				}
			}
			
			arrayCreepTypeStr[i] = arrayListCreepTypeStr[i].ToArray();
			arrayNumOfTurnStr[i] = arrayListNumOfTurnStr[i].ToArray();
		}
		
		// This second pass converts the strings to integers in the static tables, overwriting
		// whatever an earlier Awake of any instance stored there.
		for (int i = 0; i < 20; i++) {
			arrayCreepTypeIndex[i] = new int[arrayCreepTypeStr[i].Length];
			// Both inner arrays are sized by the creep type count, so the j-th turn value shares
			// index j with the j-th creep type.
			arrayNumOfTurnIndex[i] = new int[arrayCreepTypeStr[i].Length];
			for (int j = 0; j < arrayCreepTypeStr[i].Length; j++) {
				// Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
				// outside -32768..32767; the short result widens into int.
				arrayCreepTypeIndex[i][j] = System.Convert.ToInt16(arrayCreepTypeStr[i][j]);
				arrayNumOfTurnIndex[i][j] = System.Convert.ToInt16(arrayNumOfTurnStr[i][j]);
			}
		}
	}
	
	public bool IsLoaded(){
		return isLoaded;
	}
	
	/// <summary>
	/// Rows produced by Load, header excluded; each Load call replaces the contents wholesale.
	/// </summary>
	List<Row> rowList = new List<Row>();
	/// <summary>
	/// Static, so it is shared by every instance and readable as
	/// ReadSpawnerCsv.arrayCreepTypeIndex[i][j]; each inner array holds pair i's creep types in
	/// file order.
	/// </summary>
	public static int[][] arrayCreepTypeIndex = new int[20][];
	/// <summary>
	/// Turn counts aligned index for index with arrayCreepTypeIndex.
	/// </summary>
	public static int[][] arrayNumOfTurnIndex = new int[20][];
	
	List<string> listExam = new List<string>();

	/// <summary>
	/// Returns the live list rather than a copy, so a later Load clears it under the caller.
	/// </summary>
	public List<Row> GetRowList () {
		return rowList;
	}
	
	/// <summary>
	/// Reads only the given asset and touches neither the string arrays nor the static tables that
	/// Awake fills.
	/// </summary>
	public void Load(TextAsset csv) {
		// Clearing first makes Load replace rather than append, so calling it twice leaves only
		// the second file's rows.
		rowList.Clear ();
		
		string[][] grid = CsvParser2.Parse(csv.text);
		// Row 0 is the header; for example, a grid of 4 rows yields 3 Row objects.
		for(int i = 1 ; i < grid.Length ; i++) {
			Row row = new Row();
			// Cells are copied as raw strings, empty ones included: column 2n-2 goes to TYPEn and
			// column 2n-1 to Nn.
			row.TYPE1 = 		grid[i][ 0];
			row.N1 = 				grid[i][ 1];
			row.TYPE2 = 		grid[i][ 2];
			row.N2 = 				grid[i][ 3];
			row.TYPE3 = 		grid[i][ 4];
			row.N3 = 				grid[i][ 5];
			row.TYPE4 = 		grid[i][ 6];
			row.N4 = 				grid[i][ 7];
			row.TYPE5 = 		grid[i][ 8];
			row.N5 = 				grid[i][ 9];
			row.TYPE6 = 		grid[i][10];
			row.N6 = 				grid[i][11];
			row.TYPE7 = 		grid[i][12];
			row.N7 = 				grid[i][13];
			row.TYPE8 = 		grid[i][14];
			row.N8 = 				grid[i][15];
			row.TYPE9 = 		grid[i][16];
			row.N9 = 				grid[i][17];
			row.TYPE10 = 		grid[i][18];
			row.N10 =				grid[i][19];
			row.TYPE11 = 		grid[i][20];
			row.N11 =				grid[i][21];
			row.TYPE12 = 		grid[i][22];
			row.N12 =				grid[i][23];
			row.TYPE13 = 		grid[i][24];
			row.N13 =				grid[i][25];
			row.TYPE14 = 		grid[i][26];
			row.N14 =				grid[i][27];
			row.TYPE15 = 		grid[i][28];
			row.N15 =				grid[i][29];
			row.TYPE16 = 		grid[i][30];
			row.N16 =				grid[i][31];
			row.TYPE17 = 		grid[i][32];
			row.N17 =				grid[i][33];
			row.TYPE18 = 		grid[i][34];
			row.N18 =				grid[i][35];
			row.TYPE19 = 		grid[i][36];
			row.N19 =				grid[i][37];
			row.TYPE20 = 		grid[i][38];
			row.N20 =				grid[i][39];

			rowList.Add (row);
		}
		// Reached only if every row had at least 40 cells; an IndexOutOfRangeException leaves the
		// flag false and the list partly filled.
		isLoaded = true;
	}

	public int NumRows() {
		return rowList.Count;
	}
	
	/// <summary>
	/// Indices at or past the end return null; a negative index reaches the List indexer, which
	/// throws ArgumentOutOfRangeException.
	/// </summary>
	public Row GetAt(int i) {
		if(rowList.Count <= i) {
			return null;
		}
		return rowList[i];
	}

	/// <summary>
	/// Returns the first row in file order whose TYPE1 equals find by ordinal string equality, or
	/// null when none match; each Find_ method below follows this pattern for its own field.
	/// </summary>
	public Row Find_TYPE1(string find) {
		return rowList.Find(x => x.TYPE1 == find);
	}

	/// <summary>
	/// Returns a new list of every matching row in file order, empty rather than null when none
	/// match; each FindAll_ method follows this pattern.
	/// </summary>
	public List<Row> FindAll_TYPE1(string find) {
		return rowList.FindAll(x => x.TYPE1 == find);
	}

	public Row Find_N1(string find) {
		return rowList.Find(x => x.N1 == find);
	}

	public List<Row> FindAll_N1(string find) {
		return rowList.FindAll(x => x.N1 == find);
	}

	public Row Find_TYPE2(string find) {
		return rowList.Find(x => x.TYPE2 == find);
	}

	public List<Row> FindAll_TYPE2(string find) {
		return rowList.FindAll(x => x.TYPE2 == find);
	}

	public Row Find_N2(string find) {
		return rowList.Find(x => x.N2 == find);
	}

	public List<Row> FindAll_N2(string find) {
		return rowList.FindAll(x => x.N2 == find);
	}

	public Row Find_TYPE3(string find) {
		return rowList.Find(x => x.TYPE3 == find);
	}

	public List<Row> FindAll_TYPE3(string find) {
		return rowList.FindAll(x => x.TYPE3 == find);
	}

	public Row Find_N3(string find) {
		return rowList.Find(x => x.N3 == find);
	}

	public List<Row> FindAll_N3(string find) {
		return rowList.FindAll(x => x.N3 == find);
	}

	public Row Find_TYPE4(string find) {
		return rowList.Find(x => x.TYPE4 == find);
	}

	public List<Row> FindAll_TYPE4(string find) {
		return rowList.FindAll(x => x.TYPE4 == find);
	}

	public Row Find_N4(string find) {
		return rowList.Find(x => x.N4 == find);
	}

	public List<Row> FindAll_N4(string find) {
		return rowList.FindAll(x => x.N4 == find);
	}

	public Row Find_TYPE5(string find) {
		return rowList.Find(x => x.TYPE5 == find);
	}

	public List<Row> FindAll_TYPE5(string find) {
		return rowList.FindAll(x => x.TYPE5 == find);
	}

	public Row Find_N5(string find) {
		return rowList.Find(x => x.N5 == find);
	}

	public List<Row> FindAll_N5(string find) {
		return rowList.FindAll(x => x.N5 == find);
	}

	public Row Find_TYPE6(string find) {
		return rowList.Find(x => x.TYPE6 == find);
	}

	public List<Row> FindAll_TYPE6(string find) {
		return rowList.FindAll(x => x.TYPE6 == find);
	}

	public Row Find_N6(string find) {
		return rowList.Find(x => x.N6 == find);
	}

	public List<Row> FindAll_N6(string find) {
		return rowList.FindAll(x => x.N6 == find);
	}

	public Row Find_TYPE7(string find) {
		return rowList.Find(x => x.TYPE7 == find);
	}

	public List<Row> FindAll_TYPE7(string find) {
		return rowList.FindAll(x => x.TYPE7 == find);
	}

	public Row Find_N7(string find) {
		return rowList.Find(x => x.N7 == find);
	}

	public List<Row> FindAll_N7(string find) {
		return rowList.FindAll(x => x.N7 == find);
	}

	public Row Find_TYPE8(string find) {
		return rowList.Find(x => x.TYPE8 == find);
	}

	public List<Row> FindAll_TYPE8(string find) {
		return rowList.FindAll(x => x.TYPE8 == find);
	}

	public Row Find_N8(string find) {
		return rowList.Find(x => x.N8 == find);
	}

	public List<Row> FindAll_N8(string find) {
		return rowList.FindAll(x => x.N8 == find);
	}

	public Row Find_TYPE9(string find) {
		return rowList.Find(x => x.TYPE9 == find);
	}

	public List<Row> FindAll_TYPE9(string find) {
		return rowList.FindAll(x => x.TYPE9 == find);
	}

	public Row Find_N9(string find) {
		return rowList.Find(x => x.N9 == find);
	}

	public List<Row> FindAll_N9(string find) {
		return rowList.FindAll(x => x.N9 == find);
	}

	public Row Find_TYPE10(string find) {
		return rowList.Find(x => x.TYPE10 == find);
	}

	public List<Row> FindAll_TYPE10(string find) {
		return rowList.FindAll(x => x.TYPE10 == find);
	}

	public Row Find_N10(string find) {
		return rowList.Find(x => x.N10 == find);
	}

	public List<Row> FindAll_N10(string find) {
		return rowList.FindAll(x => x.N10 == find);
	}

	public Row Find_TYPE11(string find) {
		return rowList.Find(x => x.TYPE11 == find);
	}

	public List<Row> FindAll_TYPE11(string find) {
		return rowList.FindAll(x => x.TYPE11 == find);
	}

	public Row Find_N11(string find) {
		return rowList.Find(x => x.N11 == find);
	}

	public List<Row> FindAll_N11(string find) {
		return rowList.FindAll(x => x.N11 == find);
	}

	public Row Find_TYPE12(string find) {
		return rowList.Find(x => x.TYPE12 == find);
	}

	public List<Row> FindAll_TYPE12(string find) {
		return rowList.FindAll(x => x.TYPE12 == find);
	}

	public Row Find_N12(string find) {
		return rowList.Find(x => x.N12 == find);
	}

	public List<Row> FindAll_N12(string find) {
		return rowList.FindAll(x => x.N12 == find);
	}

	public Row Find_TYPE13(string find) {
		return rowList.Find(x => x.TYPE13 == find);
	}

	public List<Row> FindAll_TYPE13(string find) {
		return rowList.FindAll(x => x.TYPE13 == find);
	}

	public Row Find_N13(string find) {
		return rowList.Find(x => x.N13 == find);
	}

	public List<Row> FindAll_N13(string find) {
		return rowList.FindAll(x => x.N13 == find);
	}

	public Row Find_TYPE14(string find) {
		return rowList.Find(x => x.TYPE14 == find);
	}

	public List<Row> FindAll_TYPE14(string find) {
		return rowList.FindAll(x => x.TYPE14 == find);
	}

	public Row Find_N14(string find) {
		return rowList.Find(x => x.N14 == find);
	}

	public List<Row> FindAll_N14(string find) {
		return rowList.FindAll(x => x.N14 == find);
	}

	public Row Find_TYPE15(string find) {
		return rowList.Find(x => x.TYPE15 == find);
	}

	public List<Row> FindAll_TYPE15(string find) {
		return rowList.FindAll(x => x.TYPE15 == find);
	}

	public Row Find_N15(string find) {
		return rowList.Find(x => x.N15 == find);
	}

	public List<Row> FindAll_N15(string find) {
		return rowList.FindAll(x => x.N15 == find);
	}

	public Row Find_TYPE16(string find) {
		return rowList.Find(x => x.TYPE16 == find);
	}

	public List<Row> FindAll_TYPE16(string find) {
		return rowList.FindAll(x => x.TYPE16 == find);
	}

	public Row Find_N16(string find) {
		return rowList.Find(x => x.N16 == find);
	}

	public List<Row> FindAll_N16(string find) {
		return rowList.FindAll(x => x.N16 == find);
	}

	public Row Find_TYPE17(string find) {
		return rowList.Find(x => x.TYPE17 == find);
	}

	public List<Row> FindAll_TYPE17(string find) {
		return rowList.FindAll(x => x.TYPE17 == find);
	}

	public Row Find_N17(string find) {
		return rowList.Find(x => x.N17 == find);
	}

	public List<Row> FindAll_N17(string find) {
		return rowList.FindAll(x => x.N17 == find);
	}

	public Row Find_TYPE18(string find) {
		return rowList.Find(x => x.TYPE18 == find);
	}

	public List<Row> FindAll_TYPE18(string find) {
		return rowList.FindAll(x => x.TYPE18 == find);
	}

	public Row Find_N18(string find) {
		return rowList.Find(x => x.N18 == find);
	}

	public List<Row> FindAll_N18(string find) {
		return rowList.FindAll(x => x.N18 == find);
	}

	public Row Find_TYPE19(string find) {
		return rowList.Find(x => x.TYPE19 == find);
	}

	public List<Row> FindAll_TYPE19(string find) {
		return rowList.FindAll(x => x.TYPE19 == find);
	}

	public Row Find_N19(string find) {
		return rowList.Find(x => x.N19 == find);
	}

	public List<Row> FindAll_N19(string find) {
		return rowList.FindAll(x => x.N19 == find);
	}

	public Row Find_TYPE20(string find) {
		return rowList.Find(x => x.TYPE20 == find);
	}

	public List<Row> FindAll_TYPE20(string find) {
		return rowList.FindAll(x => x.TYPE20 == find);
	}

	/// <summary>
	/// As with the other lookups, the match is exact, so "5", " 5" and "05" are different keys.
	/// </summary>
	public Row Find_N20(string find) {
		return rowList.Find(x => x.N20 == find);
	}

	public List<Row> FindAll_N20(string find) {
		return rowList.FindAll(x => x.N20 == find);
	}



	/// <summary>
	/// One CSV data row held as raw strings; TYPEn holds column 2n-2 and Nn holds column 2n-1, so
	/// TYPE20 and N20 come from columns 38 and 39.
	/// </summary>
	public class Row {
		public string TYPE1;
		public string N1;
		public string TYPE2;
		public string N2;
		public string TYPE3;
		public string N3;
		public string TYPE4;
		public string N4;
		public string TYPE5;
		public string N5;
		public string TYPE6;
		public string N6;
		public string TYPE7;
		public string N7;
		public string TYPE8;
		public string N8;
		public string TYPE9;
		public string N9;
		public string TYPE10;
		public string N10;
		public string TYPE11;
		public string N11;
		public string TYPE12;
		public string N12;
		public string TYPE13;
		public string N13;
		public string TYPE14;
		public string N14;
		public string TYPE15;
		public string N15;
		public string TYPE16;
		public string N16;
		public string TYPE17;
		public string N17;
		public string TYPE18;
		public string N18;
		public string TYPE19;
		public string N19;
		public string TYPE20;
		public string N20;
	}
}
