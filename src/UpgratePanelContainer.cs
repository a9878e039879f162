using UnityEngine;

/// <summary>
/// Holds the saved unlock state of the Time, Oil and Stun turrets, which SaveBtn writes back.
/// </summary>
public class UpgratePanelContainer : MonoBehaviour
{
    public static int TurretTimeUnlCheckInt;
    public static int TurretOilUnlCheckInt;
    public static int TurretStunUnlCheckInt;

    void Awake()
    {
        TurretTimeUnlCheckInt = PlayerPrefs.GetInt("TurretTimeUnlInt");
        TurretOilUnlCheckInt = PlayerPrefs.GetInt("TurretOilUnlInt");
        TurretStunUnlCheckInt = PlayerPrefs.GetInt("TurretStunUnlInt");
    }
}
