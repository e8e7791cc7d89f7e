/*
 * Tests challenge mode end to end by building each scene by hand rather than loading it. Menu
 * builds the challenge menu from the Boxes table. Play drives that menu's LoadChallenge, and
 * Host.BuildLevel turns each level name it loads into a scene, with Drill adding the drill that
 * ArenaManager.arenaName names. Result opens the result overlay on its own for a given challenge,
 * score and best. Touch, Shoot and Goal send the collision and trigger messages that physics
 * would, and the facts check what that leaves in AccountManager, ChallengeManager, PlayerPrefs and
 * the Steam achievement stats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Type = Challenge.ChallengeType;

/// <summary>
/// The challenge menu, the drills, the team challenges and the result overlay. Scenes are built here:
/// the ChallengeMenu scene, and the Arena3D scene (Scenes.Arena) with the arena and drill that
/// LoadChallenge names.
/// </summary>
public class ChallengeTests : World
{
	// The editor's data of the nine boxes, box i carrying challenge type i: title key, unit, score
	// direction, bronze/silver/gold marks, and the gold reward's colour key.
	static readonly object[][] Boxes =
	{
		new object[] { "glittergang", "Goals", Challenge.ScoreType.LOWSCORE, new[] { 2, 1, 0 }, "color_glitter" },
		new object[] { "targetpractice", "Targets", Challenge.ScoreType.HIGHSCORE, new[] { 10, 14, 18 }, "" },
		new object[] { "toxictroop", "Goals", Challenge.ScoreType.LOWSCORE, new[] { 2, 1, 0 }, "color_toxic" },
		new object[] { "obstaclecourse", "Deaths", Challenge.ScoreType.LOWSCORE, new[] { 6, 3, 0 }, "" },
		new object[] { "strobesquad", "Goals", Challenge.ScoreType.LOWSCORE, new[] { 2, 1, 0 }, "color_strobe" },
		new object[] { "shootout", "Goals", Challenge.ScoreType.HIGHSCORE, new[] { 4, 6, 8 }, "" },
		new object[] { "lavishlads", "Goals", Challenge.ScoreType.LOWSCORE, new[] { 2, 1, 0 }, "color_gold" },
		new object[] { "goaliepractice", "Goals", Challenge.ScoreType.LOWSCORE, new[] { 6, 4, 2 }, "" },
		new object[] { "49thstreet", "Goals", Challenge.ScoreType.LOWSCORE, new[] { 2, 1, 0 }, "color_fire" },
	};

	/// <summary>
	/// Adds a MeshRenderer to the requested components; the tests later read renderers and
	/// materials from these objects.
	/// </summary>
	static GameObject Shown(string name, Transform parent, params System.Type[] components)
	{
		return Scenes.Make(name, parent, components.Concat(new[] { typeof(MeshRenderer) }).ToArray());
	}

	/// <summary>
	/// Returns the object it was given, so it can wrap a field or a Wire call in one expression.
	/// </summary>
	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Adds a square trigger box of side size. The collider is made here and then read back with
	/// GetComponent to set isTrigger.
	/// </summary>
	static GameObject Trigger(GameObject go, float size)
	{
		go.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
		go.GetComponent<BoxCollider2D>().isTrigger = true;
		return go;
	}

	/// <summary>
	/// Each added component is passed to Scenes.Placeholders right after it is created, before the
	/// caller sets any fields.
	/// </summary>
	static GameObject Prefab(string name, params System.Type[] components)
	{
		GameObject go = Host.Prefab(name);
		foreach (System.Type t in components) Scenes.Placeholders(go.AddComponent(t));
		return go;
	}

	/// <summary>
	/// The parts the editor hangs under a menu or overlay script: every object or text field still
	/// empty gets a blank child (a text with a renderer and a shadow child); arrays get count of them.
	/// </summary>
	static T Wire<T>(T c, int count = 3) where T : Component
	{
		// Each part is a child named after the field, with a TextMesh and a renderer, plus a
		// "Shadow" child that has only a renderer.
		Func<string, GameObject> part = name => { GameObject g = Shown(name, c.transform, typeof(TextMesh)); Shown("Shadow", g.transform); return g; };
		// Only public instance fields that are still null are filled, so anything the caller set
		// beforehand stays as it is.
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.GetValue(c) == null))
		{
			// This sequence is lazy and only the array branches enumerate it, so a single
			// GameObject or TextMesh field gets one part, never count parts. For count 3, a field
			// named medalValues gets children medalValues0 to medalValues2.
			IEnumerable<GameObject> parts = Enumerable.Range(0, count).Select(i => part(f.Name + i));
			// A field of any other type, such as an int, a string or a material, matches no branch
			// and stays null.
			if (f.FieldType == typeof(GameObject)) f.SetValue(c, part(f.Name));
			else if (f.FieldType == typeof(TextMesh)) f.SetValue(c, part(f.Name).GetComponent<TextMesh>());
			else if (f.FieldType == typeof(GameObject[])) f.SetValue(c, parts.ToArray());
			else if (f.FieldType == typeof(TextMesh[])) f.SetValue(c, parts.Select(g => g.GetComponent<TextMesh>()).ToArray());
		}
		return c;
	}

	/// <summary>The ChallengeMenu scene: the manager, one box and one mini medal per challenge.</summary>
	static ChallengeMenu_Manager Menu()
	{
		Scenes.Localization();
		// The box and medal arrays are assigned before Wire(menu) runs, so Wire does not replace
		// them with text parts.
		ChallengeMenu_Manager menu = Scenes.Make<ChallengeMenu_Manager>("ChallengeMenuManager");
		menu.challengeBoxRoot = Scenes.Make("Boxes", menu.transform);
		menu.challengeBoxes = new GameObject[Boxes.Length];
		menu.miniMedals = new GameObject[Boxes.Length];
		// Box i carries challenge type i, so menu.challengeBoxes[i], menu.miniMedals[i] and
		// Boxes[i] all describe the same challenge.
		for (int i = 0; i < Boxes.Length; i++)
		{
			ChallengeMenu_Box box = Scenes.Make("Box" + i, menu.challengeBoxRoot.transform, typeof(ChallengeMenu_Box)).GetComponent<ChallengeMenu_Box>();
			box.challengeType = (Type)i;
			// The last box points to itself: for i = 8, Min(9, 8) = 8.
			box.nextChallenge = (Type)Math.Min(i + 1, Boxes.Length - 1);
			box.title = (string)Boxes[i][0];
			// Box 0 names itself as its predecessor. Box 1 gets "glittergang", which the
			// locked-box test expects to read as "Glitter Gang".
			box.previousChallengeTitle = (string)Boxes[Math.Max(i - 1, 0)][0];
			box.bestScoreUnit = (string)Boxes[i][1];
			box.scoreType = (Challenge.ScoreType)Boxes[i][2];
			box.medalScores = (int[])Boxes[i][3];
			// Reward text and reward key are both the colour key; it is empty for every box that
			// is not a team challenge.
			box.rewardText = box.rewardKey = (string)Boxes[i][4];
			// Count 4 gives each box array field four parts. The tests use bestScoreMedals[0] to
			// [3] as no medal, bronze, silver and gold.
			menu.challengeBoxes[i] = Wire(box, 4).gameObject;
			menu.miniMedals[i] = Shown("MiniMedal" + i, menu.transform);
		}
		// Wire fills only GameObject and TextMesh fields, so the scroll arrows have to be made
		// here.
		menu.leftArrow = Scenes.Make<PlayerBox_ScrollArrow>("LeftArrow", menu.transform);
		menu.rightArrow = Scenes.Make<PlayerBox_ScrollArrow>("RightArrow", menu.transform);
		// Default count 3: the menu's remaining fields get parts, including accountNameText,
		// noAccountsExistObject and fader2.
		Wire(menu);
		// The notice starts hidden; only a menu with no accounts should show it.
		Hidden(menu.noAccountsExistObject);
		Hidden(menu.fader2);
		Scenes.Make("MenuCamera", menu.transform, typeof(Camera), typeof(ChallengeMenu_ResolutionAdjuster));
		return menu;
	}

	/// <summary>
	/// Starts a challenge from the menu (what its Return key calls) and builds the Arena3D scene it
	/// loads; coming back, LoadChallengeMenu loads the menu again.
	/// </summary>
	static GameManager Play(Type type, bool steam = false)
	{
		// The menu needs at least one account to select. If an account already exists it is kept,
		// which lets tests prepare one first.
		if (AccountManager.accounts.Count == 0) AccountManager.CreateNewAccount("ANN");
		// What the earlier scenes leave: the main menu's ColorManager has set the default colours.
		ColorManager.colorsAssigned = true;
		GameManager game = null;
		// Set before anything loads. Each level name the menu loads is built here, and game is
		// filled by the closure once Arena3D is built.
		Host.BuildLevel = level =>
		{
			// The team challenges get only the plain field and overlay from Drill; the four drills
			// get their own objects too.
			if (level == "Arena3D") game = Scenes.Arena(steam, Drill);
			else if (level == "LoadChallengeMenu") Scenes.Make<LoadLevelImmediately>("Loader").levelName = "ChallengeMenu";
			else if (level == "ChallengeMenu") Menu();
		};
		ChallengeMenu_Manager menu = Menu();
		// Fixed seed, so the random choices made after this point repeat from run to run.
		UnityEngine.Random.InitState(1);
		// One frame lets the menu start before the selection is forced. Setting
		// currentlySelectedBox skips key navigation entirely.
		Host.Frame();
		menu.currentlySelectedBox = (int)type;
		menu.LoadChallenge(type);
		// Long enough for the load to happen and BuildLevel to build Arena3D. If no Arena3D was
		// built, game is returned as null.
		Host.Run(0.03f);
		return game;
	}

	/// <summary>
	/// What the Arena3D scene holds for the challenge LoadChallenge named: the small field stands in
	/// for its arena, with the drill's manager, generator and goal wired into the GameManager.
	/// </summary>
	static void Drill(GameManager game)
	{
		// LoadChallenge set ArenaManager.arenaName, and the field takes that name, so the dispatch
		// below and the arena agree.
		game.arenas[0].GetComponent<Arena>().arenaName = ArenaManager.arenaName;
		// The overlay's controls and new-high-score text start hidden; the overlay tests expect
		// them to appear once it has run.
		Hidden(Wire(game.challengeOverInfo).controls);
		Hidden(game.challengeOverInfo.newHighScoreText);
		game.challengeOverInfo.grayscaleEffect = Scenes.Make<GrayscaleEffect>("ChallengeGrayscale");
		game.challengeOverInfo.grayscaleEffect.enabled = false;
		if (ArenaManager.arenaName == "TargetArena") TargetPractice(game);
		else if (ArenaManager.arenaName == "ObstacleCourse") ObstacleCourse(game);
		else if (ArenaManager.arenaName == "ShootoutArena")
		{
			Hidden(Wire(game.shootoutManager = Scenes.Make<Shootout_Manager>("Shootout")).goalText);
			// The shootout goal sits to the right at x = 11, with team 0 as its otherTeam.
			ShootoutGoal goal = Trigger(Scenes.Make("ShootoutGoal", null, typeof(ShootoutGoal)), 2).GetComponent<ShootoutGoal>();
			goal.transform.position = new Vector3(11, 0);
			goal.otherTeam = game.teams[0];
			game.shootout = true;
		}
		else if (ArenaManager.arenaName == "GoalieArena")
		{
			// The goalie goal sits to the left at x = -11, with team 1 as its otherTeam. The
			// goalie test stands the player at x = -9.5 in front of it.
			Hidden(Wire(game.goaliePracticeManager = Scenes.Make<GoaliePractice_Manager>("GoaliePractice")).goalText);
			GoaliePracticeGoal goal = Trigger(Scenes.Make("GoaliePracticeGoal", null, typeof(GoaliePracticeGoal)), 2).GetComponent<GoaliePracticeGoal>();
			goal.transform.position = new Vector3(-11, 0);
			goal.otherTeam = game.teams[1];
			game.goaliePractice = true;
		}
	}

	static GameObject Target(string name, params System.Type[] more)
	{
		// Each call makes a new target prefab with a 1.5 trigger, plus its own broken copy with
		// three rigidbody pieces at x = -1, 0 and 1, y = 0.5.
		GameObject target = Trigger(Prefab(name, new[] { typeof(MeshRenderer), typeof(TargetPractice_Target) }.Concat(more).ToArray()), 1.5f);
		GameObject broken = Prefab("BrokenTarget", typeof(TargetPractice_BrokenPuck));
		for (int i = 0; i < 3; i++) Shown("Piece" + i, broken.transform, typeof(Rigidbody2D)).transform.localPosition = new Vector3(i - 1, 0.5f);
		target.GetComponent<TargetPractice_Target>().brokenTargetPrefab = broken;
		return target;
	}

	/// <summary>The target range: the player line on the left, the puck spawner and barrier, the generator's prefabs.</summary>
	static void TargetPractice(GameManager game)
	{
		// Built from left to right: puck spawner at x = 1, player line at x = 3, barrier at x = 4.
		TargetPractice_Manager manager = game.targetPracticeManager = Scenes.Make<TargetPractice_Manager>("TargetPractice");
		Scenes.Make("Title", manager.transform, typeof(TextMesh), typeof(TargetPractice_Title));
		TargetPractice_Generator generator = manager.generator = Scenes.Make<TargetPractice_Generator>("Generator", manager.transform);
		generator.playerLine = Scenes.Make("PlayerLine", manager.transform);
		// The player line stands on its own layer. Its collider is 0.5 wide and 20 high, with its
		// end at (3, 20).
		generator.playerLine.layer = LayerMask.NameToLayer("TargetPracticeObstruction");
		generator.playerLine.transform.position = new Vector3(3, 10);
		generator.playerLine.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 20);
		generator.playerLineStart = Scenes.Make("PlayerLineStart", manager.transform);
		generator.playerLineEnd = Scenes.Make("PlayerLineEnd", manager.transform);
		generator.playerLineEnd.transform.position = new Vector3(3, 20);
		generator.targetPrefab = Target("Target");
		generator.movingTargetPrefab = Target("MovingTarget", typeof(TargetPractice_MovingTarget));
		// Four element prefabs to choose from, each carrying its own target and a direction child.
		// The test expects three elements to be laid.
		generator.arenaElementPrefabs = new GameObject[4];
		for (int i = 0; i < generator.arenaElementPrefabs.Length; i++)
		{
			TargetPractice_ArenaElement element = Prefab("Element" + i, typeof(TargetPractice_ArenaElement)).GetComponent<TargetPractice_ArenaElement>();
			element.target = Target("ElementTarget").GetComponent<TargetPractice_Target>();
			element.target.transform.parent = element.transform;
			element.direction = Scenes.Make("Direction", element.transform);
			generator.arenaElementPrefabs[i] = element.gameObject;
		}
		TargetPractice_PuckSpawner spawner = manager.puckSpawner = Scenes.Make<TargetPractice_PuckSpawner>("PuckSpawner");
		spawner.transform.position = new Vector3(1, 0);
		spawner.pucksRemainingText = Scenes.Text("PucksRemaining").GetComponent<TextMesh>();
		// The puck prefab is built as one object with both the general Puck and the drill's
		// TargetPractice_Puck; Shoot finds it through the latter.
		Puck puck = Prefab("TargetPuck", typeof(MeshRenderer), typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(SpringJoint2D), typeof(Puck), typeof(TargetPractice_Puck)).GetComponent<Puck>();
		// The spring joint is disabled and given an anchor 0.6 above the puck.
		puck.GetComponent<SpringJoint2D>().enabled = false;
		puck.GetComponent<SpringJoint2D>().connectedAnchor = new Vector2(0, 0.6f);
		puck.mass = 0.1f;
		// One slot per colour that Scenes.Colors counts.
		puck.teamColors = new Color[Scenes.Colors];
		puck.trail = Scenes.Make<TrailRenderer>("Trail", puck.transform);
		puck.puckGraphic = Scenes.Make("PuckGraphic", puck.transform, typeof(PuckGraphic));
		spawner.puckPrefab = puck.gameObject;
		// Shoot sends the barrier's trigger message by hand, which marks the puck as having left
		// the spawner.
		TargetPractice_PuckBarrier barrier = Trigger(Scenes.Make("PuckBarrier", null, typeof(TargetPractice_PuckBarrier)), 2).GetComponent<TargetPractice_PuckBarrier>();
		barrier.transform.position = new Vector3(4, 0);
		barrier.puckSpawner = spawner;
		// finishText starts hidden; the test expects it to show once the drill is over.
		Hidden(Wire(manager).finishText);
		game.targetPractice = true;
	}

	/// <summary>A course piece on its own ground: its link (where the next piece goes) carries the checkpoint; straights carry spikes.</summary>
	static GameObject Piece(string name, bool checkpoint, bool corner = false, bool spikes = false)
	{
		ObstacleCourse_Element element = Prefab(name, typeof(ObstacleCourse_Element)).GetComponent<ObstacleCourse_Element>();
		element.corner = corner;
		// Only a checkpoint piece's link gets a checkpoint script and a trigger of side 4; every
		// other link is a plain marker.
		element.linkObject = checkpoint ? Trigger(Shown("Link", element.transform, typeof(ObstacleCourse_Checkpoint)), 4) : Shown("Link", element.transform);
		// A straight's link is 6 ahead and unturned. A corner's link is at (4, 4), turned -90
		// degrees, so the next piece turns with it.
		element.linkObject.transform.localPosition = corner ? new Vector3(4, 4) : new Vector3(0, 6);
		element.linkObject.transform.localRotation = Quaternion.Euler(0, 0, corner ? -90 : 0);
		// The ground is 10 by 10, centred 3 ahead of the piece origin, on the Ground layer.
		GameObject ground = Scenes.Make("Ground", element.transform);
		ground.layer = LayerMask.NameToLayer("Ground");
		ground.transform.localPosition = new Vector3(0, 3);
		ground.AddComponent<BoxCollider2D>().size = new Vector2(10, 10);
		if (spikes)
		{
			// Spikes sit at (1.5, 3) on the Spike layer. Tests kill the player by sending their
			// collision message.
			GameObject spike = Scenes.Make("Spikes", element.transform, typeof(Spikes), typeof(CircleCollider2D));
			spike.layer = LayerMask.NameToLayer("Spike");
			spike.transform.localPosition = new Vector3(1.5f, 3);
		}
		return element.gameObject;
	}

	/// <summary>The obstacle course: its manager (respawning at the field's team 0 spawn points) and the generator's pieces.</summary>
	static void ObstacleCourse(GameManager game)
	{
		ObstacleCourse_Manager manager = game.obstacleCourseManager = Scenes.Make<ObstacleCourse_Manager>("ObstacleCourse");
		// The respawn points are the children of the arena's team 0 spawn object.
		manager.spawnPoints = game.arenas[0].GetComponent<Arena>().spawnPoints[0].transform.Cast<Transform>().Select(t => t.gameObject).ToArray();
		ObstacleCourse_Generator generator = manager.generator = Scenes.Make<ObstacleCourse_Generator>("Generator", manager.transform);
		// Start, both straights and the corner carry checkpoints; the spacer and the end do not.
		generator.startElementPrefab = Piece("Start", true);
		generator.spacerElementPrefab = Piece("Spacer", false);
		generator.elementPrefabsStraight = new[] { Piece("Straight0", true, spikes: true), Piece("Straight1", true, spikes: true) };
		generator.elementPrefabsCorner = new[] { Piece("Corner", true, corner: true) };
		generator.endElementPrefab = Piece("End", false);
		// The end zone is a trigger of side 4 under the end prefab; the course test reaches it
		// through elementList[15].
		Trigger(Scenes.Make("EndZone", generator.endElementPrefab.transform, typeof(ObstacleCourse_EndZone)), 4);
		Hidden(Wire(manager).finishText);
		game.obstacleCourse = true;
	}

	static ChallengeMenu_Box Box(ChallengeMenu_Manager menu, int i)
	{
		return menu.challengeBoxes[i].GetComponent<ChallengeMenu_Box>();
	}

	/// <summary>Presses a key and waits for the box row to finish sliding.</summary>
	static void Key(KeyCode key)
	{
		Press(key);
		// 0.3 seconds lets the box row finish sliding before the next key is pressed.
		Host.Run(0.3f);
	}

	[Fact]
	public void MenuChoosesAccountAndBoxAndStartsTheChallenge()
	{
		// ANN is made first and is the account shown first. BEN's target score of 15 is saved so
		// the menu loads it.
		AccountManager.CreateNewAccount("ANN");
		Account ben = AccountManager.CreateNewAccount("BEN");
		ben.challengeScores[(int)Type.TARGETPRACTICE] = 15;
		AccountManager.SaveAccounts();
		// Only ChallengeMenu is rebuilt here; the Arena3D load at the end only changes the loaded
		// level name.
		Host.BuildLevel = level => { if (level == "ChallengeMenu") Menu(); };
		ChallengeMenu_Manager menu = Menu();
		Host.Run(0.1f);
		Assert.Equal("ANN", menu.accountNameText.GetComponent<TextMesh>().text);

		// Space goes from the account to the boxes. Left from box 0 wraps to box 8, and two Rights
		// go 8 → 0 → 1.
		Key(KeyCode.Space);
		Key(KeyCode.LeftArrow);
		Assert.Equal(8, menu.currentlySelectedBox);
		Key(KeyCode.RightArrow);
		Key(KeyCode.RightArrow);
		Key(KeyCode.Space);
		// ANN has not won a medal in box 0, so box 1 stays locked and says why.
		Assert.Equal(ChallengeMenu_Manager.MenuState.CHALLENGESELECTION, menu.currentState);
		Assert.True(Box(menu, 1).lockText.activeSelf);
		Assert.Equal("Earn a medal in\nGlitter Gang\nto unlock this challenge.", Box(menu, 1).lockText.GetComponent<TextMesh>().text);

		// Up goes back to the account, and Left moves from ANN to BEN. The Space after that
		// returns to box 1, still selected.
		Key(KeyCode.UpArrow);
		Key(KeyCode.LeftArrow);
		Assert.Equal("BEN", menu.accountNameText.GetComponent<TextMesh>().text);
		Key(KeyCode.Space);
		// BEN's best target practice score, 15, shows as silver on the box and on its mini medal.
		Assert.Equal("15 Targets", Box(menu, 1).bestScoreNumber.GetComponent<TextMesh>().text);
		// 15 reaches silver's 14 but not gold's 18. Silver is medal 2, and its mini medal uses
		// material 2 + 1 = 3.
		Assert.True(Box(menu, 1).bestScoreMedals[2].activeSelf);
		Assert.Same(menu.medalMaterials[3], menu.miniMedals[1].GetComponent<Renderer>().material);
		Key(KeyCode.Space);
		Assert.Equal(ChallengeMenu_Manager.MenuState.CHALLENGECONFIRMATION, menu.currentState);
		Press(KeyCode.Return);

		Assert.Equal("Arena3D", Application.loadedLevelName);
		Assert.Equal("TargetArena", ArenaManager.arenaName);
		Assert.Equal("BEN", PlayerSelectionManager_V2.players.Single().account.name);
		Assert.Equal(Type.TARGETPRACTICE, ChallengeManager.currentChallenge.challengeType);

		// Back from the challenge, the menu reopens on BEN and the box just played.
		Application.LoadLevel("ChallengeMenu");
		Host.Run(0.1f);
		menu = (ChallengeMenu_Manager)UnityEngine.Object.FindObjectOfType(typeof(ChallengeMenu_Manager));
		Assert.Equal(ChallengeMenu_Manager.MenuState.CHALLENGESELECTION, menu.currentState);
		Assert.Equal(1, menu.currentlySelectedBox);
		Assert.Equal("BEN", menu.accountNameText.GetComponent<TextMesh>().text);
		Assert.Empty(Host.Errors);
	}

	static T Find<T>() where T : UnityEngine.Object
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	static void Touch(GameObject receiver, string message, Component other)
	{
		// Collision messages get a Collision2D built from the other object's collider; trigger
		// messages get the collider itself.
		receiver.SendMessage(message, message.StartsWith("OnCollision") ? (object)new Collision2D(other.GetComponent<Collider2D>()) : other.GetComponent<Collider2D>());
	}

	/// <summary>The player picks up the waiting puck and shoots it past the barrier through the next targets; then it rolls to a stop.</summary>
	static void Shoot(GameManager game, int targets)
	{
		// The waiting puck is the only one not yet in the arena. Single throws if there is none,
		// or more than one.
		Puck puck = UnityEngine.Object.FindObjectsOfType(typeof(TargetPractice_Puck)).Cast<TargetPractice_Puck>().Single(p => !p.enteredArena).GetComponent<Puck>();
		// The player touching the puck takes it, and the shoot key fires it.
		Touch(game.mainPlayer.gameObject, "OnCollisionEnter2D", puck);
		Press("ShootKeyboard");
		Touch(Find<TargetPractice_PuckBarrier>().gameObject, "OnTriggerEnter2D", puck);
		// Destroyed targets are skipped. ToList collects the first targets before any is touched,
		// so the loop never enumerates the list while touches run.
		foreach (TargetPractice_Target target in game.targetPracticeManager.generator.targets.Where(t => t).Take(targets).ToList())
			Touch(target.gameObject, "OnTriggerEnter2D", puck);
		// Stopping the puck and running a frame ends the shot, which moves the pucks-remaining
		// count on.
		puck.rigidbody2D.velocity = Vector2.zero;
		Host.Frame();
	}

	[Fact]
	public void TargetPracticeScoresEachBrokenTargetAndEndsAtTenWithThePucksLeftAsBonus()
	{
		GameManager game = Play(Type.TARGETPRACTICE);
		TargetPractice_Manager manager = game.targetPracticeManager;
		Assert.Equal(3, manager.generator.arenaElements.Count);
		// The random layout (seed 1) gives three elements and at least ten targets, enough for the
		// two shots of five.
		Assert.True(manager.generator.targets.Count >= 10);
		Assert.Equal("Pucks Remaining: 10", manager.puckSpawner.pucksRemainingText.text);

		Shoot(game, 5);
		Assert.Equal("Pucks Remaining: 9", manager.puckSpawner.pucksRemainingText.text);
		Shoot(game, 5);
		Assert.Equal(10, ChallengeManager.challengeScore);
		// Two of ten pucks used, 5 + 5 = 10 targets broken: the drill ends, and the 8 pucks left
		// become the bonus.
		Assert.Equal(8, ChallengeManager.challengeBonus);
		Assert.True(manager.finishText.activeSelf);
		Host.Run(4.1f);
		Assert.True(game.challengeOverInfo.overlayOpen);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TargetPracticeEndsWhenThePucksRunOut()
	{
		GameManager game = Play(Type.TARGETPRACTICE);
		// shot % 2 alternates 0 and 1 targets, so ten shots break five and leave no pucks for a
		// bonus.
		for (int shot = 0; shot < 10; shot++) Shoot(game, shot % 2);
		Assert.Equal("Pucks Remaining: 0", game.targetPracticeManager.puckSpawner.pucksRemainingText.text);
		Assert.Equal(5, ChallengeManager.challengeScore);
		Assert.Equal(0, ChallengeManager.challengeBonus);
		Assert.True(game.targetPracticeManager.targetPracticeOver);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ObstacleCourseEndsAtTheTenthDeath()
	{
		GameManager game = Play(Type.OBSTACLECOURSE);
		Spikes spikes = Find<Spikes>();
		for (int death = 0; death < 10; death++)
		{
			// Three seconds between deaths lets each respawn finish before the next hit on the
			// spikes.
			Host.Run(3);
			Touch(spikes.gameObject, "OnCollisionEnter2D", game.mainPlayer);
		}
		Assert.Equal(10, ChallengeManager.challengeScore);
		Host.Run(2.1f);
		Assert.True(game.challengeOverInfo.overlayOpen);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ObstacleCourseCountsDeathsRespawnsAtTheLastCheckpointAndEndsInTheEndZone()
	{
		GameManager game = Play(Type.OBSTACLECOURSE);
		ObstacleCourse_Generator course = game.obstacleCourseManager.generator;
		// Start, fourteen pieces and the end, each laid at the link of the spacer before it.
		Assert.Equal(16, course.elementList.Length);
		// Element i is laid at the link of spacer i - 1, for every piece after the start.
		for (int i = 1; i < 16; i++) Assert.Equal(course.spacerList[i - 1].linkObject.transform.position, course.elementList[i].transform.position);
		BallData player = game.mainPlayer;
		Host.Run(3.1f);

		// Element 4's link is the checkpoint just reached; dying on element 3's spikes afterwards
		// respawns the player within 1 of a point one unit behind element 4.
		Touch(course.elementList[4].linkObject, "OnTriggerEnter2D", player);
		Touch(course.elementList[3].GetComponentInChildren<Spikes>().gameObject, "OnCollisionEnter2D", player);
		Host.Run(3);
		Assert.Equal("Deaths: 1/10", game.obstacleCourseManager.livesRemainingText.text);
		Assert.True(Vector3.Distance(course.elementList[4].transform.position - course.elementList[4].transform.up, player.transform.position) < 1);

		Touch(course.elementList[15].GetComponentInChildren<ObstacleCourse_EndZone>().gameObject, "OnTriggerEnter2D", player);
		// Reaching the end zone ends the course with the death count, 1, as the score.
		Assert.Equal(1, ChallengeManager.challengeScore);
		Host.Run(4.1f);
		Assert.True(game.challengeOverInfo.overlayOpen);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ShootoutGivesElevenShotsAndScoresEachGoalOnce()
	{
		GameManager game = Play(Type.SHOOTOUT);
		Shootout_Manager shootout = game.shootoutManager;
		GameObject goal = Find<ShootoutGoal>().gameObject;
		// Shots count down from 10 to 0 before each shot. Goals on shots 0, 3, 6 and 9 give 4; the
		// other 7 miss.
		for (int shot = 0; shot < 11; shot++)
		{
			Host.Run(3.1f, 0.05f);
			Assert.Equal("Shots Remaining: " + (10 - shot), shootout.shotsRemainingText.text);
			Assert.Same(game.mainPlayer.gameObject, game.puck.GetComponent<Puck>().carryer);
			Press("ShootKeyboard");
			Assert.True(shootout.puckReleased);
			if (shot % 3 == 0)
				for (int frame = 0; frame < 2; frame++) Touch(goal, "OnTriggerStay2D", game.puck.transform);
			Host.Run(3.1f, 0.05f);
		}
		Assert.Equal(4, ChallengeManager.challengeScore);
		Host.Run(3.1f);
		Assert.True(game.challengeOverInfo.overlayOpen);
		Assert.Equal(7, shootout.shotsMissed);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void GoaliePracticeAIShootsTenTimesAndEachGoalLetInCounts()
	{
		GameManager game = Play(Type.GOALIEPRACTICE);
		GoaliePractice_Manager goalie = game.goaliePracticeManager;
		GameObject goal = Find<GoaliePracticeGoal>().gameObject;
		BallData shooter = game.teams[1].members[0];
		for (int shot = 0; shot < 10; shot++)
		{
			Host.Run(3.1f);
			Assert.Equal("Shots Remaining: " + (10 - shot), goalie.shotsRemainingText.text);
			// As the engine would have it: the shooter carries the puck into range, the goalie stands in the goal mouth.
			game.mainPlayer.transform.position = new Vector3(-9.5f, 0);
			shooter.transform.position = game.puck.transform.position = new Vector3(-6, 3);
			for (int frame = 0; frame < 180 && !goalie.puckReleased; frame++) Host.Frame();
			Assert.True(goalie.puckReleased);
			// The first three shots go in, so the score is 3 goals let in, with 7 missed.
			if (shot < 3) Touch(goal, "OnTriggerStay2D", game.puck.transform);
			Host.Run(2.5f);
		}
		Assert.Equal(3, ChallengeManager.challengeScore);
		Host.Run(3.1f);
		Assert.True(game.challengeOverInfo.overlayOpen);
		Assert.Equal(7, goalie.shotsMissed);
		Assert.Empty(Host.Errors);
	}

	/// <summary>Waits for the next kick-off, then the scorer takes the puck and carries it into the other goal.</summary>
	static void Goal(GameManager game, BallData scorer)
	{
		// Waits up to 2000 steps of 0.05 seconds for the countdown, the end of the round and any
		// replay to finish.
		for (int frame = 0; frame < 2000 && (game.startCountdown > 0 || game.roundOver || game.replayManager.replaying); frame++) Host.Frame(0.05f);
		Program.Score(game, scorer);
		Program.Score(game, scorer);
	}

	[Fact]
	public void TeamChallengeIsAMatchToThreeAndTheGoalsLetInAreTheScore()
	{
		GameManager game = Play(Type.SPARKLETEAM);
		// The challenge puts the glitter team on side 1, two players each.
		Assert.Equal(TeamColor.GLITTER, game.teams[1].teamColor);
		Assert.Equal(new[] { 2, 2 }, game.teams.Select(t => t.members.Count));
		// One goal let in, then three scored, ends the match; the score is the goals let in, 1.
		Goal(game, game.teams[1].members[0]);
		for (int goal = 0; goal < 3; goal++) Goal(game, game.mainPlayer);
		Assert.True(game.matchOver);
		for (int frame = 0; frame < 2000 && !game.challengeOverInfo.overlayOpen; frame++) Host.Frame(0.05f);
		Assert.Equal(1, ChallengeManager.challengeScore);
		Assert.Equal("Arena3D", Application.loadedLevelName);
		Host.Run(10);
		Assert.True(game.challengeOverInfo.controls.activeSelf);
		// Score and best are both 1 on a fresh account.
		Assert.Equal("1\n1", game.challengeOverInfo.scoreValueText.text);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void OverlayShowsTheResultSavesTheBestScoreUnlocksAndGoesBackToTheMenu()
	{
		GameManager game = Play(Type.TARGETPRACTICE, steam: true);
		// One shot breaks all ten targets, leaving nine pucks: the score is 10, and the best saved
		// is 10 + 9 = 19.
		Shoot(game, 10);
		Host.Run(4.1f);
		ChallengeOver_Info info = game.challengeOverInfo;
		Assert.True(info.overlayOpen);
		Host.Run(10);

		Assert.True(info.controls.activeSelf);
		Assert.Equal("Challenge Complete", info.challengeTitle.GetComponent<TextMesh>().text);
		Assert.Equal("Targets:\nBest Score", info.scoreTitleText.text);
		// The score, then the best: the new one, score plus bonus.
		Assert.Equal("10\n19", info.scoreValueText.text);
		Assert.Equal("+9 Bonus!", info.bonusValueText.text);
		Assert.True(info.newHighScoreText.activeSelf);
		Assert.Equal(new[] { "10 Targets", "14 Targets", "18 Targets" }, info.medalValues.Select(t => t.text));
		// 19 reaches gold's 18, so all three medals are filled. Target practice has no colour
		// reward, which shows as "---".
		Assert.All(info.filledMedals, m => Assert.Equal(1, m.renderer.material.color.a));
		Assert.Equal("---", info.rewardText.text);
		// Box 1 holds the new best, and box 2 changes from locked to unplayed, -1, because a medal
		// was won.
		Assert.Equal(new[] { -1, 19, -1 }, AccountManager.accounts[0].challengeScores.Take(3));
		bool achieved;
		// The achievement is checked before and after Space, so it is only set once the overlay is
		// closed.
		Steamworks.SteamUserStats.GetAchievement("TARGETPRACTICE_GOLD", out achieved);
		Assert.False(achieved);

		Press(KeyCode.Space);
		Steamworks.SteamUserStats.GetAchievement("TARGETPRACTICE_GOLD", out achieved);
		Assert.True(achieved);
		Assert.Equal(1, Time.timeScale);
		Host.Run(0.1f);
		Assert.Equal("ChallengeMenu", Application.loadedLevelName);
		ChallengeMenu_Manager menu = Find<ChallengeMenu_Manager>();
		Assert.Equal("19 Targets", Box(menu, 1).bestScoreNumber.GetComponent<TextMesh>().text);
		Assert.True(Box(menu, 1).bestScoreMedals[3].activeSelf);
		Assert.Empty(Host.Errors);
	}

	// The rules.

	[Fact]
	public void MenuWithNoAccountsShowsANoticeAndNoBoxes()
	{
		// No account is created, so the menu shows its notice and hides the boxes and the account
		// name.
		ChallengeMenu_Manager menu = Menu();
		Host.Run(0.1f);
		Press(KeyCode.Space);
		Assert.True(menu.noAccountsExistObject.activeSelf);
		Assert.All(menu.challengeBoxes, b => Assert.False(b.activeSelf));
		Assert.False(menu.accountNameText.activeSelf);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(Type.TARGETPRACTICE, -1, 0)]
	[InlineData(Type.TARGETPRACTICE, 9, 0)]
	[InlineData(Type.TARGETPRACTICE, 10, 1)]
	[InlineData(Type.TARGETPRACTICE, 18, 3)]
	[InlineData(Type.OBSTACLECOURSE, 7, 0)]
	[InlineData(Type.OBSTACLECOURSE, 6, 1)]
	[InlineData(Type.OBSTACLECOURSE, 3, 2)]
	[InlineData(Type.OBSTACLECOURSE, 0, 3)]
	public void BoxShowsTheMedalOfTheBestScoreInItsDirection(Type type, int best, int medal)
	{
		AccountManager.CreateNewAccount("ANN").challengeScores[(int)type] = best;
		AccountManager.SaveAccounts();
		ChallengeMenu_Manager menu = Menu();
		Host.Run(0.1f);
		Assert.Equal(Enumerable.Range(0, 4).Select(i => i == medal), Box(menu, (int)type).bestScoreMedals.Select(m => m.activeSelf));
		// Mini medal materials are offset by one: medal m uses medalMaterials[m + 1].
		Assert.Same(menu.medalMaterials[medal + 1], menu.miniMedals[(int)type].GetComponent<Renderer>().material);
		Assert.Equal(best < 0 ? "N/A" : best + " " + Boxes[(int)type][1], Box(menu, (int)type).bestScoreNumber.GetComponent<TextMesh>().text);
	}

	[Fact]
	public void ResetChallengeStatsLocksAllButTheFirstAndTakesBackTheRewards()
	{
		Account ann = AccountManager.CreateNewAccount("ANN");
		for (int i = 0; i < 5; i++) ann.challengeScores[i] = i;
		PlayerPrefs.SetInt("color_fire", 1);
		ChallengeMenu_Manager menu = Menu();
		Host.Frame();

		menu.SendMessage("ResetChallengeStats");
		AccountManager.LoadAccounts();
		// Accounts hold ten scores; after a reset the first is -1, unplayed, and the other nine
		// are -2, locked.
		Assert.Equal(new[] { -1 }.Concat(Enumerable.Repeat(-2, 9)), AccountManager.accounts[0].challengeScores);
		// The fire colour reward is taken back by deleting its PlayerPrefs key.
		Assert.False(PlayerPrefs.HasKey("color_fire"));
	}

	/// <summary>
	/// The overlay alone, opened on the result a challenge leaves: the challenge, its score, the
	/// player's account (its best so far) and the GameManager that holds the achievements.
	/// </summary>
	static ChallengeOver_Info Result(Type type, int score, int best = -1, bool steam = false)
	{
		Scenes.Localization();
		// The Steam manager is made only on request, so achievements can be tested with Steam and
		// without it.
		if (steam) Scenes.Make<SteamManager>("SteamManager");
		Globals.gameManager = Scenes.Make<GameManager>("GameManager");
		Globals.gameManager.achievementManager = Scenes.Make<CP99StatsAndAchievements>("Achievements");
		ChallengeOver_Info info = Wire(Scenes.Make<ChallengeOver_Info>("ChallengeOverInfo"));
		Hidden(info.newHighScoreText);
		info.grayscaleEffect = Scenes.Make<GrayscaleEffect>("Grayscale");
		PlayerData player = new PlayerData(false, 0, 0, 0);
		// An existing account is reused, so several Result calls in one test share ANN's scores
		// and rewards.
		player.account = AccountManager.accounts.FirstOrDefault() ?? AccountManager.CreateNewAccount("ANN");
		player.account.challengeScores[(int)type] = best;
		PlayerSelectionManager_V2.players = new List<PlayerData> { player };
		// The Challenge is built from the row in Boxes; the reward key fills both reward
		// arguments, and the next challenge is type + 1.
		ChallengeManager.currentChallenge = new Challenge(type, (string)Boxes[(int)type][0], "", (string)Boxes[(int)type][1], (string)Boxes[(int)type][4],
			(string)Boxes[(int)type][4], (Challenge.ScoreType)Boxes[(int)type][2], (int[])Boxes[(int)type][3], type + 1);
		ChallengeManager.challengeScore = score;
		Host.Frame();
		info.ShowChallengeInfoOverlay();
		// Ten seconds lets the overlay finish showing everything before the tests read it.
		Host.Run(10);
		return info;
	}

	[Theory]
	[InlineData(Type.TARGETPRACTICE, 9, 0)]
	[InlineData(Type.TARGETPRACTICE, 10, 1)]
	[InlineData(Type.TARGETPRACTICE, 14, 2)]
	[InlineData(Type.TARGETPRACTICE, 25, 3)]
	[InlineData(Type.OBSTACLECOURSE, 7, 0)]
	[InlineData(Type.OBSTACLECOURSE, 6, 1)]
	[InlineData(Type.OBSTACLECOURSE, 3, 2)]
	[InlineData(Type.OBSTACLECOURSE, 0, 3)]
	[InlineData(Type.TARGETPRACTICE, 9, 0, "Italian", "Sfida Fallita")]
	public void MedalsFollowTheScoreDirectionAndAnyMedalUnlocksTheNextBox(Type type, int score, int medals, string language = "English", string title = null)
	{
		// The language is set before Result, so the overlay's title comes out in Italian for the
		// last case.
		LocalizationManager.language = language;
		ChallengeOver_Info info = Result(type, score);
		Assert.Equal(Enumerable.Range(0, 3).Select(i => i < medals ? 1f : 0f), info.filledMedals.Select(m => m.renderer.material.color.a));
		Assert.Equal(title ?? (medals > 0 ? "Challenge Complete" : "Challenge Failed"), info.challengeTitle.GetComponent<TextMesh>().text);
		// The next box goes from -2, locked, to -1, unplayed, whenever the score wins any medal.
		Assert.Equal(medals > 0 ? -1 : -2, AccountManager.accounts[0].challengeScores[(int)type + 1]);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(Type.TARGETPRACTICE, 15, 12, 15)]
	[InlineData(Type.OBSTACLECOURSE, 2, 5, 2)]
	[InlineData(Type.OBSTACLECOURSE, 5, 2, 2)]
	public void BestScoreIsKeptWhenNotBeaten(Type type, int best, int score, int kept)
	{
		ChallengeOver_Info info = Result(type, score, best);
		Assert.Equal(kept, AccountManager.accounts[0].challengeScores[(int)type]);
		Assert.Equal(score + "\n" + kept, info.scoreValueText.text);
		Assert.Equal(kept != best, info.newHighScoreText.activeSelf);
	}

	[Fact]
	public void GoldRewardIsGivenOnce()
	{
		// The fire team counts down (2, 1, 0): 1 is silver with no reward, the first 0 is gold and
		// unlocks the colour, and the second gold gives nothing.
		foreach (Tuple<int, string> play in new[] { Tuple.Create(1, "---"), Tuple.Create(0, "Unlocked the Fire color"), Tuple.Create(0, "---") })
		{
			Assert.Equal(play.Item2, Result(Type.FIRETEAM, play.Item1).rewardText.text);
			// Space closes each overlay before the next Result opens another.
			Press(KeyCode.Space);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("color_fire"));
	}

	[Theory]
	[InlineData(Type.FIRETEAM, 2, true, "FIRETEAM_MEDAL")]
	[InlineData(Type.FIRETEAM, 0, true, "FIRETEAM_MEDAL", "FIRETEAM_GOLD")]
	[InlineData(Type.GOALIEPRACTICE, 2, true, "GOALIEPRACTICE_GOLD")]
	[InlineData(Type.GOALIEPRACTICE, 3, true)]
	[InlineData(Type.FIRETEAM, 0, false)]
	public void AchievementsNeedSteamAndTheirMedal(Type type, int score, bool steam, params string[] unlocked)
	{
		Result(type, score, steam: steam);
		// Closing with this button loads LoadChallengeMenu. Achievements are then compared in the
		// enum's declared order.
		Press("A_P2");
		Assert.Equal("LoadChallengeMenu", Application.loadedLevelName);
		Assert.Equal(unlocked, Enum.GetNames(typeof(CP99StatsAndAchievements.AchievementId)).Where(a => { bool got; Steamworks.SteamUserStats.GetAchievement(a, out got); return got; }));
	}
}
