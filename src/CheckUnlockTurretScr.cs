/*
 * Sets a shop button's sprite and drag behaviour from stored unlock flags when the scene starts.
 * Start reads three PlayerPrefs integers and picks one by a substring of the GameObject's name. A
 * value of 0 shows the locked sprite with DragDropScr disabled, and 1 shows the unlocked sprite
 * with it enabled. The Button and DragDropScr must sit on the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckUnlockTurretScr : MonoBehaviour
{
    private int TurretTimeUnlCheckInt;
    private int TurretOilUnlCheckInt;
    private int TurretStunUnlCheckInt;
    public Sprite lockSprite;
    public Sprite unlockSprite;
    DragDropScr dragDropScr;
    Button thisBtn;



    // Use this for initialization
    void Start()
    {
        // A key that was never set reads as 0, so a turret counts as locked until its flag is
        // stored as 1.
        TurretTimeUnlCheckInt = PlayerPrefs.GetInt("TurretTimeUnlInt");
        TurretOilUnlCheckInt = PlayerPrefs.GetInt("TurretOilUnlInt");
        TurretStunUnlCheckInt = PlayerPrefs.GetInt("TurretStunUnlInt");
        thisBtn = gameObject.GetComponent<Button>();
        dragDropScr = gameObject.GetComponent<DragDropScr>();
        // Names are tested in this order and only the first match applies; a value other than 0 or
        // 1 leaves the button as the scene set it.
        if (gameObject.name.Contains("ShopTimelTurret"))
        {
            if (TurretTimeUnlCheckInt == 0)
            {
                thisBtn.image.sprite = lockSprite;
                dragDropScr.enabled = false;
            }
            if (TurretTimeUnlCheckInt == 1)
            {
                thisBtn.image.sprite = unlockSprite;
                dragDropScr.enabled = true;
            }
        }
        else if (gameObject.name.Contains("ShopOilTurret"))
        {
            if (TurretOilUnlCheckInt == 0)
            {
                thisBtn.image.sprite = lockSprite;
                dragDropScr.enabled = false;
            }
            if (TurretOilUnlCheckInt == 1)
            {
                thisBtn.image.sprite = unlockSprite;
                dragDropScr.enabled = true;
            }
        }
        else if (gameObject.name.Contains("ShopStunTurret"))
        {
            if (TurretStunUnlCheckInt == 0)
            {
                thisBtn.image.sprite = lockSprite;
                dragDropScr.enabled = false;
            }
            if (TurretStunUnlCheckInt == 1)
            {
                thisBtn.image.sprite = unlockSprite;
                dragDropScr.enabled = true;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
