using UnityEngine;

public class GameManger : SingletonDontDestoryUnity<GameManger>
{
	// Analytics event and parameter names. Their texts are not in these files, so each holds its
	// own field name.
	public static string string_2 = "string_2";
	public static string string_3 = "string_3";
	public static string string_4 = "string_4";
	public static string string_10 = "string_10";
	public static string string_15 = "string_15";
	public static string string_16 = "string_16";
	public static string string_17 = "string_17";
	public static string string_18 = "string_18";
	public static string string_19 = "string_19";
	public static string string_24 = "string_24";
	public static string string_25 = "string_25";
	public static string string_26 = "string_26";
	public static string string_33 = "string_33";

	public LevelManager LevelManager = new LevelManager();

	/// <summary>
	/// The scene that the "Empty" scene loads next.
	/// </summary>
	public string NextSceneName;

	/// <summary>
	/// The state that the menu opens in, kept by ExitGamein.
	/// </summary>
	public MenuUIManager.UIState MenuStartState;

	// The analytics service is not part of this build, so events go to the log.
	public void FlurrySend(string eventName)
	{
		Debug.Log("Flurry " + eventName);
	}

	public void FlurrySend(string eventName, string key, string value)
	{
		Debug.Log("Flurry " + eventName + " " + key + "=" + value);
	}

	public void DisableFeatureView()
	{
		CytarenSdk.Instance.HideFeatureView();
	}

	public void showFeatureView(int type)
	{
		CytarenSdk.Instance.ShowFeatureView(type);
	}

	public void UnloadResources()
	{
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Leaves the level for the menu, which opens in the given state.
	/// </summary>
	public void ExitGamein(MenuUIManager.UIState state)
	{
		this.MenuStartState = state;
		this.NextSceneName = "Menu";
		this.UnloadResources();
		Application.LoadLevel("Empty");
	}
}
