/*
 * Loads a spawner table from CSV text and splits it into twenty spawner patterns, exposed as
 * static jagged arrays. Awake picks the text by apkBool. Each pattern owns four consecutive
 * columns: creep type, count, route and time. Awake skips the header row, drops blank cells, and
 * parses the cells that remain into numbers.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ReadSpawnerCsv3 : MonoBehaviour
{
	public bool apkBool;
	public TextAsset fileSpawnerCsv;

	private string SpawnerGoolge;
	public static int[][] arrayCreepTypeIndex = new int[20][];
	public static int[][] arrayNumOfTurnIndex = new int[20][];//各ターンのモンスターの数
	public static int[][] arrayWaySelectCsvIndex = new int[20][];//ルートの引き当て
	public static float[][] arrayTimeCsvIndex = new float[20][];
	
	public string[][] arrayCreepTypeStr = new string[20][];
	public string[][] arrayNumOfTurnStr = new string[20][];
	public string[][] arrayWaySelectCsvStr = new string[20][];
	public string[][] arrayTimeCsvStr = new string[20][];
	
	List<string>[] arrayListCreepTypeStr = new List<string>[20];
	List<int>[] arrayListCreepTypeInt = new List<int>[20];
	List<string>[] arrayListNumOfTurnStr = new List<string>[20];
	List<int>[] arrayListNumOfTurnInt = new List<int>[20];
	List<string>[] arrayListWaySelectStr = new List<string>[20];
	List<int>[] arrayListWaySelectInt = new List<int>[20];
	List<string>[] arrayTimeListStr = new List<string>[20];
	List<int>[] arrayTimeListInt = new List<int>[20];


	void Awake () {
		// When apkBool is false, the text comes from StaticValue.SpawnerGoogleStr. When it is
		// true, the text comes from fileSpawnerCsv, which must then be assigned.
		if (apkBool == false) {
			SpawnerGoolge = StaticValue.SpawnerGoogleStr;
		} else if(apkBool == true){
			SpawnerGoolge = fileSpawnerCsv.text;
		}
		
		//ここからはすべて共通
		string[][] csvSpawnerPat = CsvParser2.Parse(SpawnerGoolge);
		for(int i = 0; i < 20; i++){
			arrayListCreepTypeStr[i] = new List<string>();
			arrayListNumOfTurnStr[i] = new List<string>();
			arrayListWaySelectStr[i] = new List<string>();
			arrayTimeListStr[i] = new List<string>();
			// j starts at 1 to skip the header row. Every row needs at least 80 cells, or index
			// i*4+3 goes out of range for pattern 19. For example, pattern 2 reads columns 8 to
			// 11.
			for(int j = 1; j < csvSpawnerPat.Length; j++){//j=読み出す縦の列
				// Blank cells are skipped, so each list holds only filled cells, packed together
				// in row order.
				if(csvSpawnerPat[j][i*4] != null && csvSpawnerPat[j][i*4] != string.Empty){
					arrayListCreepTypeStr[i].Add(csvSpawnerPat[j][i*4]);
				}
				if(csvSpawnerPat[j][i*4+1] != null && csvSpawnerPat[j][i*4+1] != string.Empty){
					arrayListNumOfTurnStr[i].Add(csvSpawnerPat[j][i*4+1]);
				}
				if(csvSpawnerPat[j][i*4+2] != null && csvSpawnerPat[j][i*4+2] != string.Empty){
					arrayListWaySelectStr[i].Add(csvSpawnerPat[j][i*4+2]);
				}
				if(csvSpawnerPat[j][i*4+3] != null && csvSpawnerPat[j][i*4+3] != string.Empty){
					arrayTimeListStr[i].Add(csvSpawnerPat[j][i*4+3]);
				}
			}
			
			arrayCreepTypeStr[i] = arrayListCreepTypeStr[i].ToArray();
			arrayNumOfTurnStr[i] = arrayListNumOfTurnStr[i].ToArray();
			arrayWaySelectCsvStr[i] = arrayListWaySelectStr[i].ToArray();
			arrayTimeCsvStr[i] = arrayTimeListStr[i].ToArray();
		}
		
		for(int sp = 0; sp < 20; sp++){
			arrayCreepTypeIndex[sp] = new int[arrayCreepTypeStr[sp].Length];
			// The count, route and time arrays are all filled by the loop below using the creep
			// type length. Those three columns therefore need at least as many filled cells as the
			// creep type column.
			arrayNumOfTurnIndex[sp] = new int[arrayCreepTypeStr[sp].Length];
			arrayWaySelectCsvIndex[sp] = new int[arrayCreepTypeStr[sp].Length];
			arrayTimeCsvIndex[sp] = new float[arrayTimeCsvStr[sp].Length];
			for(int j = 0; j < arrayCreepTypeStr[sp].Length; j++){
				// Convert.ToInt16 throws on text that is not a number or is outside -32768 to
				// 32767. The result is widened to int.
				arrayCreepTypeIndex[sp][j] = Convert.ToInt16(arrayCreepTypeStr[sp][j]);
				arrayNumOfTurnIndex[sp][j] = Convert.ToInt16(arrayNumOfTurnStr[sp][j]);
				arrayWaySelectCsvIndex[sp][j] = Convert.ToInt16(arrayWaySelectCsvStr[sp][j]);
				// float.Parse follows the current culture, which StaticValue sets to the invariant
				// one, so a decimal point parses under any locale.
				arrayTimeCsvIndex[sp][j] = float.Parse(arrayTimeCsvStr[sp][j]);
			}
		}
	}

	// Use this for initialization
	void Start () {
		
	}
}
