using System;
using UnityEngine;

/// <summary>
/// The player's saved data, kept in PlayerPrefs. A new player has level 1, full energy and nothing
/// else.
/// </summary>
public static class PlayerDataManager
{
	/// <summary>
	/// Two points for each of the top bar's five energy icons.
	/// </summary>
	public const int MaxEnergy = 10;

	/// <summary>
	/// Seconds of real time that refill one energy point.
	/// </summary>
	public const long EnergyPointSeconds = 600;

	public static int GetCurrentCoinsOne()
	{
		return PlayerPrefs.GetInt("CoinsOne");
	}

	public static int GetCurrentCoinsTwo()
	{
		return PlayerPrefs.GetInt("CoinsTwo");
	}

	public static void AddCoinsOne(int number)
	{
		PlayerPrefs.SetInt("CoinsOne", GetCurrentCoinsOne() + number);
	}

	public static void AddConisTwo(int number)
	{
		PlayerPrefs.SetInt("CoinsTwo", GetCurrentCoinsTwo() + number);
	}

	/// <summary>
	/// Returns the diamonds left; when there are too few, spends nothing and returns the negative
	/// shortfall.
	/// </summary>
	public static int UseCoinsTwo(int number)
	{
		int left = GetCurrentCoinsTwo() - number;
		if (left >= 0)
		{
			PlayerPrefs.SetInt("CoinsTwo", left);
		}
		return left;
	}

	public static int GetPlayerLevel()
	{
		return PlayerPrefs.GetInt("PlayerLevel", 1);
	}

	public static float GetPlayerLevelProgress()
	{
		return PlayerPrefs.GetFloat("PlayerLevelProgress");
	}

	public static int GetPlayerEnergy()
	{
		return PlayerPrefs.GetInt("Energy", MaxEnergy);
	}

	/// <summary>
	/// Adds a point for each whole interval since the last point. EnergyTime holds that time in Unix
	/// seconds, so the refill goes on across runs; while energy is full it follows the clock, so the
	/// next drop waits a whole interval.
	/// </summary>
	public static void UpdatePlayerEnergy()
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		long last = long.Parse(PlayerPrefs.GetString("EnergyTime", now.ToString()));
		long points = (now - last) / EnergyPointSeconds;
		int energy = GetPlayerEnergy();
		if (energy + points >= MaxEnergy)
		{
			energy = Math.Max(energy, MaxEnergy);
			last = now;
		}
		else
		{
			energy += (int)points;
			last += points * EnergyPointSeconds;
		}
		PlayerPrefs.SetInt("Energy", energy);
		PlayerPrefs.SetString("EnergyTime", last.ToString());
	}

	public static int GetSummoner()
	{
		return PlayerPrefs.GetInt("Summoner");
	}

	public static void UseSummoner()
	{
		PlayerPrefs.SetInt("Summoner", GetSummoner() - 1);
	}

	/// <summary>
	/// Flags the next load of the level as a revive.
	/// </summary>
	public static void SetUseAgain(bool useAgain)
	{
		PlayerPrefs.SetInt("UseAgain", useAgain ? 1 : 0);
	}

	public static void SaveNotification(int type, bool on)
	{
		PlayerPrefs.SetInt("Notification" + type, on ? 1 : 0);
	}

	/// <summary>
	/// True while the question for this notification type has not been shown.
	/// </summary>
	public static bool ReadNotificationTips(int type)
	{
		return PlayerPrefs.GetInt("NotificationTips" + type) == 0;
	}

	public static void SaveNotificationTips(int type)
	{
		PlayerPrefs.SetInt("NotificationTips" + type, 1);
	}

	public static void Save()
	{
		PlayerPrefs.Save();
	}
}
