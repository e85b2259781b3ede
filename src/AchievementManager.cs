using UnityEngine;

public class AchievementData
{
	public string Name;

	public int Goal;
}

public class AchievementManager : Singleton<AchievementManager>
{
	private AchievementData summoner = new AchievementData { Name = "Summoner", Goal = 5 };

	/// <summary>
	/// Counts a revive; reaching the goal shows the achievement.
	/// </summary>
	public void AddAchievementSummoner()
	{
		int count = PlayerPrefs.GetInt("AchievementSummoner") + 1;
		PlayerPrefs.SetInt("AchievementSummoner", count);
		if (count == this.summoner.Goal)
		{
			SingletonUnity<UITopMenu>.Instance.Toast(this.summoner, 3f);
		}
	}
}
