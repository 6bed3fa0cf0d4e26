using UnityEngine;

public class GameManager : MonoBehaviour
{
	public int GameLaunches;
	
	public static GameManager Instance;
	
	void Awake()
	{
		Instance = this;
		// This launch is counted on top of the stored ones.
		GameLaunches = PlayerPrefs.GetInt("GameLaunches") + 1;
		PlayerPrefs.SetInt("GameLaunches", GameLaunches);
	}
	
	public void setAdsFree(int adsFree)
	{
		PlayerPrefs.SetInt("AdsFree", adsFree);
	}
	
	public int getAdsFree()
	{
		return PlayerPrefs.GetInt("AdsFree");
	}
}
