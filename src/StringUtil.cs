public static class StringUtil
{
	public static string GetPlayingObjectInfoStr(LevelManager levelManager)
	{
		return levelManager.LevelData_0.LevelName;
	}
}
