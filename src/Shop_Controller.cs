/*
 * Adds a reward to the stored coin total, under the same "Coins" key that Buy_Controller uses.
 */
using UnityEngine;

public class Shop_Controller : MonoBehaviour
{
	public static Shop_Controller Instance;
	
	void Awake()
	{
		Instance = this;
	}
	
	public void AddVideoRewardCoins(int reward)
	{
		PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + reward);
	}
}
