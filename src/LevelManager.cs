public class LevelManager
{
	/// <summary>
	/// The level being played.
	/// </summary>
	public LevelData LevelData_0;
}

public class LevelData
{
	public string ScenceName;

	public string LevelName;
}
