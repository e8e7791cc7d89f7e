using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A versus match in the example's Arena3D scene, past its countdown, and what the physics engine would report.</summary>
public abstract class ArenaWorld : World
{
	protected GameManager game;
	protected BallData alice;

	/// <summary>ALICE (keyboard, team 0) unless human is null, and one robot a team; more adds scene objects before the match starts.</summary>
	protected GameManager Play(Action<GameManager> more = null, string human = "ALICE")
	{
		Scenes.Versus(3, human == null ? new string[0] : new[] { human });
		game = Scenes.Arena(more: more);
		Host.Wake();
		Host.Run(3.1f);
		alice = game.teams[0].members.FirstOrDefault(m => !m.AI);
		return game;
	}

	protected Puck puck { get { return game.puck.GetComponent<Puck>(); } }
	protected BallData Robot(int team) { return game.teams[team].members.First(m => m.AI); }
	protected static void Place(Component c, float x, float y) { c.transform.position = new Vector3(x, y); }

	/// <summary>The engine reports a touching b.</summary>
	protected static void Touch(Component a, Component b) { a.SendMessage("OnCollisionEnter2D", new Collision2D(b.GetComponent<Collider2D>())); }
	protected static void Trigger(Component trigger, Component ball, string message = "OnTriggerEnter2D") { trigger.SendMessage(message, ball.GetComponent<Collider2D>()); }
}

/// <summary>Puck handling, shove and brake, hazards, the pause menu and the camera.</summary>
public class ArenaTests : ArenaWorld
{
	/// <summary>Turns ALICE with the mouse, as the keyboard player aims, until she faces +x, the other team's goal.</summary>
	void AimRight()
	{
		Input.SetAxis("Mouse X", 1);
		Host.Run(0.5f);
		Input.SetAxis("Mouse X", 0);
	}

	void Shoot()
	{
		Input.Hold("ShootKeyboard");
		Host.Frame();
		Input.Hold("ShootKeyboard", false);
	}

	[Fact]
	public void PuckIsCarriedShotAlongTheFacingAndAChargedShotIsStronger()
	{
		LineRenderer meter = null;
		Play(g =>
		{
			BallChargeMeter m = Scenes.Make("ChargeMeter", g.ballPrefab.transform, typeof(LineRenderer), typeof(BallChargeMeter)).GetComponent<BallChargeMeter>();
			m.lineRenderer = m.GetComponent<LineRenderer>();
			m.lineRenderer.SetVertexCount(m.numSegments = 9);
			m.circleRadius = 1;
			m.ballHandlingScript = g.ballPrefab.GetComponent<BallHandling>();
			m.ballDataScript = g.ballPrefab.GetComponent<BallData>();
		});
		meter = alice.GetComponentInChildren<LineRenderer>();
		Place(alice, -3, 0);
		AimRight();

		Touch(alice, puck);
		Host.Frame();
		Assert.Same(game.puck, alice.carryObject);
		Assert.True(meter.enabled);
		Shoot();
		Vector2 tap = puck.rigidbody2D.velocity; // as shot, before the puck's speed cap
		Assert.Null(alice.carryObject);
		Assert.Equal(0, alice.GetComponent<BallShove>().shoveTimer); // the tap shot did not also shove
		Assert.True(tap.x > 0 && Mathf.Abs(tap.y) < 0.01f * tap.x, tap.ToString());
		Host.Frame();
		Assert.False(meter.enabled);

		Host.Run(0.2f);
		Touch(alice, puck);
		Input.Hold("ChargeKeyboard");
		Host.Run(2);
		Assert.Equal(new Vector3(0, 1), meter.positions[0]); // a full circle from the top round to the top
		Assert.Equal(new Vector3(0, -1), meter.positions[4]);
		Input.Hold("ChargeKeyboard", false);
		Host.Frame();
		Assert.Null(alice.carryObject);
		Assert.Equal(3 * tap.x, puck.rigidbody2D.velocity.x, 2);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(0.05f, false, false)] // within the 0.15 s cooldown after a shot
	[InlineData(0.2f, false, true)]
	[InlineData(0.2f, true, false)]   // a goal ended the round
	public void PickupWaitsForTheCooldownAndIsRefusedOnceTheRoundIsOver(float wait, bool goal, bool carried)
	{
		Play();
		Touch(alice, puck);
		Shoot();
		Host.Run(wait);
		if (goal) GameObject.Find("Goal1").SendMessage("OnTriggerStay2D", game.puck.GetComponent<Collider2D>());

		Touch(alice, puck);

		Assert.Equal(carried, alice.carryObject == game.puck);
	}

	[Fact]
	public void ChargeStartsAtHalfPowerAndStopsAtThreeAndNeverBuildsInTheCountdown()
	{
		Scenes.Versus(3, "ALICE");
		game = Scenes.Arena();
		Host.Wake();
		Host.Frame();
		BallHandling hands = game.teams[0].members.First(m => !m.AI).GetComponent<BallHandling>();
		Touch(hands, puck);
		Input.Hold("ChargeKeyboard");
		for (; game.startCountdown > 0; Host.Frame()) Assert.Equal(0, hands.ballCharge);

		Assert.Equal(0.5f, hands.ballCharge);
		Host.Run(0.5f);
		Assert.Equal(1.5f, hands.ballCharge, 1);
		Host.Run(2);
		Assert.Equal(3, hands.ballCharge);
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(0, false)]
	public void OnlyAnOpponentKnocksThePuckLooseAndCountsAnInterception(int team, bool opponent)
	{
		Play();
		BallData robot = Robot(team);
		Place(alice, 3, 0);
		Place(robot, 6, 2);
		AimRight();
		Touch(alice, puck);
		Host.Frame();

		Touch(robot, puck);
		Assert.Equal(opponent, alice.carryObject == null);

		Host.Run(0.3f);
		Touch(alice, puck);
		Shoot();
		Assert.True(puck.beingShotAtGoal);
		Touch(robot, puck);
		Assert.Same(game.puck, robot.carryObject);
		Assert.False(puck.beingShotAtGoal);
		Assert.Equal(opponent ? 1 : 0, robot.playerData.interceptions);
		Host.Frame();
		Assert.Equal(opponent ? -1 : Time.deltaTime, puck.passTimer); // pass time runs only for a teammate's catch
	}

	[Fact]
	public void SwitchingBallsMovesTheNameTagToTheBallTakenOver()
	{
		Play();
		BallData robot = Robot(0);
		Host.Frame();
		robot.gameObject.AddComponent<BallSwitcher>().SwitchWith(alice);
		Host.Frame();
		Assert.Equal("ALICE", robot.GetComponent<BallNameTag>().nameTag.text);
		Assert.Equal("", alice.GetComponent<BallNameTag>().nameTag.text);
	}

	[Fact]
	public void TabTurnsTheSpikesOffUntilPressedAgain()
	{
		Make<SpikeToggle>("SpikeToggle");
		Press(KeyCode.Tab);
		Assert.True(ArenaManager.noSpikes);
		Press(KeyCode.Tab);
		Assert.False(ArenaManager.noSpikes);
	}

	[Theory]
	[InlineData(3, 0, true)]    // 8 units out, in the open
	[InlineData(-3, 0, false)]  // 14 units out
	[InlineData(5, 2, false)]   // a wall in between
	public void AShotMarksThePuckAsShotAtGoalOnlyCloseAndInTheOpen(float x, float y, bool atGoal)
	{
		Play(g =>
		{
			GameObject wall = Scenes.Make("Wall", null, typeof(BoxCollider2D));
			wall.layer = LayerMask.NameToLayer("Wall");
			Place(wall.transform, 8, 1);
		});
		Place(alice, x, y);
		AimRight();
		Touch(alice, puck);
		Shoot();
		Assert.Equal(atGoal, puck.beingShotAtGoal);
	}

	[Fact]
	public void ShoveChecksACarrierWithACooldownAndSprintBrakes()
	{
		Play();
		BallData robot = Robot(1);
		Place(alice, 0, -2);
		Place(robot, 0, -1);
		Touch(robot, puck);

		Shoot();
		Assert.Equal(new Vector2(0, 5), alice.rigidbody2D.velocity);
		Touch(alice, robot);
		Assert.Null(robot.carryObject);
		Assert.Equal(1, alice.playerData.checks);
		Host.Run(1);
		Shoot();
		Assert.Equal(new Vector2(0, 5), alice.rigidbody2D.velocity);

		Input.Hold("ChargeKeyboard");
		Host.Run(0.5f);
		Assert.Equal(0, alice.totalSpeed);
		Assert.InRange(alice.rigidbody2D.velocity.y, 1, 3);
		Input.Hold("ChargeKeyboard", false);
		Host.Run(0.3f);
		Assert.Equal(600, alice.totalSpeed);
	}

	[Theory]
	[InlineData(0.1f, 1)]
	[InlineData(0.4f, 0)]
	public void AShoveChecksOnlyInItsFirstQuarterSecond(float after, int checks)
	{
		Play();
		BallData robot = Robot(1);
		Touch(robot, puck);
		Shoot();
		Host.Run(after);

		Touch(alice, robot);

		Assert.Equal(checks, alice.playerData.checks);
		Assert.Equal(checks == 0, robot.carryObject == game.puck);
	}

	[Fact]
	public void SpikesAndPitsKillABallThatRespawnsAtItsTeamsSpawnAndEachDeathCountsOnce()
	{
		Play();
		Place(alice, 2, -4);
		Touch(alice, puck);

		Touch(Scenes.Make<Spikes>("Spikes"), alice);
		Host.Frame();
		Assert.False(alice.alive);
		Assert.False(alice.ballMesh.activeSelf);
		Assert.Null(alice.carryObject);
		Host.Run(5.1f);
		Assert.True(alice.alive);
		Assert.Contains(alice.team.spawnPoints.transform.Cast<Transform>(), p => Vector2.Distance(p.position, alice.transform.position) < 0.6f);

		Trigger(Scenes.Make<Pit>("Pit"), alice);
		Host.Frame();
		Assert.False(alice.alive);
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(BallFallDummy)));
		Host.Run(5.1f);
		Place(alice, 20, 0); // off the ground
		Host.Frame();
		Assert.False(alice.alive);

		Assert.Equal(3, alice.playerData.deaths);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ADeadBallGlidesToItsSpawnPointAndRespawnsThereAfterFiveSeconds()
	{
		Play();
		Place(alice, 2, -4);
		Touch(Scenes.Make<Spikes>("Spikes"), alice);
		BallDeathRespawn death = alice.GetComponent<BallDeathRespawn>();

		Host.Run(2.5f);
		Assert.InRange(Vector3.Distance(alice.transform.position, Vector3.Lerp(death.deathPosition, death.respawnPosition, 0.5f)), 0, 0.05f);
		Host.Run(2.4f);
		Assert.False(alice.alive);
		Host.Run(0.2f);
		Assert.True(alice.alive);
		Assert.Equal(death.respawnPosition, alice.transform.position);
	}

	[Fact]
	public void BumpersAndBoostsPushSlopesPullAndSwingingDoorsSwingShut()
	{
		Bumper bumper = null;
		SwingingDoor door = null;
		Play(g =>
		{
			bumper = Scenes.Make<Bumper>("Bumper");
			Scenes.Make("BumperMesh", bumper.transform);
			Place(bumper, 0, -3);
			bumper.power = 10;
			door = Scenes.Make("Door", null, typeof(Rigidbody2D), typeof(SwingingDoor)).GetComponent<SwingingDoor>();
			door.transform.eulerAngles = new Vector3(0, 0, 30);
		});
		Place(alice, 0, -2);
		Boost boost = Scenes.Make<Boost>("Boost");
		boost.boostSpeed = 100;
		Slope slope = Scenes.Make<Slope>("Slope");
		slope.slopeDirection = new Vector2(0, -3000);

		Touch(bumper, alice);
		Assert.Equal(new Vector2(0, 2), alice.rigidbody2D.velocity);
		Trigger(boost, alice);
		Trigger(boost, alice); // once, then a quarter second's rest
		Assert.Equal(new Vector2(0, 4), alice.rigidbody2D.velocity);
		Host.Frame();
		Trigger(slope, alice, "OnTriggerStay2D");
		Assert.Equal(new Vector2(0, 3), alice.rigidbody2D.velocity);
		Assert.True(door.rigidbody2D.angularVelocity < 0);
	}

	[Fact]
	public void EscapePausesAndTheMenuMovesBetweenResumeControlsAndQuit()
	{
		Play();
		PauseMenu pause = game.pauseMenuManager;
		Func<string> selected = () => pause.selectedElement.name;

		Press(KeyCode.Escape);
		Assert.True(pause.paused);
		Assert.Equal(0, Time.timeScale);
		Assert.True(pause.grayscaleEffect.enabled);
		Assert.Equal("Resume", selected());
		Press(KeyCode.S);
		Assert.Equal("Controls", selected());
		Assert.Equal(game.lightGreyColor, pause.selectedElement.GetComponent<TextMesh>().color);
		Assert.Equal(game.darkGreyColor, GameObject.Find("Resume").GetComponent<TextMesh>().color);
		Press(KeyCode.Space);
		Assert.Equal("ControlsBack", selected());
		Assert.True(pause.viewingControls);
		Press(KeyCode.Escape);
		Assert.Equal("Controls", selected());
		Assert.False(pause.viewingControls);
		Press(KeyCode.DownArrow);
		Press(KeyCode.Space);
		Assert.Equal("Yes", selected());
		Assert.True(pause.viewingQuit);
		Press(KeyCode.S);
		Press(KeyCode.Space); // No
		Assert.Equal("Quit", selected());
		Assert.False(pause.viewingQuit);
		Assert.True(pause.paused);
		Press(KeyCode.W);
		Press(KeyCode.W);
		Press(KeyCode.Space);
		Assert.False(pause.paused);
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.grayscaleEffect.enabled);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData("Escape")]
	[InlineData("Start_P1")]
	public void PauseFreezesTimeUntilResumed(string key)
	{
		Play();
		Touch(Scenes.Make<Spikes>("Spikes"), alice);
		Host.Run(1);
		Press(key);
		float left = alice.GetComponent<BallDeathRespawn>().respawnTimer, countdownAt = Time.time;

		Host.Run(10);
		Assert.Equal(left, alice.GetComponent<BallDeathRespawn>().respawnTimer);
		Assert.Equal(countdownAt, Time.time);
		Press("A_P1"); // on Resume
		Host.Run(4.1f);
		Assert.True(alice.alive);
	}

	[Theory]
	[InlineData(false, "LoadPlayerSelectionNew")]
	[InlineData(true, "LoadChallengeMenu")]
	public void QuitThenYesLeavesTheMatchWithTimeRunning(bool challenge, string level)
	{
		Play();
		ChallengeMatch_Manager.challengeMatch = challenge;
		Press(KeyCode.Escape);
		Press(KeyCode.UpArrow); // round to Quit
		Press(KeyCode.Space);
		Press(KeyCode.Space);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheCameraFramesEveryBallAndTheLoosePuck()
	{
		Play();
		Camera camera = game.gameCam.GetComponent<Camera>();
		Place(alice, -10, -5);
		Place(Robot(0), -4, 0);
		Place(Robot(1), 6, 5);

		Host.Run(2);
		Assert.Equal(new Vector3(-2, -12, -20), camera.transform.position);
		Assert.Equal(9.5f, camera.orthographicSize, 2); // the 10 units from bottom to top
		Place(alice, 1, 0);
		Place(Robot(0), 2, 1);
		Place(Robot(1), 3, -1);
		Host.Run(2);
		Assert.Equal(new Vector3(1.5f, -12, -20), camera.transform.position);
		Assert.Equal(7, camera.orthographicSize, 2);
	}
}
