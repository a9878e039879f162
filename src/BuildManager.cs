/*
 * Singleton that keeps the turret blueprint picked for building, charges PlayerStart.Money and
 * spawns the turret plus an effect on a Node; its trigger kills enemies that reach it, deducting
 * passes and showing the lose popup below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildManager : MonoBehaviour {

	public GameObject upgrateTurretLeveGO;
	public GameObject buildEffect;
	/// <summary>
	/// Set by SelectTurretToBuild; HasMoney and BuildTurretOn read its cost, so a blueprint must be
	/// selected first.
	/// </summary>
	private TurretBluePrint turretToBuild;
	public static BuildManager instance;

	private UImanager uiManager;

	private WaySpawner waySpawner;
	public Text moneyLeftText;
	public Text creepsPassedText;


	public int ScoreStart=10;
	public int ScoreIntPass;





	void Awake()
	{
		Application.targetFrameRate = 50;
		// The newest manager still replaces instance after the error is logged.
		if (instance != null)
			Debug.LogError ("More than the build manager");
		uiManager=GetComponent<UImanager>();
		instance = this;
		ScoreIntPass=ScoreStart;
	}


	void Update()
	{
		moneyLeftText.text=""+PlayerStart.Money;
	}

	/// <summary>
	///一旦"turretToBuld"のexistがわかったらTrueを返す。 
	/// </summary>
	public bool CanBuild
	{
		get {return turretToBuild != null;}
	}

	public bool HasMoney
	{
		get { return PlayerStart.Money >= turretToBuild.cost; }
	}

	public void BuildTurretOn(Node _node)
	{
		if (PlayerStart.Money < turretToBuild.cost) {
			return;
		}
		PlayerStart.Money -= turretToBuild.cost;
		GameObject turret = (GameObject)Instantiate (turretToBuild.prefab, _node.transform.position, Quaternion.identity);
		GameObject effect = (GameObject)Instantiate (buildEffect, _node.transform.position, Quaternion.identity);
		_node.turret = turret;
	}

	public void SelectTurretToBuild(TurretBluePrint _turret)
	{
		turretToBuild = _turret;
	}	
	void OnTriggerEnter2D(Collider2D other_)
	{
		if (other_.tag == "Enemy") 
		{
			// Names containing any of these six strings cost 3 passes, others 1; from 10, three
			// such creeps leave 1.
			if(other_.name.Contains("CreepLv37") || other_.name.Contains("CreepLv38") || other_.name.Contains("CreepLv39")
			   ||other_.name.Contains("CreepLv40") || other_.name.Contains("CreepLv41") || other_.name.Contains("CreepLv42"))
			{
				ScoreIntPass-=3;
			}else{
				ScoreIntPass--;
			}
			EnemyHealth enemyHealth = other_.gameObject.GetComponent<EnemyHealth>();
			enemyHealth.AddDamage(100000);
		}

		// Losing needs a negative count, so reaching exactly 0 still plays on.
		if (ScoreIntPass < 0) 
		{
			uiManager.ShowLosePopup();
		}
	}
	
}
