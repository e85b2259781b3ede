using System.Collections.Generic;

public static class LocalizationText
{
	/// <summary>
	/// The game's text table.
	/// </summary>
	private static Dictionary<string, string> texts = new Dictionary<string, string>
	{
		{ "Left", " left" }
	};

	/// <summary>
	/// An unknown key comes back as itself.
	/// </summary>
	public static string GetLocalizeTextByKey(string key)
	{
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
