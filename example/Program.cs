using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the host's part for a versus match. It builds the Arena3D scene, lets the stand-in
/// wake it (Globals.Awake starts the match) and runs frames. Standing in for the physics engine only, it
/// reports a player touching the puck and the puck inside a goal after each countdown; the rest is the
/// game's own code, up to the MatchOver screen, which it builds and prints.
/// </summary>
public static class Program
{
	public static int Main()
	{
		Host.Reset();
		Scenes.Versus(3, "ALICE", "BOB");
		Host.BuildLevel = level => { if (level == "MatchOver") Scenes.MatchOver(); };
		GameManager game = Scenes.Arena(steam: true);
		Host.Wake();

		string countdown = "", replay = "";
		for (int frame = 0; frame < 60 * 600 && Application.loadedLevelName != "MatchOver"; frame++)
		{
			Host.Frame();
			if (game.countdownText.text != countdown && (countdown = game.countdownText.text) != "") Console.WriteLine("Countdown: " + countdown);
			string state = game.replayManager.replaying ? "Instant replay starts" : replay == "" ? "" : "Instant replay ends";
			if (state != replay) { if (state != "") Console.WriteLine(state); replay = game.replayManager.replaying ? state : ""; }
			if (game.startCountdown <= 0 && !game.roundOver && !game.replayManager.replaying)
				Score(game, game.teams[0].members.First(m => !m.AI));
		}

		Host.Run(0.05f);
		Console.WriteLine("Level loaded: " + Application.loadedLevelName);
		foreach (PostGameStats stats in UnityEngine.Object.FindObjectsOfType(typeof(PostGameStats))) Console.WriteLine(stats.titleText.text);
		foreach (StatsRow row in UnityEngine.Object.FindObjectsOfType(typeof(StatsRow)))
			Console.WriteLine("{0,-10} goals {1}  own goals {2}  deaths {3}  checks {4}", row.nameText.text, row.goalsText.text, row.selfGoalsText.text, row.deathsText.text, row.checksText.text);
		foreach (MedalGraphic medal in UnityEngine.Object.FindObjectsOfType(typeof(MedalGraphic)))
			Console.WriteLine("Medal: {0} for {1}", medal.medalName.text, medal.playerName.text);
		foreach (string error in Host.Errors) Console.WriteLine("Error: " + error);
		return Host.Errors.Count == 0 && Application.loadedLevelName == "MatchOver" ? 0 : 1;
	}

	/// <summary>What the physics engine would report: the player runs into the puck, then carries it into the other goal.</summary>
	public static void Score(GameManager game, BallData player)
	{
		if (player.carryObject == null)
		{
			player.SendMessage("OnCollisionEnter2D", new Collision2D(game.puck.GetComponent<Collider2D>()));
			return;
		}
		Goal goal = UnityEngine.Object.FindObjectsOfType(typeof(Goal)).Cast<Goal>().First(g => g.otherTeam == player.team);
		player.transform.position = game.puck.transform.position = goal.transform.position;
		goal.SendMessage("OnTriggerStay2D", game.puck.GetComponent<Collider2D>());
		TeamData scorer = goal.otherTeam;
		Console.WriteLine("{0}  score {1} - {2}", scorer.goalText.GetComponent<TextMesh>().text, game.teams[0].score, game.teams[1].score);
	}
}
