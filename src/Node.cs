/*
 * A tile that builds one turret through BuildManager and then offers an info panel for upgrading
 * or selling it. The turret object is a container whose children are the level variants, with
 * levelofTurret naming the active one. Each frame Update looks for a left click that a 2D raycast
 * finds on a collider with this node's name. On a hit it shows child 0, the panel, and child 1,
 * the range display, sizing the range from the active level's TurretCost and filling the info
 * texts. UpgrateButton and SellButton change PlayerStart.Money and levelofTurret, which must keep
 * pointing at the active child.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public class Node : MonoBehaviour {

	public Color hoverColor;
	public Color notEnoughMoneyColor;
	private Renderer rend;
	private bool mouseDown=false;
	[Header("Optional")]
	public GameObject turret;
	private float rangerOfTurretFloat;
	private CanvasGroup canvasGrp;
	/// <summary>
	/// Index of the active level child of turret, held between 0 and 3 by the upgrade and sell
	/// code.
	/// </summary>
	private int levelofTurret = 0;
	public Text TextUpgateCost;
	public Text TextSellCost;
	private BuildManager buildManager;
	/// <summary>
	/// Cached from the active level's TurretCost on the last click; UpgrateButton charges this
	/// amount.
	/// </summary>
	public int upgradeCost;


	[Header("Dragable Object")]
	public GameObject ShowRangeSpinerGobj;

	//for get info//
	private TurretCost turretCost;
	//get Text///
	[Header("TextInfo")]
	public Text TextTurretName;
	public Text TextTurretLevel;
	public Text TextTurretDamage;
	public Text TextDiscription;


	void Start () {
		buildManager = BuildManager.instance;

		canvasGrp = GetComponent<CanvasGroup>();
	}

	void Update()
	{
		MouseClickEvenMt ();
		// Needs at least two children, since GetChild throws on a missing index, and child 0 must
		// carry a RectTransform.
		HideIfClickedOutside (transform.GetChild (0).gameObject , transform.GetChild(1).gameObject);

	}

		 
	void OnMouseDown()
	{
	}

	//Build and upgrate turret//
	public void BuildTurretOnThisNode(){
		//block build when touch UI
		if (EventSystem.current.IsPointerOverGameObject ()) {

			return;
		}



		if (!buildManager.CanBuild) {
			return;
		}

		// Only an empty node builds; BuildManager.BuildTurretOn receives this node.
		if (turret != null) {
			//game object is not null//
			Debug.Log ("Cant build here");
			return;
		} else {
			//if selected node is null, build a turret//
			buildManager.BuildTurretOn(this);

		}
	}

	void OnMouseUp(){
	}

	void OnMouseExit () {

	}
	public void ExitUpGrateButton(){
		// Only fades the group out; the panel objects stay active and the CanvasGroup's
		// interactable and raycast flags are untouched.
		canvasGrp.alpha = 0f;
	}


	void MouseClickEvenMt() {
	if(Input.GetMouseButtonDown(0)) 
		{
			Debug.Log ("block " + UImanager.blockClickThroughCanvasBool);
			// While UImanager.blockClickThroughCanvasBool is true, clicks never reach nodes.
			if (UImanager.blockClickThroughCanvasBool == false ) {
			// A zero-length ray from the mouse's world point returns every 2D collider under the
			// cursor.
			RaycastHit2D[] hitList = Physics2D.RaycastAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				if (hitList != null && hitList.Length > 0 && turret != null)
				{
					for (int i = 0; i < hitList.Length; i++)
					{
						// Matching is by name, so two nodes sharing a name would both open on a
						// click over either.
						if (hitList[i].collider.name == gameObject.name)
						{
							transform.GetChild(0).gameObject.SetActive (true);
							transform.GetChild (1).gameObject.SetActive (true);

							turretCost = turret.transform.GetChild (levelofTurret).gameObject.GetComponent<TurretCost> ();
							rangerOfTurretFloat = turretCost.RangeOfTurret;
							// Indicator scale is range times 2.35/3 on both axes, so a range of 3
							// gives 2.35.
							ShowRangeSpinerGobj.transform.GetChild (0).transform.localScale = new Vector3 (rangerOfTurretFloat * 2.35f/3f, rangerOfTurretFloat * 2.35f/3f, 1f);

							upgradeCost = turretCost.UpgrateCost;
							TurretInfoCanvas ();
						}
					}
				}
			}
		}
	}

	//if click on UI, return true//

	bool IsPointerOverGameObject(int fingerId)
	{
		EventSystem eventSystem = EventSystem.current;
		
		return (eventSystem.IsPointerOverGameObject(fingerId) && eventSystem.currentSelectedGameObject != null);
	}


	void HideIfClickedOutside(GameObject panel,GameObject range ) {
		if (Input.GetMouseButton(0) && panel.activeSelf && 
			!RectTransformUtility.RectangleContainsScreenPoint(panel.GetComponent<RectTransform>(), Input.mousePosition, Camera.main))
		{
			panel.SetActive(false);
			range.SetActive (false);
		}
	}



	public void UpgrateButton(){
		if (Input.GetMouseButtonUp (0)) {
			transform.GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).gameObject.SetActive (false);
		}
		// upgradeCost is whatever the last click cached, and this check runs even at top level.
		if (PlayerStart.Money < upgradeCost) {
			return;
		}
		//turret on node nor null//
		if (turret != null && PlayerStart.Money >= upgradeCost) {
			
			// Below level 3 the upgrade is paid and the current child hidden; at level 3 nothing
			// is paid.
			if (levelofTurret < 3) { 
				
				PlayerStart.Money -= upgradeCost;
				turret.transform.GetChild (levelofTurret).gameObject.SetActive (false);
			}
			// From level 2 the counter becomes 3 and child 3 is shown; from 3 it becomes 4 and is
			// set back to 3 before returning.
			levelofTurret += 1;
		//if already at top level//
			if (levelofTurret > 3) {
				levelofTurret = 3;
				return;
			}
			GameObject turret1 = turret.transform.GetChild (levelofTurret).gameObject;
			if (turret1 == null) {
				return;
			}
			
			turret1.SetActive (true);


		}

	}



	//for sell turret function//
	public void SellButton(){
		if (Input.GetMouseButtonUp (0)) {
			transform.GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).gameObject.SetActive (false);
		}
		if (turret != null) {
			// Clamps the index so GetChild reads one of the four level children.
			if (levelofTurret >= 3) {
				levelofTurret = 3;
			}
		GameObject turretGobj = turret.transform.GetChild (levelofTurret).gameObject;
		if (turretGobj!= null) {
				TurretCost sellCostTemp =  turretGobj.GetComponent<TurretCost> ();
				// The refund comes from the TurretCost of the active level only.
				int currentSellCost = sellCostTemp.SellCost;
			PlayerStart.Money +=  currentSellCost;
			levelofTurret = 0;
			// Destroy removes the whole container at the end of the frame, after which turret
			// compares equal to null and the node can build again.
			Destroy (turret);
			return;
			}
      }

	}


	//turret details//

	void TurretInfoCanvas(){
		// Labels are chosen by substring of the container's name; the shown level is levelofTurret
		// plus one, so 1 to 4.
		TextUpgateCost.text = upgradeCost.ToString ();
		TextSellCost.text = turretCost.SellCost.ToString();
		TextTurretLevel.text = (levelofTurret + 1).ToString ();
		if (turret.name.Contains ("TowerCanonContainerAnim")) {
			TextTurretName.text = "CANON";
			TextDiscription.text = "DMG:";
						GameObject tempObj = turret.transform.GetChild (levelofTurret).gameObject;
			Turret tempTurret = tempObj.GetComponent<Turret>();
						if (levelofTurret == 0) {
				// Convert.ToInt16(x*10)/10 ends in integer division, so the shown value is a whole
				// number: 12.7 becomes 127 and then 12.
				TextTurretDamage.text = (Convert.ToInt16(tempTurret.bulletDamage * 1f *10f)/10).ToString();
						}
						if (levelofTurret == 1) {
				// Canon damage is shown as bulletDamage times 1, 2, 2 and 3 for levels 0 to 3.
				TextTurretDamage.text = (Convert.ToInt16(tempTurret.bulletDamage *20f)/10).ToString() ;
						}
						if (levelofTurret == 2 ) {
				TextTurretDamage.text = (Convert.ToInt16(tempTurret.bulletDamage *2f *10f)/10).ToString();
						}
						if (levelofTurret == 3 ) {
				TextTurretDamage.text = (Convert.ToInt16(tempTurret.bulletDamage *3f *10f)/10).ToString();
						}


		}

		if (turret.name.Contains ("TowerVioletContainerAnim")) {
			TextTurretName.text = "Venom";
			TextDiscription.text = "SLOW:";
			GameObject tempObj = turret.transform.GetChild (levelofTurret).gameObject;
			Turret tempTurret = tempObj.GetComponent<Turret>();


			TextTurretDamage.text =  (Convert.ToInt16(tempTurret.bulletSlow*10f)/10).ToString() +"%";
}

		if(turret.name.Contains("TowerRocketContainerAnim"))
			{
				TextTurretName.text = "ROCKET";
				TextDiscription.text = "DMG:";
				GameObject  tempObj = turret.transform.GetChild (levelofTurret).gameObject;
				Turret tempTurret = tempObj.GetComponent<Turret>();
				// Rocket damage is shown as bulletDamage times the level index plus one.
				if (levelofTurret == 0) {
					TextTurretDamage.text =  (Convert.ToInt16(tempTurret.bulletDamage*10f)/10).ToString() ;
					Debug.Log ("rocket damage" + tempTurret.bulletDamage.ToString());
				}
				if (levelofTurret == 1) {
					TextTurretDamage.text = (Convert.ToInt16(tempTurret.bulletDamage*20f)/10).ToString();
				}
				if (levelofTurret == 2) {
					TextTurretDamage.text = (Convert.ToInt16(tempTurret.bulletDamage* 30f)/10).ToString();
				}
				if (levelofTurret == 3) {
					TextTurretDamage.text = (Convert.ToInt16(tempTurret.bulletDamage*40f)/10).ToString() ;
				}

			}

		if(turret.name.Contains("TowerLaserContainerAnim"))
		{
			TextTurretName.text = "LASER";
			TextDiscription.text = "DMG:";

			GameObject  tempObj = turret.transform.GetChild (levelofTurret).gameObject;
			LaserBeam tempTurret = tempObj.GetComponent<LaserBeam>();
			Debug.Log ("Laser dmg: " + tempTurret.damagePerSec) ;
			// Laser and Flame show per-second damage with a /s suffix.
			TextTurretDamage.text = (Convert.ToInt16(tempTurret.damagePerSec*10f)/10).ToString() + "/s";
		}
		if(turret.name.Contains("TowerOrangerContainerAnim"))
		{
			TextTurretName.text = "Flame";
			TextDiscription.text = "DMG:";
						GameObject tempObj = turret.transform.GetChild (levelofTurret).gameObject;
						TurretFireScr tempTurret = tempObj.GetComponent<TurretFireScr> ();
			TextTurretDamage.text = (Convert.ToInt16 (tempTurret.damagePerSec * 10f) / 10).ToString() + "/s";

		}
		if(turret.name.Contains("TowerCrystalContainerAnim"))
		{
			TextTurretName.text = "CRYSTAl";
			TextDiscription.text = "Crys:";

						GameObject tempObj = turret.transform.GetChild (levelofTurret).gameObject;
						TurretCrystal tempTurret = tempObj.GetComponent<TurretCrystal> ();
						// Shows crystalPerSec and fireRate unrounded, joined by a slash.
						TextTurretDamage.text = tempTurret.crystalPerSec + "/" + tempTurret.fireRate;
		}
		if(turret.name.Contains("TowerTimeContainerAnim"))
		{
			TextTurretName.text = "SNOWGUN";
			TextDiscription.text = "SLOW:";
						GameObject tempObj = turret.transform.GetChild (levelofTurret).gameObject;
						Turret tempTurret = tempObj.GetComponent<Turret> ();
						TextTurretDamage.text = (Convert.ToInt16 (tempTurret.bulletSlow * 10f) / 10).ToString() + "%";

		}
		if(turret.name.Contains("TowerOilContainerAnim"))
		{
			TextTurretName.text = "KRIPTON";
			TextDiscription.text = "DMG:";
						GameObject tempObj = turret.transform.GetChild (levelofTurret).gameObject;
						Turret tempTurret = tempObj.GetComponent<Turret> ();
						TextTurretDamage.text = (Convert.ToInt16 (tempTurret.bulletDamage * 10f) / 10).ToString();

		}
		if(turret.name.Contains("TowerStunContainerAnim"))
		{
			TextTurretName.text = "ELECTRIC";
			TextDiscription.text = "STUN:";
						GameObject tempObj = turret.transform.GetChild (levelofTurret).gameObject;
						Turret tempTurret = tempObj.GetComponent<Turret> ();
						// The stun label reads slowTime, cut to a whole number like the damage
						// values.
						TextTurretDamage.text = (Convert.ToInt16 (tempTurret.slowTime * 10f) / 10).ToString();

		}
	}
}
