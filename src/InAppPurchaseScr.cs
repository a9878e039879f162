/*
 * Drives a gold purchase canvas. BuyGoldBtn opens it and sets the static hideOtherCanvasBool,
 * which Update passes each frame to the other canvas Animator's HideWorld parameter. A click
 * outside both the panel and its button closes it again. The four purchase methods forward to
 * UnittyIAP.Instance, and every button method sets the static soundBtnBool, which Update turns
 * into one button sound. Start must run before Update, which relies on the animator and sound
 * controller it looks up.
 */
using UnityEngine;

using UnityEngine.UI;

using System;

public class InAppPurchaseScr : MonoBehaviour {
	//Button
	public GameObject BuyGoldCanvas;
	Animator purchaseAnim;
    bool showPurchaseAnim;

    public GameObject OtherCanvas;
    Animator otherCanvasAnim;
    /// <summary>
    /// Static, so every instance of this script and any other class share one hide flag.
    /// </summary>
    static public bool hideOtherCanvasBool = false;

	public GameObject ElectricPanel;
	public Button buttonBuyGold;
	public Text textGold;

	//Sound
	public static bool soundBtnBool ;
	SoundController sc ;
	bool switchShowPurchaseCanvas ;

	//MyProductId
	string MyProductSKU = "gold800";
	string MyProductSKU1 = "tower";
	string MyProductSKU2 = "tower2";
	string MyProductSKU3 = "tower3";

	// Use this for initialization
	void Start () {
		purchaseAnim = BuyGoldCanvas.GetComponent<Animator> ();
        otherCanvasAnim = OtherCanvas.GetComponent<Animator>();
        switchShowPurchaseCanvas = true;
		sc = GameObject.FindGameObjectWithTag ("SoundAdsController").GetComponent<SoundController> ();

    }
	//Payement  Func///////////////////////////////
	public void NopTienMau(){	//nạp tiền
			UnittyIAP.Instance.Buy80golds();

		soundBtnBool = true;

	}

	public void NopTienMau1(){	//nạp tiền
			UnittyIAP.Instance.Buy300golds();
		soundBtnBool = true;

	}

	public void NopTienMau2(){	//nạp tiền		
			UnittyIAP.Instance.Buy600golds();
		soundBtnBool = true;

	}

	public void NopTienMau3(){	//nạp tiền		
			UnittyIAP.Instance.Buy1500golds();
		soundBtnBool = true;

	}
	//End Payment///////////////////////////////////////

	public void BuyGoldBtn(){
		BuyGoldCanvas.SetActive (true);
        hideOtherCanvasBool = true;
        SelecScrollCotroller.showAnim = false;

        soundBtnBool = true;

	}
		
	void Update () {

        // Runs before the animator update so a closing click clears hideOtherCanvasBool in the
        // same frame.
        HideIfClickedOutside(BuyGoldCanvas, buttonBuyGold.gameObject);
        otherCanvasAnim.SetBool("HideWorld", hideOtherCanvasBool);
        // The panel just mirrors SelecScrollCotroller.showAnim, which BuyGoldBtn clears and a
        // closing click sets again.
        if (ElectricPanel != null)
        {
            if (SelecScrollCotroller.showAnim)
            {
                ElectricPanel.SetActive(true);
            }
            else if (!SelecScrollCotroller.showAnim)
            {
                ElectricPanel.SetActive(false);
            }
        }

		if (textGold) { 
			// Read again every frame; a missing Gold key shows 0.
			textGold.text = PlayerPrefs.GetInt ("Gold").ToString ();
		}
		//soundManagerment
		if (soundBtnBool) {
			// Plays once per set, then clears, so several button presses in one frame give one
			// sound.
			sc.PlaySound (sc.soundSetting.audioS, Vector3.zero, sc.soundSetting.buttonSounds [0] , true , 1 , 1.2f);
			soundBtnBool = false;
		}
	}

	/// <summary>
	/// Closes only on a left click outside the panel; a click on the opening button is ignored. The
	/// null camera argument suits screen space overlay canvases.
	/// </summary>
	void HideIfClickedOutside(GameObject panel_ ,GameObject btn_){
		if (Input.GetMouseButtonDown (0) && panel_.activeSelf
			&& !RectTransformUtility.RectangleContainsScreenPoint(panel_.GetComponent<RectTransform>(),Input.mousePosition,null)){

			if (RectTransformUtility.RectangleContainsScreenPoint (btn_.GetComponent<RectTransform>(), Input.mousePosition, null)) {
				return;
			}
			panel_.SetActive (false);
            hideOtherCanvasBool = false;
            if (ElectricPanel != null)
            {
                // Only when ElectricPanel exists, undoing the false set by BuyGoldBtn.
                SelecScrollCotroller.showAnim = true;
            }

        }
	}
}
