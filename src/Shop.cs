/*
 * Turns shop button presses into a build selection. Each Select method hands its blueprint to the
 * BuildManager singleton, calls a Pass method such as PassCanon1 on the ReadTurretCsv3 component,
 * then copies that component's cost_ into the blueprint's cost as a 16-bit integer. Start fetches
 * both references, so it must run before any Select method.
 */
using UnityEngine;
using System;

public class Shop : MonoBehaviour {

	public TurretBluePrint CanonGun;
    public TurretBluePrint VenomGun;
    public TurretBluePrint RocketTurret;
    public TurretBluePrint LaserTurret;
    public TurretBluePrint FireTurret;
    public TurretBluePrint theSecondTurret6;
    public TurretBluePrint TimeTurret;
    public TurretBluePrint OilTurret;
    public TurretBluePrint StunTurret;

    private ReadTurretCsv3 readTurretCsv;

    BuildManager buildManager;

    void Start ()
    {
        buildManager = BuildManager.instance;
        // Needs an object tagged MainCamera that carries a ReadTurretCsv3 component; otherwise
        // each Select method throws.
        readTurretCsv = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ReadTurretCsv3>();
    }

    public void SelectCanonTurret()
    {
        buildManager.SelectTurretToBuild(CanonGun);
        readTurretCsv.PassCanon1();

        // Convert.ToInt16 rounds to the nearest whole number with halves going to even, so 12.5
        // becomes 12, and values outside the short range throw OverflowException.
        CanonGun.cost = Convert.ToInt16(readTurretCsv.cost_);
    }

    public void SelectVenomTurret()
    {
        buildManager.SelectTurretToBuild(VenomGun);
        readTurretCsv.PassSlow1();


        VenomGun.cost = Convert.ToInt16(readTurretCsv.cost_);
    }

    public void SelectRocketTurret()
    {
        buildManager.SelectTurretToBuild(RocketTurret);
        readTurretCsv.PassRocket1();


        RocketTurret.cost = Convert.ToInt16(readTurretCsv.cost_);
    }

    public void SelectLaserTurret()
    {
        buildManager.SelectTurretToBuild(LaserTurret);
        readTurretCsv.PassLaser1();


        LaserTurret.cost = Convert.ToInt16(readTurretCsv.cost_);
    }

    public void SelectFireTurret()
    {
        buildManager.SelectTurretToBuild(FireTurret);
        readTurretCsv.PassFire1();

        FireTurret.cost = Convert.ToInt16(readTurretCsv.cost_);
    }

    public void SelectAnotherTurret6()
    {
        buildManager.SelectTurretToBuild(theSecondTurret6);
        readTurretCsv.PassCrystal1();

        theSecondTurret6.cost = Convert.ToInt16(readTurretCsv.cost_);
    }

    public void SelectTimeTurret()
    {
        buildManager.SelectTurretToBuild(TimeTurret);
        readTurretCsv.PassTime1();

        TimeTurret.cost = Convert.ToInt16(readTurretCsv.cost_);
    }

    public void SelectOilTurret()
    {
        buildManager.SelectTurretToBuild(OilTurret);
        readTurretCsv.PassOil1();

        OilTurret.cost = Convert.ToInt16(readTurretCsv.cost_);
    }

    public void SelectStunTurret()
    {
        buildManager.SelectTurretToBuild(StunTurret);
        readTurretCsv.PassStun1();

        StunTurret.cost = Convert.ToInt16(readTurretCsv.cost_);
    }

    void Update()
    {

    }

}
