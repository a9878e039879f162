/*
 * Spawns the creeps for the selected map from tables filled by ReadSpawnerCsv3, and keeps the wave
 * counter and the boom bar current. Start copies the map's rows, sums the total creep count into
 * NumberOfCreepsInMap, and splits the entries into groups, each ended by a time of 10. Update
 * waits for StartGameBool and launches SpawnWave once. Each SpawnWave call spawns one entry's
 * creeps and then starts the next call itself: after that entry's time, or, at a group end, 3
 * seconds after currNumberInBigTurn falls to zero. Waypoints and Waypoint2 must have filled their
 * static arrays before Start reads the spawn points.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WaySpawner : MonoBehaviour
{
    public Transform enemyPrefab;
    private Transform spawnPoint1;
    private Transform spawnPoint2;

    public int numberOfCreepIndex;
    public int Maxwave;
    public int currWave;
    public int waveCountDown;

    /// <summary>
    /// luotHienTai starts at 1 and rises at each group end. tongLuot starts at 1, and Start adds
    /// the groups it finds.
    /// </summary>
    public int luotHienTai = 1;
    public int tongLuot = 1;

    private int[] creepPosInThisMap;

    private GameObject curCreepsGobj;
    private int curCreepsPos;
    private int[] numOfTurnCreepsInThisMap;
    private float[] timeBetweenWaveInThisMap;

    /// <summary>
    /// There are 20 rows, one per map index, so mapIndex must be 0 to 19.
    /// </summary>
    private int[][] numOfTurnCreepsArray = new int[20][];

    private int[][] creepPosInArrayIndex = new int[20][];
    int mapIndex;
    int numOfCreepsInThisTurn;
    static public int NumberOfCreepsInMap;
    public float timeBetweenWaves = 5f;
    public float[][] timeBetweenWavesArr = new float[20][];

    GameObject[] TypeOfcreepsArray;

    /// <summary>
    /// These hold the creep total per group and the entry index where each group ends, for up to
    /// 100 groups.
    /// </summary>
    int[] NumberOfCreepsInBigTurn;
    int[] positionOf100InMap;
    private int positionOf100InMapIndex;
    /// <summary>
    /// Creeps still left in the current group. SpawnWave polls this value and waits until it falls
    /// to zero.
    /// </summary>
    static public int currNumberInBigTurn;
    private int currNumberInBigTurnIndex;

    [HeaderAttribute("Test Tex")]
    public Text CurMapText;
    /// <summary>
    /// Remaining seconds of the boom bar out of maxboomCountDown. Update counts it down while it is
    /// above zero.
    /// </summary>
    static public float boomCountDown;
    static public float maxboomCountDown = 60f;
    public Image BoomBar;
    static public bool StartGameBool;
    private bool spawnEndBool;

    public void Awake()
    {
        mapIndex = PlayerPrefs.GetInt("MapSelected");
    }

    void Start()
    {
        //First step: read CSV file

        for (int i = 0; i < 20; i++)
        {
            // Each map's arrays are sized from its creep-type row, so the count and time rows must
            // be at least as long.
            creepPosInArrayIndex[i] = new int[ReadSpawnerCsv3.arrayCreepTypeIndex[i].Length];
            numOfTurnCreepsArray[i] = new int[ReadSpawnerCsv3.arrayCreepTypeIndex[i].Length];
            timeBetweenWavesArr[i] = new float[ReadSpawnerCsv3.arrayCreepTypeIndex[i].Length];

            for (int j = 0; j < ReadSpawnerCsv3.arrayCreepTypeIndex[i].Length; j++)
            {
                creepPosInArrayIndex[i][j] = ReadSpawnerCsv3.arrayCreepTypeIndex[i][j];
                numOfTurnCreepsArray[i][j] = ReadSpawnerCsv3.arrayNumOfTurnIndex[i][j];
                timeBetweenWavesArr[i][j] = ReadSpawnerCsv3.arrayTimeCsvIndex[i][j];
            }
        }

        // Maxwave is the number of entries for this map, not the number of groups.
        Maxwave = creepPosInArrayIndex[mapIndex].Length;

        // Creep types are the children of enemyPrefab, and a type index from the table selects a
        // child by its position.
        TypeOfcreepsArray = new GameObject[enemyPrefab.childCount];
        for (int i = 0; i < enemyPrefab.childCount; i++)
        {
            TypeOfcreepsArray[i] = enemyPrefab.GetChild(i).gameObject;
        }

        currWave = 0;
        waveCountDown = Maxwave;


        numOfTurnCreepsInThisMap = numOfTurnCreepsArray[mapIndex];
        timeBetweenWaveInThisMap = timeBetweenWavesArr[mapIndex];
        creepPosInThisMap = creepPosInArrayIndex[mapIndex];

        NumberOfCreepsInMap = 0;
        int h = 0;
        NumberOfCreepsInBigTurn = new int[100];
        positionOf100InMap = new int[100];

        // Example: counts 3,2,4,5 with times 2,10,3,10 give groups of 5 and 9 creeps ending at
        // entries 1 and 3, and a NumberOfCreepsInMap of 14.
        for (int i = 0; i < numOfTurnCreepsInThisMap.Length; i++)
        {
            NumberOfCreepsInMap += numOfTurnCreepsInThisMap[i];
            NumberOfCreepsInBigTurn[h] += numOfTurnCreepsInThisMap[i];

            if (timeBetweenWaveInThisMap[i] == 10)
            {
                positionOf100InMap[h] = i;
                h++;
            }
        }

        // Counts the non-zero end positions, so the example adds 2 and tongLuot becomes 3. A group
        // ending at entry 0 stores 0 and is not counted.
        for (int i = 0; i < positionOf100InMap.Length; i++)
        {
            if (positionOf100InMap[i] != 0)
            {
                tongLuot++;
            }
        }


        currNumberInBigTurn = NumberOfCreepsInBigTurn[currNumberInBigTurnIndex];



        // The first child of each waypoint holder is the spawn location for path 0 and path 1.
        spawnPoint1 = Waypoints.points[0];
        spawnPoint2 = Waypoint2.point2s[0];

        boomCountDown = 0;
        StartGameBool = false;

        // Shows the 1-based map as its position within a block of five over the block number:
        // mapIndex 6 gives 2/2, and mapIndex 4 gives 5/1.
        if ((mapIndex + 1) % 5 != 0)
        {
            CurMapText.text = ((mapIndex + 1) % 5).ToString() + "/" + System.Convert.ToInt16(((mapIndex + 1) / 5) + 1).ToString();
        }
        else
        {
            CurMapText.text = 5 + "/" + (System.Convert.ToInt16((mapIndex + 1) / 5)).ToString();
        }


    }

    void Update()
    {
        // spawnEndBool makes the spawn chain start only once; SpawnWave chains the later entries
        // itself.
        if (StartGameBool && spawnEndBool == false && mapIndex < 20)
        {
            StartCoroutine(SpawnWave(0));
            spawnEndBool = true;
        }

        if (boomCountDown > 0)
        {
            BoomBar.gameObject.SetActive(true);
            boomCountDown -= Time.deltaTime;
            // The fill drops from 1 to 0 over the countdown, so 30 seconds left of 60 shows half
            // full.
            BoomBar.fillAmount = boomCountDown / maxboomCountDown;
        }

        if (boomCountDown <= 0)
        {
            BoomBar.gameObject.SetActive(false);
        }

    }

    int temp_currway;
    float timePlus;
    IEnumerator SpawnWave(float timeCountDown)
    {
        yield return new WaitForSeconds(timeCountDown);

        if (currWave < Maxwave)
        {
            numOfCreepsInThisTurn = numOfTurnCreepsInThisMap[currWave];
            curCreepsPos = creepPosInThisMap[currWave];

            timePlus = (numOfCreepsInThisTurn - 1) * 1.2f;

            // Creeps come 0.6 seconds apart with no pause after the last, so an entry of 4 creeps
            // takes 1.8 seconds.
            for (int i = 0; i < numOfCreepsInThisTurn; i++)
            {
                SpawnEnemy();


                if (i != numOfCreepsInThisTurn - 1)
                {
                    yield return new WaitForSeconds(0.6f);
                }

            }

            // A time of 10 marks a group end: instead of waiting 10 seconds, the chain holds until
            // the group's creeps are gone.
            if (timeBetweenWaveInThisMap[currWave] == 10)
            {
                while (currNumberInBigTurn > 0)
                {
                    yield return new WaitForSeconds(0.5f);
                }

                // The next call starts before the currWave++ below, but it reads currWave only
                // after its wait, by which time the increment has run.
                StartCoroutine(SpawnWave(3));
                //set new number
                currNumberInBigTurnIndex++;
                currNumberInBigTurn = NumberOfCreepsInBigTurn[currNumberInBigTurnIndex];

                luotHienTai++;
                // Group-end money is luotHienTai plus a bonus per block of five maps (10, 15, 20
                // or 30). For example, mapIndex 7 reaching group 2 pays 17, and blocks after the
                // fourth get nothing.
                if ((mapIndex / 5) <= 0)
                {
                    PlayerStart.Money += luotHienTai + 10;
                }
                else if ((mapIndex / 5) == 1)
                {
                    PlayerStart.Money += luotHienTai + 15;
                }
                else if ((mapIndex / 5) == 2)
                {
                    PlayerStart.Money += luotHienTai + 20;
                }
                else if ((mapIndex / 5) == 3)
                {
                    PlayerStart.Money += luotHienTai + 30;
                }

            }
            else
            {
                // Other entries wait their own table time before the next call.
                timeCountDown = timeBetweenWaveInThisMap[currWave];
                StartCoroutine(SpawnWave(timeCountDown));
            }

        }

        currWave++;
        // Clamping keeps currWave at Maxwave after the last entry, so any further call spawns
        // nothing.
        if (currWave >= Maxwave)
        {
            currWave = Maxwave;
        }

    }

    /// <summary>
    /// Same steps as SpawnWave, but it chains only at group ends and pays 20 instead of 30 in the
    /// fourth block.
    /// </summary>
    IEnumerator SpawnWave1(float timeCountDown)
    {
        yield return new WaitForSeconds(timeCountDown);

        if (currWave < Maxwave)
        {
            numOfCreepsInThisTurn = numOfTurnCreepsInThisMap[currWave];
            curCreepsPos = creepPosInThisMap[currWave];

            timePlus = (numOfCreepsInThisTurn - 1) * 1.2f;

            for (int i = 0; i < numOfCreepsInThisTurn; i++)
            {
                SpawnEnemy();


                if (i != numOfCreepsInThisTurn - 1)
                {
                    yield return new WaitForSeconds(0.6f);
                }

            }

            if (timeBetweenWaveInThisMap[currWave] == 10)
            {
                while (currNumberInBigTurn > 0)
                {
                    yield return new WaitForSeconds(0.5f);
                }

                StartCoroutine(SpawnWave(3));
                //set new number
                currNumberInBigTurnIndex++;
                currNumberInBigTurn = NumberOfCreepsInBigTurn[currNumberInBigTurnIndex];

                luotHienTai++;
                if ((mapIndex / 5) <= 0)
                {
                    PlayerStart.Money += luotHienTai + 10;
                }
                else if ((mapIndex / 5) == 1)
                {
                    PlayerStart.Money += luotHienTai + 15;
                }
                else if ((mapIndex / 5) == 2)
                {
                    PlayerStart.Money += luotHienTai + 20;
                }
                else if ((mapIndex / 5) == 3)
                {
                    PlayerStart.Money += luotHienTai + 20;
                }


            }

        }

        currWave++;
        if (currWave >= Maxwave)
        {
            currWave = Maxwave;
        }

    }

    void SpawnEnemy()
    {
        // The path column of the table picks the spawn point: 0 uses spawnPoint1, 1 uses
        // spawnPoint2, and any other value spawns nothing.
        if (ReadSpawnerCsv3.arrayWaySelectCsvIndex[mapIndex][currWave] == 0)
        {
            GameObject enemyGobj = (GameObject)Instantiate(TypeOfcreepsArray[curCreepsPos], spawnPoint1.position, spawnPoint1.rotation);
            // Names end in "way" plus the path number, so a type named Creep on path 1 becomes
            // Creepway1.
            enemyGobj.name = TypeOfcreepsArray[curCreepsPos].name + "way" + ReadSpawnerCsv3.arrayWaySelectCsvIndex[mapIndex][currWave];
        }

        if (ReadSpawnerCsv3.arrayWaySelectCsvIndex[mapIndex][currWave] == 1)
        {
            GameObject enemyGobj = (GameObject)Instantiate(TypeOfcreepsArray[curCreepsPos], spawnPoint2.position, spawnPoint2.rotation);
            enemyGobj.name = TypeOfcreepsArray[curCreepsPos].name + "way" + ReadSpawnerCsv3.arrayWaySelectCsvIndex[mapIndex][currWave];
        }
    }
}
