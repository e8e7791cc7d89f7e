// Stand-in for the Steam client API's SteamUserStats: achievements kept in memory; setting and storing fail (false) unless a SteamManager is initialized.
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamUserStats
	{
		// Achievement API name -> set.
		static readonly Dictionary<string, bool> achievements = new Dictionary<string, bool>();

		public static bool SetAchievement(string name)
		{
			if (!SteamManager.Initialized || name == null)
				return false;
			achievements[name] = true;
			return true;
		}

		public static bool GetAchievement(string name, out bool achieved)
		{
			// Readable even without a SteamManager, so the host can check after the scene ended.
			achieved = false;
			if (name == null)
				return false;
			achievements.TryGetValue(name, out achieved);
			return true;
		}

		public static bool StoreStats()
		{
			return SteamManager.Initialized;
		}

		/// <summary>For the host and tests: forgets every achievement.</summary>
		public static void Clear()
		{
			achievements.Clear();
		}
	}
}
