/*
 * Opens the leaderboard, reports scores to LEADERBOARD_ID and unlocks achievements by score
 * through Unity's Social API, passing no callback.
 */
using UnityEngine;

public class GooglePlayWrapper : MonoBehaviour
{
	private string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
	
	// Each achievement is unlocked by a score of at least its own.
	private string[] ACHIEVEMENT_IDS = { "YOUR_ACHIEVEMENT_ID_1", "YOUR_ACHIEVEMENT_ID_2", "YOUR_ACHIEVEMENT_ID_3" };
	private int[] ACHIEVEMENT_SCORES = { 100, 1000, 10000 };
	
	public static GooglePlayWrapper Instance;
	
	void Awake()
	{
		Instance = this;
	}
	
	public void openLeaderboard()
	{
		Social.ShowLeaderboardUI();
	}
	
	public void submitScore(int score)
	{
		Social.ReportScore(score, LEADERBOARD_ID, null);
	}
	
	public void sumbitScoreForAchievements(int score)
	{
		for(int i = 0; i < ACHIEVEMENT_IDS.Length; i++)
		{
			// The two arrays are read in parallel by index. A score of 1000 unlocks IDs 1 and 2
			// but not 3, and each call reports unlocked ones again.
			if(score >= ACHIEVEMENT_SCORES[i])
				Social.ReportProgress(ACHIEVEMENT_IDS[i], 100.0, null);
		}
	}
}
