/*
 * Drag-and-drop handler for a shop button: while dragging it shows a copy of the icon at the
 * pointer if the button's money threshold is met, otherwise plays an out-of-money animation, and
 * tells Shop which turret to select. On release it builds on the Node under the pointer, or for
 * button 10 triggers a timed blast collider and resets WaySpawner's countdown. TouchMap panning is
 * off during a drag and restored at its end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class DragDropScr : MonoBehaviour,IDragHandler, IEndDragHandler
{
	public GameObject outCrystalParticleGoj;
	public GameObject PrefabTurretIconGobj;
	public GameObject ShopGobj;
	public GameObject outCrystalAnim;
	public GameObject outCrystalContainer;
	private GameObject object_;
	private Shop shopScr ;

	private GameObject prefabInstance;
	/// <summary>
	/// Chooses the turret, price and Shop selection; values 1 to 10 are handled, 10 being the
	/// countdown-gated blast.
	/// </summary>
	public int numOfButton;

	private CircleCollider2D boomCollider;
	private Animator boomAnim;

	/// <summary>
	/// Lets ShowOutCrystalAnim spawn its animation only once until OnEndDrag clears a failed drop.
	/// </summary>
	private bool checkShowOutCrystalBool;
	/// <summary>
	/// Set each drag frame by CheckDragableIconOfTurret and read by OnEndDrag to decide whether
	/// anything happens.
	/// </summary>
	private bool  dropableBool;
	
	
	void Start()
	{
		//Instantiateが生成すること
		if (PrefabTurretIconGobj) {
			// One hidden copy of the icon is made up front and reused for every drag.
			prefabInstance = Instantiate (PrefabTurretIconGobj);
			prefabInstance.SetActive (false);
		}
		if (ShopGobj) {
			shopScr = ShopGobj.GetComponent<Shop> ();
		}
		checkShowOutCrystalBool = true;
	}
	
	
	public void OnDrag(PointerEventData eventData)
	{

		CheckDragableIconOfTurret();
		
		//drag時　mouse＆touch　＞＞＞　position検査　
		//込の"Vector2(posEnd..)"はRaycast2Dを使用ために、Rayをmouse＆Touchに沿って切る。
		RaycastHit2D[] hits = Physics2D.RaycastAll((Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);
		//当たったかどうかの調べが"if"になる 
		if (hits != null && hits.Length > 0) {
			// Selection is repeated on every drag frame while the pointer is over any collider.
			if (numOfButton == 1) {
				shopScr.SelectCanonTurret ();
			} else if (numOfButton == 2) {
				shopScr.SelectVenomTurret ();
			} else if (numOfButton == 3) {
				shopScr.SelectRocketTurret ();
			} else if (numOfButton == 4) {
				shopScr.SelectLaserTurret ();
			} else if (numOfButton == 5) {
				shopScr.SelectFireTurret ();
			} else if (numOfButton == 6) {
				// Button 6 is also gated on WaySpawner.StartGameBool, both here and in the money
				// check.
				if(WaySpawner.StartGameBool==true)
				{shopScr.SelectAnotherTurret6 ();}
			} else if (numOfButton == 7) {
				shopScr.SelectTimeTurret ();
			} else if (numOfButton == 8) {
				shopScr.SelectOilTurret ();
			} else if (numOfButton == 9) {
				shopScr.SelectStunTurret ();
			} else if (numOfButton == 10) {
			}
			TouchMap.isPanning=false;
		} else {
			TouchMap.isPanning=false;
		}
		
	}
	
	void CheckDragableIconOfTurret()
	{
		Vector3 menuPos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		menuPos.z=0;
		
		
		
		// Each button compares PlayerStart.Money with its own fixed price, e.g. button 1 needs 13,
		// so 12 money leaves dropableBool false and plays the out-of-money animation.
		if (numOfButton == 1) {
			if (PlayerStart.Money >= 13) {
				prefabInstance.SetActive (true);
				prefabInstance.transform.position = menuPos;
				dropableBool = true;
		
			} else {
				dropableBool = false;
				ShowOutCrystalAnim();
			}
		}
		
		else if (numOfButton == 2) {
			if (PlayerStart.Money >= 17) {
				prefabInstance.SetActive (true);
				prefabInstance.transform.position = menuPos;
				dropableBool = true;
			} else {
				dropableBool = false;
				ShowOutCrystalAnim();
			}
		}

		else if (numOfButton == 3) {
			
						if (PlayerStart.Money >= 26) {
							dropableBool = true;
							prefabInstance.SetActive (true);
							prefabInstance.transform.position = menuPos;
						} else {
							dropableBool = false;
							ShowOutCrystalAnim();
						
						}
					} else if (numOfButton == 4) {
						if (PlayerStart.Money >= 55) {
							dropableBool = true;
							prefabInstance.SetActive (true);
							prefabInstance.transform.position = menuPos;
						} else {
							dropableBool = false;
							ShowOutCrystalAnim();
						}
					} else if (numOfButton == 5) {
						if (PlayerStart.Money >= 40) {
							dropableBool = true;
							prefabInstance.SetActive (true);
							prefabInstance.transform.position = menuPos;
						} else {
							dropableBool = false;
							ShowOutCrystalAnim();
						}
					} else if (numOfButton == 6) {//Anothweturrent
						if (PlayerStart.Money >= 25 && WaySpawner.StartGameBool == true) {
							dropableBool = true;
							prefabInstance.SetActive (true);
							prefabInstance.transform.position = menuPos;
						} else {
							dropableBool = false;
							ShowOutCrystalAnim();
						}
					} else if (numOfButton == 7) {
						if (PlayerStart.Money >= 30) {
							dropableBool = true;
							prefabInstance.SetActive (true);
							prefabInstance.transform.position = menuPos;
						} else {
							dropableBool = false;
							ShowOutCrystalAnim();
						}
					} else if (numOfButton == 8) {
						if (PlayerStart.Money >= 45) {
							dropableBool = true;
							prefabInstance.SetActive (true);
							prefabInstance.transform.position = menuPos;
						} else {
							dropableBool = false;
							ShowOutCrystalAnim();
						}
					} else if (numOfButton == 9) {
						if (PlayerStart.Money >= 45) {
							dropableBool = true;
							prefabInstance.SetActive (true);
							prefabInstance.transform.position = menuPos;
						} else {
							dropableBool = false;
							ShowOutCrystalAnim();
						}
					} else if (numOfButton == 10) {
						// The blast depends on the countdown, not money, and its collider stays
						// off while dragging so nothing is hit early.
						if (WaySpawner.boomCountDown <= 0) {
							dropableBool = true;
							prefabInstance.SetActive (true);
							prefabInstance.transform.position = menuPos;
							boomCollider = prefabInstance.GetComponent<CircleCollider2D> ();
							boomCollider.enabled = false;
						} else {
							dropableBool = false;
						}
					}
		
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		// A refused drop resets the animation flag and restores panning, building nothing.
		if (dropableBool==false) {
			checkShowOutCrystalBool=true;
			TouchMap.isPanning = true;
			return;
		}
		if (numOfButton != 10)
        {
			// Only the first collider at the pointer counts here, unlike the RaycastAll in OnDrag.
			prefabInstance.SetActive (false);
			//build tower and node 衝突を検査するcode 
			//"touchのend"の三つの内容を説明する。
			//1st,touchされた時の画面の場所をcheck 
			RaycastHit2D hit = Physics2D.Raycast((Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);
			
			//2nd,touchされた場所＆ゲームぼーど部分と突き差っているかをcheck 
			//touchされたGameobjにgetコンポネットをする
			if(hit.collider)
			{
				GameObject touchedNode=hit.collider.gameObject;
				Node node=touchedNode.GetComponent<Node>();
				// A collider without a Node, such as a creep, builds nothing.
				if(node) node.BuildTurretOnThisNode();
			}
			//touchされた場所＆ゲームぼーど部分と突き差っているかをcheck 
			//これは何も繋がらない時。その時は"Log"をする。 
			else{
				Debug.Log("Cant build here");
			}
		}
		
		
		if (numOfButton == 10) {
			boomAnim=prefabInstance.GetComponent<Animator>();
			boomAnim.SetTrigger("BoomTrigger");
			// Starts the blast window: collider on after 1 s, off 0.2 s later.
			StartCoroutine (DisableBoom (1f, 0.2f));
			
		}
		
		TouchMap.isPanning = true;

	}


	IEnumerator DisalbeOutCrysParticle()
	{
		yield return new WaitForSeconds(0.8f);
	}
	IEnumerator DisableBoom(float time1_, float time2_)
	{
		yield return new WaitForSeconds (time1_);
		// Enabling the collider is when the blast can hit, and the countdown restarts at that
		// moment.
		boomCollider.enabled = true;
		WaySpawner.boomCountDown = WaySpawner.maxboomCountDown;
		
		yield return new WaitForSeconds (time2_);
		boomCollider.enabled = false;
		prefabInstance.SetActive (false);
	}

	public void ShowOutCrystalAnim()
	{
		// Without the flag, each drag frame would spawn another animation.
		if(checkShowOutCrystalBool==true)
		{			
			object_ = Instantiate(outCrystalAnim);
			// Parented to the container and zeroed so it appears at the container's position.
			object_.transform.SetParent(outCrystalContainer.transform);
			object_.transform.localPosition = Vector3.zero;
			Debug.Log("a");
			checkShowOutCrystalBool=false;
		}
	}

}
