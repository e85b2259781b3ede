/// <summary>
/// Gives the LevelName of the level manager's current level data.
/// </summary>
public static class StringUtil
{
	public static string GetPlayingObjectInfoStr(LevelManager levelManager)
	{
		return levelManager.CurrentLevelData.LevelName;
	}
}
