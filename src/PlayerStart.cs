using UnityEngine;

/// <summary>
/// Holds the level's money. The static outlives the scene, so each level sets it to its start value
/// when it loads.
/// </summary>
public class PlayerStart : MonoBehaviour
{
    public static int Money;
    public int startMoney = 40;

    void Awake()
    {
        Money = startMoney;
    }
}
