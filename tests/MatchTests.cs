/*
 * Drives whole matches in the arena scene and checks their outcomes. Play builds a two-player
 * versus lineup, sets the game mode, makes a "MatchOver" load build that scene, and runs 3.1
 * seconds so play has begun. It stores the GameManager in the game field, which Player, GoalOf and
 * PuckCollider all read, so Play (or a direct Scenes.Arena call) must come before them. Goals are
 * made either through Program.Score or by sending the goal trigger message by hand. The asserts
 * cover scores, goal texts, player and saved account stats, the timed clock, sudden death, the
 * replay, the match-over screen and a Steam achievement.
 */
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

/// <summary>The versus match of the start issue, in the example's Arena3D scene.</summary>
public class MatchTests : World
{
	GameManager game;

	GameManager Play(int goalsToWin = 1, bool steam = false, GameModeManager.GameMode mode = GameModeManager.GameMode.SCORE)
	{
		// ALICE lands on team 0 and BOB on team 1, as the goal-rule cases below rely on.
		Scenes.Versus(goalsToWin, "ALICE", "BOB");
		GameModeManager.gameMode = mode;
		// Only a load of "MatchOver" builds anything; any other level name leaves the scene empty.
		Host.BuildLevel = level => { if (level == "MatchOver") Scenes.MatchOver(); };
		game = Scenes.Arena(steam);
		Host.Wake();
		Host.Run(3.1f);
		return game;
	}

	/// <summary>
	/// Single throws unless exactly one member across both teams has the name, so player names must
	/// be unique.
	/// </summary>
	BallData Player(string name) { return game.teams.SelectMany(t => t.members).Single(m => m.playerData.account.name == name); }
	/// <summary>
	/// With two teams this picks the goal whose otherTeam is not the given team, so a puck in
	/// GoalOf(0) scores for teams[1]; Single needs exactly one such goal.
	/// </summary>
	Goal GoalOf(int team) { return Object.FindObjectsOfType(typeof(Goal)).Cast<Goal>().Single(g => g.otherTeam != game.teams[team]); }
	Collider2D PuckCollider { get { return game.puck.GetComponent<Collider2D>(); } }

	void Touch(BallData ball)
	{
		// Sends the collision message straight to the player as if it had hit the puck, then steps
		// one frame before the caller goes on.
		ball.SendMessage("OnCollisionEnter2D", new Collision2D(PuckCollider));
		Host.Frame();
	}

	void PlayUntil(string level, string scorer)
	{
		// Capped at 60 * 200 = 12,000 frames; if the level never loads, the loop ends and the
		// caller's asserts fail instead of hanging.
		for (int frame = 0; frame < 60 * 200 && Application.loadedLevelName != level; frame++)
		{
			Host.Frame();
			// Scores only in open play (countdown done, round running, no replay), so every Score
			// call here can count.
			if (scorer != null && game.startCountdown <= 0 && !game.roundOver && !game.replayManager.replaying) Program.Score(game, Player(scorer));
		}
	}

	[Fact]
	public void ScoreModeMatchToTheTargetSavesWinsLossesAndStatsAndLoadsMatchOver()
	{
		Play(goalsToWin: 2);

		// With two goals to win, ALICE scores twice, giving her one win and two goals and BOB one
		// loss.
		PlayUntil("MatchOver", "ALICE");

		Assert.Equal("MatchOver", Application.loadedLevelName);
		Assert.Empty(Host.Errors);
		// Reloads from storage so the asserts check what was saved, not what is held in memory.
		AccountManager.LoadAccounts();
		Account alice = AccountManager.accounts.Single(a => a.name == "ALICE"), bob = AccountManager.accounts.Single(a => a.name == "BOB");
		Assert.Equal(new[] { 1, 0, 2 }, new[] { alice.wins, alice.losses, alice.goals });
		Assert.Equal(new[] { 0, 1, 0 }, new[] { bob.wins, bob.losses, bob.goals });
	}

	[Theory]
	[InlineData(null, false, 1, "Goal!")]          // a loose puck nobody carried scores for otherTeam
	[InlineData("ALICE", false, 1, "Oopsie!")]     // last carried by the defending team: an own goal
	[InlineData("BOB", false, 1, "Goal!")]         // last carried by the scoring team: the carrier's goal
	[InlineData("BOB", true, 1, "Slam Dunk!")]     // carried in by the scoring team
	[InlineData("ALICE", true, 0, "")]             // carried in by the defending team: no goal
	public void GoalRulesIntoTeamZerosGoal(string carrier, bool carried, int scored, string text)
	{
		Play();
		if (carrier != null)
		{
			Touch(Player(carrier));
			// Dropping with 0 leaves the carrier as the puck's last carrier while the puck lies
			// loose; when carried is true the puck stays held into the goal.
			if (!carried) Player(carrier).GetComponent<BallHandling>().Drop(game.puck, 0);
		}

		// Acts as though the puck sits inside team 0's goal, which scores for team 1.
		GoalOf(0).SendMessage("OnTriggerStay2D", PuckCollider);

		Assert.Equal(scored, game.teams[1].score);
		Assert.Equal(scored == 1, game.teams[1].goalText.activeSelf);
		if (scored == 1) Assert.Equal(text, game.teams[1].goalText.GetComponent<TextMesh>().text);
		if (carrier != null)
		{
			PlayerData p = Player(carrier).playerData;
			// Only BOB, on the scoring team, gets a goal credited; the own-goal case adds one self
			// goal to ALICE instead.
			Assert.Equal(scored == 1 && carrier == "BOB" ? 1 : 0, p.goals);
			Assert.Equal(text == "Oopsie!" ? 1 : 0, p.selfGoals);
		}
	}

	[Fact]
	public void NoGoalDuringTheCountdownOrAfterTheRoundIsOver()
	{
		Scenes.Versus(5, "ALICE", "BOB");
		// Built without Play so the countdown is still running after one second, and the first
		// trigger scores nothing.
		game = Scenes.Arena();
		Host.Run(1);
		GoalOf(0).SendMessage("OnTriggerStay2D", PuckCollider);
		Assert.Equal(0, game.teams[1].score);

		Host.Run(2.1f);
		GoalOf(0).SendMessage("OnTriggerStay2D", PuckCollider);
		// After 3.1 seconds in total the first trigger scores; the second comes once the round is
		// over and leaves the score at 1.
		GoalOf(0).SendMessage("OnTriggerStay2D", PuckCollider);
		Assert.Equal(1, game.teams[1].score);
	}

	[Fact]
	public void AnEarlierCarrierOfTheScoringTeamGetsTheAssist()
	{
		Play();
		// The robot is BOB's AI teammate on team 1.
		BallData bob = Player("BOB"), robot = game.teams[1].members.Single(m => m.AI);
		Touch(bob);
		bob.GetComponent<BallHandling>().Drop(game.puck, 0);
		// The robot becomes the last carrier, so it gets the goal and BOB, the earlier carrier,
		// the assist.
		Touch(robot);

		GoalOf(0).SendMessage("OnTriggerStay2D", PuckCollider);

		Assert.Equal(1, robot.playerData.goals);
		Assert.Equal(1, bob.playerData.assists);
	}

	[Fact]
	public void TimedMatchClockRunsOnlyInPlayAndTheLeaderWinsAtZero()
	{
		GameTimerManager.gameLength = 10;
		Play(mode: GameModeManager.GameMode.TIMED);
		TextMesh clock = Object.FindObjectsOfType(typeof(GUI_Timer)).Cast<GUI_Timer>().Single().GetComponent<TextMesh>();
		// Ten seconds of game length read 0:09 once the countdown is over.
		Assert.Equal("0:09", clock.text);

		Program.Score(game, Player("BOB"));
		Program.Score(game, Player("BOB"));
		// The second Score is ignored because the first goal has already ended the round.
		Assert.Equal(1, game.teams[1].score);
		Host.Run(9);
		// Nine seconds after the goal the clock still shows 0:09, so it stood still while play was
		// paused.
		Assert.Equal("0:09", clock.text);
		// With no scorer the clock runs out with team 1 ahead 1-0, so BOB wins and ALICE loses.
		PlayUntil("MatchOver", null);

		Assert.True(game.teams[1].wonMatch);
		Assert.Equal(1, AccountManager.accounts.Single(a => a.name == "BOB").wins);
		Assert.Equal(1, AccountManager.accounts.Single(a => a.name == "ALICE").losses);
	}

	[Fact]
	public void TimedMatchTiedAtZeroGoesToSuddenDeathWhereTheNextGoalEndsIt()
	{
		GameTimerManager.gameLength = 2;
		Play(mode: GameModeManager.GameMode.TIMED);
		// Two seconds of game length with no goals ends 0-0, which turns on sudden death instead
		// of ending the match.
		Host.Run(6);
		Assert.True(game.suddenDeath);
		Assert.False(game.matchOver);

		// The first goal in sudden death, ALICE's, ends the match at 1-0.
		PlayUntil("MatchOver", "ALICE");

		Assert.True(game.teams[0].wonMatch);
		Assert.Equal(1, game.teams[0].score);
	}

	[Fact]
	public void InstantReplayPlaysTheCapturedFramesThenResetsTheFieldAndEscapeSkipsIt()
	{
		// Five goals to win, so the goals scored here never end the match.
		Play(goalsToWin: 5);
		BallData alice = Player("ALICE");
		Vector3 before = alice.transform.position;
		Program.Score(game, alice);
		Program.Score(game, alice);
		// 3.6 seconds after the goal the replay has begun.
		Host.Run(3.6f);
		Assert.True(game.replayManager.replaying);
		Host.Run(0.5f);
		// Half a second into the replay ALICE is shown where she stood before the goal.
		Assert.Equal(before, alice.transform.position);

		// After eight more seconds the replay is over, the puck is back at the origin and a new
		// countdown is running.
		Host.Run(8);
		Assert.False(game.replayManager.replaying);
		Assert.Equal(Vector3.zero, game.puck.transform.position);
		Assert.True(game.startCountdown > 0);

		// Waits out that countdown so the next goal counts.
		Host.Run(3);
		Program.Score(game, alice);
		Program.Score(game, alice);
		Host.Run(3.6f);
		// Escape during the second replay stops it within 0.7 seconds.
		Press(KeyCode.Escape);
		Host.Run(0.7f);
		Assert.False(game.replayManager.replaying);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void MatchOverShowsEachPlayersRowAndTheMedals()
	{
		Scenes.Versus(1, "ALICE", "BOB");
		// Player 0 is ALICE, given four goals and marked as the winner before the screen is built.
		PlayerSelectionManager_V2.players[0].goals = 4;
		PlayerSelectionManager_V2.players[0].winner = true;
		// Only one of the three medal slots is filled, so exactly one medal graphic is expected.
		MedalManager.chosenMedals = new[] { new Medal(MedalManager.MedalType.MOSTGOALS, "Sharpshooter", null, PlayerSelectionManager_V2.players[0]), null, null };

		Scenes.MatchOver();
		Host.Run(0.05f);

		StatsRow[] rows = Object.FindObjectsOfType(typeof(StatsRow)).Cast<StatsRow>().ToArray();
		// Rows follow the lineup order, each human followed by a robot.
		Assert.Equal(new[] { "ALICE", "ROBOT 1", "BOB", "ROBOT 2" }, rows.Select(r => r.nameText.text));
		Assert.Equal("4", rows[0].goalsText.text);
		Assert.Equal("Red team wins!", Object.FindObjectsOfType(typeof(PostGameStats)).Cast<PostGameStats>().Single().titleText.text);
		MedalGraphic medal = Object.FindObjectsOfType(typeof(MedalGraphic)).Cast<MedalGraphic>().Single();
		Assert.Equal(new[] { "Sharpshooter", "ALICE" }, new[] { medal.medalName.text, medal.playerName.text });
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ThreeGoalsByAHumanUnlockTheAchievementOnlyWithSteam(bool steam)
	{
		// Three goals to win; ALICE scores all three, so only the Steam setting decides the
		// achievement while her saved goals are 3 either way.
		Play(goalsToWin: 3, steam: steam);

		PlayUntil("MatchOver", "ALICE");

		bool achieved;
		SteamUserStats.GetAchievement(CP99StatsAndAchievements.AchievementId.THREE_GOALS_SCOREMODE.ToString(), out achieved);
		Assert.Equal(steam, achieved);
		AccountManager.LoadAccounts();
		Assert.Equal(3, AccountManager.accounts.Single(a => a.name == "ALICE").goals);
	}
}
