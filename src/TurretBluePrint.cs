/*
 * Serializable record grouping a prefab with its cost and upgrade cost.
 */
using UnityEngine;

[System.Serializable]
public class TurretBluePrint
{
	public GameObject prefab;
	public int cost;
	public int upgradeCost;
}
