/*
 * Holds a turret's upgrade cost, sell cost and range, which another component sets through
 * ReciveCost.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurretCost : MonoBehaviour {
    
    public int UpgrateCost;
    public int SellCost;

    public float RangeOfTurret;

    public void ReciveCost( int UpgrateCost_ , int SellCost_ , float Range_ )
    {
        UpgrateCost = UpgrateCost_;
        SellCost = SellCost_;
        RangeOfTurret = Range_;
    }

}
