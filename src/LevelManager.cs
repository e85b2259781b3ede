public class LevelManager
{
	/// <summary>
	/// The level being played.
	/// </summary>
	public LevelData CurrentLevelData;
}

public class LevelData
{
	public string ScenceName;

	public string LevelName;
}
