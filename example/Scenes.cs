/*
 * Builds in code the objects and components that the game's scripts look up, with their public
 * fields set. Make creates a GameObject, optionally parents it, and adds components in order,
 * passing each through Placeholders so any public field still null gets a blank asset. Versus
 * writes static match settings (players, colours, arena name, AI skills, goal target, mode) that
 * must be in place before Arena builds the match scene. Arena creates Globals last, because its
 * Awake starts the match. MatchOver builds the post-game scene, and Localization and Palette serve
 * both scene builders.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part of the scenes the example plays (scene files are not written): it builds in code
/// the objects the game's scripts look up, with their public fields set as the editor would.
/// Missing art and sound are blank placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Versus writes this into ArenaManager.arenaName and SmallArena into the Arena's arenaName, so
	/// the two always agree.
	/// </summary>
	public const string ArenaName = "Pitch";
	/// <summary>
	/// Length of every per-colour array built here: Materials, PerColor, the palette and the puck's
	/// teamColors. Colour indices 0 to 12 therefore stay in range.
	/// </summary>
	public const int Colors = 13;

	/// <summary>
	/// Components are added in the order given, and each is filled by Placeholders right after
	/// AddComponent. Fields set afterwards by the caller overwrite those blanks.
	/// </summary>
	public static GameObject Make(string name, Transform parent = null, params Type[] components)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		foreach (Type t in components) Placeholders(go.AddComponent(t));
		return go;
	}

	/// <summary>
	/// Returns the component of type T that Make just added, so callers can set its fields
	/// directly.
	/// </summary>
	public static T Make<T>(string name, Transform parent = null) where T : Component
	{
		return Make(name, parent, typeof(T)).GetComponent<T>();
	}

	public static GameObject Text(string name, Transform parent = null)
	{
		return Make(name, parent, typeof(TextMesh));
	}

	/// <summary>A blank placeholder for every art or sound field the editor would have filled, and "" for strings as it keeps them.</summary>
	public static Component Placeholders(Component c)
	{
		// Only public instance fields that are null after AddComponent are touched, so values from
		// field initializers are kept. Types not listed here stay null and must be set by the
		// builder methods.
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (f.GetValue(c) == null)
			{
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { length = 0.1f });
				else if (f.FieldType == typeof(Texture2D)) f.SetValue(c, new Texture2D(1, 1));
				else if (f.FieldType == typeof(Material)) f.SetValue(c, new Material());
				else if (f.FieldType == typeof(AudioClip[])) f.SetValue(c, new[] { new AudioClip { length = 0.1f } });
				else if (f.FieldType == typeof(Texture2D[])) f.SetValue(c, new[] { new Texture2D(1, 1) });
				else if (f.FieldType == typeof(Material[])) f.SetValue(c, Materials());
				else if (f.FieldType == typeof(AnimationCurve)) f.SetValue(c, AnimationCurve.Linear(0, 0, 1, 1));
			}
		return c;
	}

	static Material[] Materials()
	{
		Material[] m = new Material[Colors];
		for (int i = 0; i < Colors; i++) m[i] = new Material();
		return m;
	}

	/// <summary>
	/// Same filling as Make, applied to the object Host.Prefab returns instead of a new scene
	/// object.
	/// </summary>
	static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = Host.Prefab(name);
		foreach (Type t in components) Placeholders(go.AddComponent(t));
		return go;
	}

	/// <summary>
	/// Every slot holds the same prefab reference; no copies are made.
	/// </summary>
	static GameObject[] PerColor(GameObject prefab)
	{
		GameObject[] all = new GameObject[Colors];
		for (int i = 0; i < Colors; i++) all[i] = prefab;
		return all;
	}

	/// <summary>The localization tables (LocalizationHashMaps tells the LocalizationManager through MenuGlobals).</summary>
	public static MenuManager Localization()
	{
		// The MenuManager is created first so MenuGlobals can be pointed at it.
		MenuManager menu = Make<MenuManager>("MenuManager");
		menu.localizationManager = Make<LocalizationManager>("LocalizationManager");
		Make<MenuGlobals>("MenuGlobals").menuManagerAssigner = menu;
		Make<LocalizationHashMaps>("LocalizationHashMaps");
		return menu;
	}

	/// <summary>The team colours' palette (ColorManager), one colour a TeamColor.</summary>
	public static void Palette()
	{
		ColorManager colors = Make<ColorManager>("ColorManager");
		colors.colorAssigners = new Color[Colors];
		// Hues are spread evenly around the wheel at full saturation and brightness. For i = 0 the
		// hue is 0, giving (1, 0, 0). For i = 1 the hue is about 0.0769, the sector is 0.46 in
		// sector 0, and the colour is about (1, 0.46, 0).
		for (int i = 0; i < Colors; i++) colors.colorAssigners[i] = HSBColor.ToColor(new HSBColor(i / (float)Colors, 1, 1));
	}

	/// <summary>What the earlier scenes leave for a versus match: accounts, players, arena, colours, skills, goals.</summary>
	public static void Versus(int goalsToWin, params string[] humans)
	{
		// Replaces any earlier list, so players from a previous call are dropped.
		PlayerSelectionManager_V2.players = new List<PlayerData>();
		for (int i = 0; i < humans.Length; i++)
		{
			// i % 2 alternates the humans between 0 and 1, the same values the AI loop below
			// passes per team.
			PlayerData human = new PlayerData(false, 0, i, i % 2);
			human.account = AccountManager.CreateNewAccount(humans[i], i);
			PlayerSelectionManager_V2.players.Add(human);
		}
		// One AI per side is appended after the humans. With ALICE and BOB the list reads ALICE,
		// BOB, ROBOT 1, ROBOT 2.
		for (int team = 0; team < 2; team++)
		{
			PlayerData ai = new PlayerData(true, 1, -1, team);
			ai.account = new Account("ROBOT " + (team + 1), true);
			PlayerSelectionManager_V2.players.Add(ai);
		}
		ColorManager.colorsAssigned = true;
		ColorManager.team1Color = TeamColor.RED;
		ColorManager.team2Color = TeamColor.BLUE;
		// Each player takes its side's colour: 0 gets RED and any other value gets BLUE.
		foreach (PlayerData p in PlayerSelectionManager_V2.players) p.teamColor = p.team == 0 ? ColorManager.team1Color : ColorManager.team2Color;
		ArenaManager.arenaName = ArenaName;
		AIDifficultyManager.skill_shooting = new[] { 1, 1 };
		AIDifficultyManager.skill_aggression = new[] { 1, 1 };
		AIDifficultyManager.skill_agility = new[] { 1, 1 };
		AIDifficultyManager.skill_goaltending = new[] { 1, 1 };
		NumGoalsToWinManager.numGoalsToWin = goalsToWin;
		GameModeManager.gameMode = GameModeManager.GameMode.SCORE;
	}

	/// <summary>
	/// The Arena3D scene: managers, two teams, one small arena, the puck, the ball prefab and the HUD.
	/// A challenge adds its own objects through more, before the match starts.
	/// </summary>
	public static GameManager Arena(bool steam = false, Action<GameManager> more = null)
	{
		// Localization and Palette come first so their objects exist before any game script is
		// woken. With steam set, SteamManager.Initialized becomes true once its Awake runs, and
		// achievement calls can then succeed.
		Localization();
		Palette();
		if (steam) Make<SteamManager>("SteamManager");

		GameManager game = Make<GameManager>("GameManager");
		game.lightGreyColor = new Color(0.8f, 0.8f, 0.8f);
		game.darkGreyColor = new Color(0.3f, 0.3f, 0.3f);
		game.countdownText = Text("CountdownText").GetComponent<TextMesh>();
		game.suddenDeathText = Text("SuddenDeathText");
		game.disrespectText = Text("DisrespectText");
		game.gameCam = Make("GameCamera", null, typeof(Camera), typeof(GameCamera));

		game.particleManager = Make<ParticleManager>("ParticleManager");
		GameObject particles = Prefab("Particles", typeof(ParticleSystem));
		game.particleManager.thrustParticlePrefab = Prefab("ThrustParticles", typeof(ThrustParticles));
		game.particleManager.shootParticlesPrefab = game.particleManager.activateBoostParticlePrefab = particles;
		// One particle prefab is shared by the shoot, boost, fireworks, check and respawn effects;
		// the last three get it in every colour slot.
		game.particleManager.fireworksParticlesPrefabs = game.particleManager.checkParticlesPrefabs = game.particleManager.respawnParticlesPrefabs = PerColor(particles);

		game.soundManager = Make<SoundManager>("SoundManager");
		// Sixteen AudioSources are created as children of the SoundManager's transform.
		for (int i = 0; i < 16; i++) Make<AudioSource>("Sound" + i, game.soundManager.transform);
		game.musicManager = Make("MusicManager", null, typeof(AudioSource), typeof(MusicManager)).GetComponent<MusicManager>();
		game.cheeringManager = Make("CheeringManager", null, typeof(AudioSource), typeof(CheeringManager)).GetComponent<CheeringManager>();
		game.medalManager = Make<MedalManager>("MedalManager");
		game.bloodSplatterManager = Make<BloodSplatterManager>("BloodSplatterManager");
		game.bloodSplatterManager.bloodSplatters = new List<BloodSplatter>();
		game.ballMaterialManager = Make<BallMaterialManager>("BallMaterialManager");
		game.goalMaterialManager = Make<GoalMaterialManager>("GoalMaterialManager");
		game.achievementManager = Make<CP99StatsAndAchievements>("Achievements");
		game.challengeOverInfo = Make<ChallengeOver_Info>("ChallengeOverInfo");

		game.replayManager = Make<ReplayManager>("ReplayManager");
		game.replayManager.instantReplayText = Make("InstantReplayText", null, typeof(TextMesh), typeof(InstantReplayText));
		game.replayManager.faderObject = Make("Fader", null, typeof(MeshRenderer));

		// The built menu needs its resume, controls and quit links wired before the match can be
		// paused.
		game.pauseMenuManager = PauseMenu();

		// Two teams at indices 0 and 1; goals, score displays and the example's Score all index
		// into this list.
		game.teams = new List<TeamData>();
		for (int t = 0; t < 2; t++)
		{
			TeamData team = Make<TeamData>("Team" + t);
			team.members = new List<BallData>();
			team.goalText = Text("GoalText" + t);
			game.teams.Add(team);
		}

		// A single arena is built for the match.
		game.arenas = new[] { SmallArena(game.teams).gameObject };
		game.puck = Puck();
		game.ballPrefab = Ball();

		// One score display per team, each bound to its TeamData.
		for (int t = 0; t < 2; t++) Make("Score" + t, null, typeof(TextMesh), typeof(GUI_Score)).GetComponent<GUI_Score>().team = game.teams[t];
		GUI_Timer timer = Make("Timer", null, typeof(TextMesh), typeof(GUI_Timer)).GetComponent<GUI_Timer>();
		timer.gameOverText = Text("GameOverText");

		// Runs before Globals exists, so a challenge's objects are in place when the match starts.
		if (more != null) more(game);
		// Last, as the engine's execution order has it: its Awake starts the match.
		Make<Globals>("Globals").gameManagerAssigner = game;
		return game;
	}

	static PauseMenu PauseMenu()
	{
		PauseMenu pause = Make<PauseMenu>("PauseMenu");
		pause.grayscaleEffect = Make<GrayscaleEffect>("Grayscale");
		// The grayscale effect starts disabled.
		pause.grayscaleEffect.enabled = false;
		pause.underline = Make("Underline", pause.transform);
		pause.bladeObject = Make("Blade", pause.transform);
		pause.controlsMenu = Make("ControlsMenu", pause.transform);
		pause.quitMenu = Make("QuitMenu", pause.transform);
		pause.nextMenuSound = pause.prevMenuSound = pause.scrollSound = Make<AudioSource>("MenuSound", pause.transform);
		PauseMenuElement resume = Element("Resume", pause.transform, typeof(PauseMenuResume));
		PauseMenuElement controls = Element("Controls", pause.transform, typeof(PauseMenuControls));
		PauseMenuElement quit = Element("Quit", pause.transform, typeof(PauseMenuQuit));
		PauseMenuElement back = Element("ControlsBack", pause.controlsMenu.transform, typeof(PauseMenuControlsBack));
		PauseMenuElement yes = Element("Yes", pause.quitMenu.transform, typeof(PauseMenuQuitYes));
		PauseMenuElement no = Element("No", pause.quitMenu.transform, typeof(PauseMenuQuitNo));
		// Builds a vertical loop: Resume, Controls, Quit, then back to Resume.
		Ring(resume, controls, quit);
		controls.connectedRight = back;
		back.connectedLeft = controls;
		// Back is linked to itself both ways, so moving up or down keeps it selected.
		back.connectedAbove = back.connectedBelow = back;
		quit.connectedRight = yes;
		// Yes and No both lead left to Quit. Ring with two entries makes each one the other's
		// neighbour above and below.
		yes.connectedLeft = no.connectedLeft = quit;
		Ring(yes, no);
		pause.defaultElement = resume;
		return pause;
	}

	static PauseMenuElement Element(string name, Transform parent, Type action)
	{
		return Make(name, parent, typeof(TextMesh), typeof(PauseMenuElement), action).GetComponent<PauseMenuElement>();
	}

	static void Ring(params PauseMenuElement[] list)
	{
		// For three entries, i = 2 links quit below to resume, because (2 + 1) % 3 = 0. A single
		// entry links to itself.
		for (int i = 0; i < list.Length; i++)
		{
			list[i].connectedBelow = list[(i + 1) % list.Length];
			list[(i + 1) % list.Length].connectedAbove = list[i];
		}
	}

	/// <summary>
	/// The collider is centred on position, and size is the full width and height in world units.
	/// </summary>
	static GameObject Box(string name, Transform parent, string layer, Vector3 position, Vector2 size)
	{
		GameObject go = Make(name, parent);
		go.layer = LayerMask.NameToLayer(layer);
		go.transform.position = position;
		go.AddComponent<BoxCollider2D>().size = size;
		return go;
	}

	/// <summary>A 24 by 12 field: ground, walls on the Wall layer, a block in the middle, goals at both ends, and path nodes.</summary>
	static Arena SmallArena(List<TeamData> teams)
	{
		Arena arena = Make<Arena>("Arena");
		arena.arenaName = ArenaName;
		arena.cameraZoom = 8;
		// The walls are one unit thick at ±6.5 and ±12.5, so their inner faces enclose x -12..12
		// and y -6..6, the 24 by 12 field. The 26 by 14 ground also covers the walls.
		Box("Ground", arena.transform, "Ground", Vector3.zero, new Vector2(26, 14));
		Box("WallTop", arena.transform, "Wall", new Vector3(0, 6.5f), new Vector2(26, 1));
		Box("WallBottom", arena.transform, "Wall", new Vector3(0, -6.5f), new Vector2(26, 1));
		Box("WallLeft", arena.transform, "Wall", new Vector3(-12.5f, 0), new Vector2(1, 14));
		Box("WallRight", arena.transform, "Wall", new Vector3(12.5f, 0), new Vector2(1, 14));
		// Spans x -1..1 and y 1..5, upper half of the centre line.
		Box("Block", arena.transform, "Wall", new Vector3(0, 3), new Vector2(2, 4));

		arena.pathfindingManager = Make<PathfindingManager>("Pathfinding", arena.transform);
		arena.pathfindingManager.connections = new List<PathfindingConnection>();
		arena.pathfindingManager.visitedNodes = new List<PathfindingNode>();
		arena.pathfindingManager.maxDistance = 12;
		// Grid of 5 by 3 nodes, 15 in all: x takes -10, -5, 0, 5, 10 and y takes -4, 0, 4.
		for (int x = -10; x <= 10; x += 5)
			for (int y = -4; y <= 4; y += 4)
			{
				PathfindingNode node = Make<PathfindingNode>("Node", arena.pathfindingManager.transform);
				node.transform.position = new Vector3(x, y);
				node.localConnections = new List<PathfindingConnection>();
			}

		arena.goalNodes = new GameObject[2];
		arena.goalieNodes = new GameObject[2];
		arena.spawnPoints = new GameObject[2];
		for (int t = 0; t < 2; t++)
		{
			// Team 0's end is at negative x, team 1's at positive x.
			float side = t == 0 ? -1 : 1;
			arena.goalNodes[t] = Make("GoalNode" + t, arena.transform);
			// At x = ±11, one unit inside the end walls' inner faces.
			arena.goalNodes[t].transform.position = new Vector3(11 * side, 0);
			arena.goalNodes[t].transform.eulerAngles = new Vector3(0, 0, 180 * t); // facing into the field, as the AI reads it
			arena.goalieNodes[t] = Make("GoalieNodes" + t, arena.transform);
			for (int g = -1; g <= 1; g++)
				Make("GoalieNode", arena.goalieNodes[t].transform, typeof(MeshRenderer), typeof(GoalieNode)).transform.position = new Vector3(9.5f * side, g);
			arena.spawnPoints[t] = Make("SpawnPoints" + t, arena.transform);
			for (int s = -1; s <= 1; s++)
				Make("SpawnPoint", arena.spawnPoints[t].transform).transform.position = new Vector3(5 * side, 3 * s);
			// The goal at team t's end credits the other team.
			Goal goal = Make("Goal" + t, arena.transform, typeof(MeshRenderer), typeof(Goal)).GetComponent<Goal>();
			// The goal sits on its goal node. Goal0 at x = -11 credits team 1, so Program's Score
			// picks the goal whose otherTeam is the scorer's team, at the far end.
			goal.transform.position = arena.goalNodes[t].transform.position;
			// A trigger, so the puck can enter it while the example sends OnTriggerStay2D.
			goal.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
			goal.otherTeam = teams[1 - t];
		}
		return arena;
	}

	static GameObject Puck()
	{
		GameObject go = Make("Puck", null, typeof(MeshRenderer), typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(SpringJoint2D), typeof(ReplayStorage), typeof(Puck));
		go.GetComponent<CircleCollider2D>().radius = 0.25f;
		// The joint starts disabled, with its connected anchor preset before any script enables
		// it.
		go.GetComponent<SpringJoint2D>().enabled = false;
		go.GetComponent<SpringJoint2D>().connectedAnchor = new Vector2(0, 0.6f);
		Puck puck = go.GetComponent<Puck>();
		puck.mass = 0.1f;
		puck.teamColors = new Color[Colors];
		puck.trail = Make<TrailRenderer>("PuckTrail", go.transform);
		puck.trail.time = 0.3f;
		puck.puckGraphic = Make("PuckGraphic", go.transform, typeof(PuckGraphic));
		return go;
	}

	/// <summary>The ball prefab with every component a player's path uses.</summary>
	static GameObject Ball()
	{
		GameObject ball = Prefab("Ball", typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(BallData), typeof(BallInput), typeof(BallMovement),
			typeof(BallShove), typeof(BallHandling), typeof(BallSprint), typeof(BallDeathRespawn), typeof(BallFall), typeof(BallSymbol),
			typeof(BallNameTag), typeof(BallTrail), typeof(BallSpecialColors), typeof(BallFire), typeof(BallAI_v2), typeof(ReplayStorage));
		// The ball prefab is put on the Player layer by name.
		ball.layer = LayerMask.NameToLayer("Player");
		BallData data = ball.GetComponent<BallData>();
		data.mass = 1;
		data.strength = 1500;
		data.additionalSpeed = new List<SpeedAddition>();
		data.additionalSpeedsToRemove = new List<SpeedAddition>();
		data.ballMesh = Make("BallMesh", ball.transform, typeof(MeshRenderer));
		data.robotIndicator = Make("RobotIndicator", ball.transform);
		data.obstructionCollider = Make("Obstruction", ball.transform);
		// An empty array, not null: Placeholders does not fill GameObject arrays, so null would
		// remain.
		data.coloredObjects = new GameObject[0];

		BallSymbol symbol = ball.GetComponent<BallSymbol>();
		// Eight symbol objects under the ball mesh, all inactive.
		symbol.symbols = new GameObject[8];
		for (int i = 0; i < symbol.symbols.Length; i++)
		{
			symbol.symbols[i] = Make("Symbol" + i, data.ballMesh.transform, typeof(MeshRenderer));
			symbol.symbols[i].SetActive(false);
		}
		symbol.robotSymbol = Make("RobotSymbol", data.ballMesh.transform, typeof(MeshRenderer));
		symbol.robotSymbol.SetActive(false);

		ball.GetComponent<BallNameTag>().nameTag = Text("NameTag", ball.transform).GetComponent<TextMesh>();
		BallSpecialColors special = ball.GetComponent<BallSpecialColors>();
		special.trail = Make("Trail", ball.transform, typeof(TrailRenderer));
		// BallSpecialColors and BallTrail share one TrailRenderer.
		ball.GetComponent<BallTrail>().trail = special.trail.GetComponent<TrailRenderer>();
		foreach (string effect in new[] { "sparkles", "toxic", "goldShine", "neonPulse", "fire" })
		{
			GameObject go = Make(effect, ball.transform);
			go.SetActive(false);
			// Each name must match a public field of BallSpecialColors. GetField returns null for
			// an unknown name, and SetValue then throws.
			typeof(BallSpecialColors).GetField(effect).SetValue(special, go);
		}
		ball.GetComponent<BallFire>().fireParticlesPrefab = Prefab("FireParticles", typeof(ParticleSystem));

		GameObject splatter = Prefab("BloodSplatter", typeof(BloodSplatter));
		splatter.GetComponent<BloodSplatter>().splatterPrefab = Prefab("Splatter", typeof(MeshRenderer));
		// An empty list rather than null, since Placeholders leaves lists untouched.
		splatter.GetComponent<BloodSplatter>().splatterSpeeds = new List<float>();
		ball.GetComponent<BallDeathRespawn>().bloodSplatterPrefab = splatter;

		GameObject dummy = Prefab("BallFallDummy", typeof(Rigidbody2D), typeof(BallFallDummy));
		BallFallDummy fall = dummy.GetComponent<BallFallDummy>();
		fall.coloredParts = Make("ColoredParts", dummy.transform, typeof(MeshRenderer));
		fall.robotHead = Make("RobotHead", dummy.transform, typeof(MeshRenderer));
		fall.nameTag = Text("NameTag", dummy.transform).GetComponent<TextMesh>();
		fall.symbols = new GameObject[8];
		for (int i = 0; i < fall.symbols.Length; i++) fall.symbols[i] = Make("Symbol" + i, dummy.transform, typeof(MeshRenderer));
		// One Effects object serves all five effect fields.
		fall.sparkleEffects = fall.toxicEffects = fall.neonEffects = fall.goldEffects = fall.fireEffects = Make("Effects", dummy.transform);
		ball.GetComponent<BallFall>().ballFallDummy = dummy;
		return ball;
	}

	/// <summary>The MatchOver scene: the stats rows (PostGameStats with its StatsRow prefab) and the medals.</summary>
	public static PostGameStats MatchOver()
	{
		// The MatchOver scene gets its own localization and palette objects, built again here.
		Localization();
		Palette();
		PostGameStats stats = Make<PostGameStats>("PostGameStats");
		stats.titleText = Text("Title").GetComponent<TextMesh>();
		stats.blueTeamName = Text("Team0Name");
		stats.redTeamName = Text("Team1Name");
		stats.backgroundObjects = new[] { Make("Background", null, typeof(MeshRenderer)) };
		stats.endGameStatsScroller = Make<EndGameStatsScroller>("Scroller");
		GameObject row = Prefab("StatsRow", typeof(StatsRow));
		StatsRow r = row.GetComponent<StatsRow>();
		// Each name must match a public TextMesh field of StatsRow; Program prints these same
		// fields after the match.
		foreach (string field in new[] { "nameText", "goalsText", "selfGoalsText", "deathsText", "checksText" })
			typeof(StatsRow).GetField(field).SetValue(r, Text(field, row.transform).GetComponent<TextMesh>());
		r.robotHead = Make("RobotHead", row.transform, typeof(MeshRenderer));
		stats.statsRowPrefab = row;

		EndGameMedals medals = Make<EndGameMedals>("Medals");
		// Three medal graphics, each with a shadow and name texts for the medal and the player.
		medals.medalGraphics = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject g = Make("Medal" + i, medals.transform, typeof(MeshRenderer), typeof(MedalGraphic));
			MedalGraphic m = g.GetComponent<MedalGraphic>();
			m.medalShadow = Make("Shadow", g.transform, typeof(MeshRenderer));
			m.medalName = Text("MedalName", g.transform).GetComponent<TextMesh>();
			m.playerName = Text("PlayerName", g.transform).GetComponent<TextMesh>();
			medals.medalGraphics[i] = g;
		}
		return stats;
	}
}
