/*
 * Parses the assigned spawner CSV in Awake into 20 column triples, each giving a creep type, a
 * turn count and a way selection. It gathers the non-empty cells of each column below the header
 * into string arrays, then converts them into three static integer tables indexed [triple][entry]
 * that other code reads directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ReadSpawnerCsv2 : MonoBehaviour {
	public TextAsset fileSpawnerCsv;
	public string[][] arrayCreepTypeStr = new string[20][];
	public string[][] arrayNumOfTurnStr = new string[20][];
	public string[][] arrayWaySelectCsvStr = new string[20][];
	private List<string>[] arrayListCreepTypeStr = new List<string>[20];
	private List<int>[] arrayListCreepTypeInt = new List<int>[20];
	private List<string>[] arrayListNumOfTurnStr = new List<string>[20];
	private List<int>[] arrayListNumOfTurnInt = new List<int>[20];
	private List<string>[] arrayListWaySelectStr = new List<string>[20];
	private List<int>[] arrayListWaySelectInt = new List<int>[20];
	
	void Awake () {
		string s = fileSpawnerCsv.text;
		string[][] temp = CsvParser2.Parse(s);
		// Triple i maps to CSV columns 3*i, 3*i+1 and 3*i+2; for example, i = 2 reads columns 6, 7
		// and 8, so each data row must have at least 60 cells.
		for (int i = 0; i < 20; i++) {
			arrayListCreepTypeStr[i] = new List<string>();
			arrayListNumOfTurnStr[i] = new List<string>();
			arrayListWaySelectStr[i] = new List<string>();
			for (int k = 1, n = temp.Length; k < n; k++) {
				// Blank cells are dropped per column, so the three lists align by order of
				// non-empty cells, not by CSV row; k = 1 skips the header.
				if (temp[k][i * 3] != null && temp[k][i * 3] != string.Empty) {
					arrayListCreepTypeStr[i].Add(temp[k][i * 3]);
				}
				if (temp[k][i * 3 + 1] != null && temp[k][i * 3 + 1] != string.Empty) {
					arrayListNumOfTurnStr[i].Add(temp[k][i * 3 + 1]);
				}
				if (temp[k][i * 3 + 2] != null && temp[k][i * 3 + 2] != string.Empty) {
					arrayListWaySelectStr[i].Add(temp[k][i * 3 + 2]);
				}
			}
			
			arrayCreepTypeStr[i] = arrayListCreepTypeStr[i].ToArray();
			arrayNumOfTurnStr[i] = arrayListNumOfTurnStr[i].ToArray();
			arrayWaySelectCsvStr[i] = arrayListWaySelectStr[i].ToArray();
		}
		
		for (int i = 0; i < 20; i++) {
			// All three inner arrays are sized by the creep type count; Convert.ToInt16 throws on
			// non-numeric text or on values outside the 16-bit range.
			arrayCreepTypeIndex[i] = new int[arrayCreepTypeStr[i].Length];
			arrayNumOfTurnIndex[i] = new int[arrayCreepTypeStr[i].Length];
			arrayWaySelectCsvIndex[i] = new int[arrayCreepTypeStr[i].Length];
			for (int j = 0; j < arrayCreepTypeStr[i].Length; j++) {
				arrayCreepTypeIndex[i][j] = System.Convert.ToInt16(arrayCreepTypeStr[i][j]);
				arrayNumOfTurnIndex[i][j] = System.Convert.ToInt16(arrayNumOfTurnStr[i][j]);
				arrayWaySelectCsvIndex[i][j] = System.Convert.ToInt16(arrayWaySelectCsvStr[i][j]);
			}
		}
	}

	void Start () {
	}
	/// <summary>
	/// Shared by all instances; each Awake overwrites the inner arrays, so the last instance to
	/// wake decides their contents.
	/// </summary>
	public static int[][] arrayCreepTypeIndex = new int[20][];
	public static int[][] arrayNumOfTurnIndex = new int[20][];
	public static int[][] arrayWaySelectCsvIndex = new int[20][];
}
