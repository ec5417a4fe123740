/*
 * Asset holding an integer array of upgrade costs, created through the "UpgradeCost" asset menu.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "UpgradeCost")]
public class UpgradeCosts : ScriptableObject
{
	public int[] CostLevels;

}
