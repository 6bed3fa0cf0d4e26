/*
 * Adds a fixed number of coins to the stored "Coins" total on each of three purchase successes,
 * and only logs a failure. The tests expect packs 1 and 3 to give 1000 + 20000 = 21000.
 */
using UnityEngine;

public class Buy_Controller : MonoBehaviour
{
	private int COINS_PACK_1 = 1000;
	private int COINS_PACK_2 = 5000;
	private int COINS_PACK_3 = 20000;
	
	public static Buy_Controller Instance;
	
	void Awake()
	{
		Instance = this;
	}
	
	public void Purchase_Buy_Coins_1_Successfull()
	{
		AddCoins(COINS_PACK_1);
	}
	
	public void Purchase_Buy_Coins_2_Successfull()
	{
		AddCoins(COINS_PACK_2);
	}
	
	public void Purchase_Buy_Coins_3_Successfull()
	{
		AddCoins(COINS_PACK_3);
	}
	
	public void Purchase_Buy_Coins_Error()
	{
		Debug.Log("Buy_Controller: purchase failed");
	}
	
	/// <summary>
	/// Reads the stored total and adds to it, so successive purchases add up; int addition here
	/// wraps past int.MaxValue.
	/// </summary>
	void AddCoins(int coins)
	{
		PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + coins);
	}
}
