// Stand-in for the Steam client API's SteamUserStats: achievements kept in memory; setting and storing fail (false) unless a SteamManager is initialized.
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamUserStats
	{
		// Achievement API name -> set. storeCount counts successful StoreStats calls.
		static readonly Dictionary<string, bool> achievements = new Dictionary<string, bool>();
		static int storeCount;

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
			if (!SteamManager.Initialized)
				return false;
			storeCount++;
			return true;
		}

		/// <summary>For the host and tests: the number of StoreStats calls that went through.</summary>
		public static int StoreCount
		{
			get { return storeCount; }
		}

		/// <summary>For the host and tests: forgets every achievement and the store count.</summary>
		public static void Clear()
		{
			achievements.Clear();
			storeCount = 0;
		}
	}
}
