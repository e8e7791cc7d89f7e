using UnityEngine;
using Steamworks;

/// <summary>
/// The game's Steam achievements. m_Achievements is indexed by the AchievementId values; callers
/// check SteamManager.Initialized before unlocking.
/// </summary>
public class CP99StatsAndAchievements : MonoBehaviour
{
	public enum AchievementId
	{
		FIRETEAM_MEDAL = 0,
		FIRETEAM_GOLD = 1,
		TARGETPRACTICE_GOLD = 2,
		GOALIEPRACTICE_GOLD = 3,
		UNUSED_4 = 4,
		UNUSED_5 = 5,
		UNUSED_6 = 6,
		THREE_GOALS_SCOREMODE = 7,
		THREE_GOALS_TIMED = 8,
		TEN_MINUTE_MATCH = 9,
		MINEFIELD_NO_DEATHS = 10
	}

	public class Achievement
	{
		public AchievementId id;
		public string name;
		public string description;
		public bool achieved;

		public Achievement(AchievementId id_, string name_, string description_)
		{
			id = id_;
			name = name_;
			description = description_;
		}
	}

	// Entry i has id i. 4 to 6 are never unlocked by the game.
	public Achievement[] m_Achievements = new Achievement[] {
		new Achievement(AchievementId.FIRETEAM_MEDAL, "Fire Team Medal", "Earn a medal in the Fire team challenge"),
		new Achievement(AchievementId.FIRETEAM_GOLD, "Fire Team Gold", "Earn gold in the Fire team challenge"),
		new Achievement(AchievementId.TARGETPRACTICE_GOLD, "Target Practice Gold", "Earn gold in target practice"),
		new Achievement(AchievementId.GOALIEPRACTICE_GOLD, "Goalie Practice Gold", "Earn gold in goalie practice"),
		new Achievement(AchievementId.UNUSED_4, "Unused 4", ""),
		new Achievement(AchievementId.UNUSED_5, "Unused 5", ""),
		new Achievement(AchievementId.UNUSED_6, "Unused 6", ""),
		new Achievement(AchievementId.THREE_GOALS_SCOREMODE, "Three Goals", "Score three goals in a score-mode match"),
		new Achievement(AchievementId.THREE_GOALS_TIMED, "Three Goals Timed", "Score three goals in a timed match"),
		new Achievement(AchievementId.TEN_MINUTE_MATCH, "Long Game", "Play a timed match of ten minutes"),
		new Achievement(AchievementId.MINEFIELD_NO_DEATHS, "Minefield Survivor", "Win on Minefield without dying")
	};

	/// <summary>
	/// Marks the achievement as achieved and sets it on Steam under its id name, then stores.
	/// </summary>
	public void UnlockAchievement(Achievement achievement)
	{
		achievement.achieved = true;

		SteamUserStats.SetAchievement(achievement.id.ToString());
		SteamUserStats.StoreStats();
	}
}
