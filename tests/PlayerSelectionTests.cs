/*
 * Builds the PlayerSelectionV2 scene by hand from its components, then drives it with simulated
 * keys, pad buttons and stick pushes. The tests check box states, saved accounts, options values,
 * and the line-up and match settings handed to the next level. Scene wires the menu manager, two
 * player boxes, the options rows, the map menu pages, the navigator, the bottom bar and the back
 * arrow, then fills unset public fields through Defaults. Push, Confirm, SignIn and Type build on
 * World's Press and the Host frame clock. Each lets frames pass after its input, so one input's
 * animation ends before the next input begins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The PlayerSelectionV2 scene: player boxes, the options panel, the bottom bar (Back, Options, Choose
/// Map) on MenuControllerNavigation, the map menus on MenuNavigator, the back arrow. Driven with keys
/// and pad buttons.
/// </summary>
public class PlayerSelectionTests : World
{
	// A pad's stick also moves the bottom bar's selection (Back, Options): pads here only ever confirm
	// after an even number of pushes, so their presses land on Back, which does nothing.
	static readonly string[] Letters = { "A", "DEL", "B", " ", "END" };
	/// <summary>
	/// Scene sets these four fields, and every call of Scene replaces them. After the reload in
	/// BackFromTheMapMenusSignsTheLineUpBackIn, they point at the rebuilt scene.
	/// </summary>
	MenuManager manager;
	PlayerBox_V2[] boxes;
	PlayerSelectionOptions_Manager options;
	GameObject overlay;

	// ---- scene building ----

	/// <summary>Unity's defaults for what the editor keeps: "" for strings, empty arrays, curves.</summary>
	internal static void Defaults(GameObject root)
	{
		// Only null public instance fields are touched, on every MonoBehaviour under root,
		// inactive ones included. So fields the builders already set are kept, and Defaults must
		// run after the wiring. A null field of any other type stays null.
		foreach (MonoBehaviour b in root.GetComponentsInChildren<MonoBehaviour>(true))
			foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.GetValue(b) == null))
				if (f.FieldType == typeof(string)) f.SetValue(b, "");
				else if (f.FieldType.IsArray) f.SetValue(b, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType == typeof(AnimationCurve)) f.SetValue(b, AnimationCurve.Linear(0, 0, 1, 1));
	}

	static TextMesh Text(string name, Transform parent) { return Make<TextMesh>(name, parent); }
	/// <summary>
	/// Quad gives an object a MeshRenderer and nothing else. Textures(3) yields three 1x1 textures.
	/// </summary>
	static GameObject Quad(string name, Transform parent) { GameObject q = Make(name, parent); q.AddComponent<MeshRenderer>(); return q; }
	static Texture2D[] Textures(int n) { return Enumerable.Range(0, n).Select(i => new Texture2D(1, 1)).ToArray(); }
	/// <summary>
	/// A scroll arrow is an empty object that carries only PlayerBox_ScrollArrow.
	/// </summary>
	static GameObject Arrow(Transform parent) { return Make<PlayerBox_ScrollArrow>("Arrow", parent).gameObject; }

	/// <summary>
	/// Each display gets a name text, an icon quad and three symbol textures, the same count as the
	/// three symbol names set in Box.
	/// </summary>
	static PlayerBox_AccountDisplay Display(Transform parent)
	{
		PlayerBox_AccountDisplay d = Make<PlayerBox_AccountDisplay>("Account", parent);
		d.accountName = Text("Name", d.transform);
		d.symbolIcon = Quad("Icon", d.transform);
		d.symbolTextures = Textures(3);
		return d;
	}

	static GameObject[] Quads(Transform parent)
	{
		// Always makes five quads, each with a PlayerBox_Letter. Name entry uses them as letter
		// slots and the symbol picker as symbol slots.
		return Enumerable.Range(0, 5).Select(i => { GameObject q = Quad("Quad" + i, parent); q.AddComponent<PlayerBox_Letter>(); return q; }).ToArray();
	}

	/// <summary>
	/// The child is named after the component type and is made inactive before the component is
	/// added, so each state page of a box starts hidden.
	/// </summary>
	static T State<T>(Transform box) where T : Component
	{
		GameObject g = Make(typeof(T).Name, box);
		g.SetActive(false);
		return g.AddComponent<T>();
	}

	/// <summary>
	/// Builds one box with a child per state page. The states' display fields point at objects
	/// built under that state, so no two boxes or states share an object.
	/// </summary>
	internal static PlayerBox_V2 Box(int i, Transform parent)
	{
		PlayerBox_V2 box = Make<PlayerBox_V2>("Box" + i, parent);
		Transform t = box.transform;
		box.verticalLines = Make("Lines", t);
		PlayerBox_PressStart press = State<PlayerBox_PressStart>(t);
		press.accountDisplay = Display(press.transform);
		PlayerBox_ChooseAccount choose = State<PlayerBox_ChooseAccount>(t);
		// The scroll part and the fade-in part are the same object here, and the same holds for
		// name entry and symbol picking.
		choose.scrollObject = choose.fadeInElements = Make("Scroll", choose.transform);
		choose.leftAccount = Display(choose.transform).gameObject;
		choose.middleAccount = Display(choose.transform).gameObject;
		choose.rightAccount = Display(choose.transform).gameObject;
		choose.selectAccountText = Text("Title", choose.transform);
		choose.leftArrow = Arrow(choose.transform);
		choose.rightArrow = Arrow(choose.transform);
		PlayerBox_SignedIn signedIn = State<PlayerBox_SignedIn>(t);
		signedIn.accountDisplay = Display(signedIn.transform);
		signedIn.pulseBox = Quad("Pulse", signedIn.transform);
		PlayerBox_CreateAccountName name = State<PlayerBox_CreateAccountName>(t);
		name.scrollObject = name.fadeInElements = Make("Scroll", name.transform);
		name.leftArrow = Arrow(name.transform);
		name.rightArrow = Arrow(name.transform);
		name.enterNameTitleText = Text("Title", name.transform);
		name.letterObjects = Quads(name.transform);
		// Ten character slots. The name-error test joins their texts and expects the kept name
		// followed by "_".
		name.currentNameDisplays = Enumerable.Range(0, 10).Select(n => Text("Char" + n, name.transform)).ToArray();
		name.letters = Letters;
		// One texture per entry of Letters, so five.
		name.letterTextures = Textures(Letters.Length);
		PlayerBox_PickSymbol symbol = State<PlayerBox_PickSymbol>(t);
		symbol.scrollObject = symbol.fadeInElements = Make("Scroll", symbol.transform);
		symbol.leftArrow = Arrow(symbol.transform);
		symbol.rightArrow = Arrow(symbol.transform);
		symbol.symbolObjects = Quads(symbol.transform);
		symbol.symbolNameText = Text("Name", symbol.transform);
		symbol.pickSymbolTitleText = Text("Title", symbol.transform);
		symbol.symbolNames = new[] { "Circle", "Triangle", "Square" };
		symbol.symbolTextures = Textures(3);
		// The error pages are built through State, which returns the component, and are then
		// reached again through GetComponent to set their error text.
		box.boxObject_nameError = State<PlayerBox_NameError>(t).gameObject;
		box.boxObject_nameError.GetComponent<PlayerBox_NameError>().errorText = Text("Error", box.boxObject_nameError.transform);
		box.boxObject_loginError = State<PlayerBox_LoginError>(t).gameObject;
		box.boxObject_loginError.GetComponent<PlayerBox_LoginError>().errorText = Text("Error", box.boxObject_loginError.transform);
		// Made with Make rather than State, so unlike the other state pages this one starts
		// active.
		box.boxObject_colorChange = Make<PlayerBox_ColorChange>("ColorChange", t).gameObject;
		box.boxObject_pressStart = press.gameObject;
		box.boxObject_chooseAccount = choose.gameObject;
		box.boxObject_signedIn = signedIn.gameObject;
		box.boxObject_createAccountName = name.gameObject;
		box.boxObject_pickSymbol = symbol.gameObject;
		return box;
	}

	/// <summary>
	/// Without a target, the field is plain and pressing it does nothing, as with Back. With a
	/// target, a SendMessageButton sends message when button_a's handler runs. An argument of 0
	/// means the message is sent without an argument, so the options rows send Scroll with -1 or 1
	/// and the bar buttons send theirs bare.
	/// </summary>
	static MenuControllerNavigationField Field(string name, Transform parent, GameObject target = null, string message = "", int argument = 0)
	{
		MenuControllerNavigationField f = Make<MenuControllerNavigationField>(name, parent);
		f.selectionBox = Make("Selection", f.transform);
		f.selectionBox.SetActive(false);
		if (target == null) return f;
		SendMessageButton b = f.gameObject.AddComponent<SendMessageButton>();
		b.targetObject = target;
		b.messageName = message;
		b.useArgument = argument != 0;
		b.argument = argument;
		f.button_a = "PressButton";
		return f;
	}

	/// <summary>
	/// Each call sets only left's right link and right's left link. Three calls in Scene close the
	/// bottom bar into a ring.
	/// </summary>
	static void Beside(MenuControllerNavigationField left, MenuControllerNavigationField right)
	{
		left.connectedRight = right;
		right.connectedLeft = left;
		left.axis1_right = "SelectRight";
		right.axis1_left = "SelectLeft";
	}

	/// <summary>
	/// Vertical twin of Beside: up gets a link down and down a link up, with the matching axis
	/// handlers.
	/// </summary>
	static void Above(MenuControllerNavigationField up, MenuControllerNavigationField down)
	{
		up.connectedDown = down;
		down.connectedUp = up;
		up.axis1_down = "SelectDown";
		down.axis1_up = "SelectUp";
	}

	/// <summary>A map menu page with one element leading to the next page.</summary>
	static MenuList Page(string name, GameObject slider, MenuList next)
	{
		// The element links to itself up and down, so up and down stay on it, and connectedMenu
		// leads to next. Pages start inactive, except Players, which Scene switches back on.
		MenuList page = Make<MenuList>(name, slider.transform);
		ListElement e = page.defaultElement = Make<ListElement>(name + "Element", page.transform);
		e.gameObject.AddComponent<TextMesh>();
		e.connectedUp = e.connectedDown = e;
		e.connectedMenu = next;
		page.gameObject.SetActive(false);
		return page;
	}

	/// <summary>
	/// Parents under options.optionsPanel, so options and its panel must exist before any scroller
	/// is made. The value text sits on the scroller's own object. The skill rows get a maximum of 2
	/// with three keys, so indices 0 to 2 map to easy, medium and hard.
	/// </summary>
	PlayerSelectionOptions_Scroller Scroller(string name, int max, params string[] keys)
	{
		PlayerSelectionOptions_Scroller s = Make<PlayerSelectionOptions_Scroller>(name, options.optionsPanel.transform);
		s.valueText = s.gameObject.AddComponent<TextMesh>();
		s.maxValue = max;
		s.valueTextKeys = keys;
		return s;
	}

	/// <summary>
	/// The scene in the order its parts start: tables first, the selection manager (ReSignInPlayers reads
	/// the last AI skills) before AIDifficultyManager, the level list before the navigator. The map menus
	/// sit right of the player selection page ("Players", whose element reloads the scene).
	/// </summary>
	void Scene(bool firstFrame = true)
	{
		// Everything the menu manager reaches directly lives on the "Menu" root. MenuGlobals is
		// pointed at this manager.
		GameObject m = Make("Menu");
		manager = m.AddComponent<MenuManager>();
		m.AddComponent<MenuGlobals>().menuManagerAssigner = manager;
		m.AddComponent<MenuControllers>();
		manager.localizationManager = m.AddComponent<LocalizationManager>();
		m.AddComponent<LocalizationHashMaps>();
		// Thirteen colour assigners, each with a different red value, i/13.
		m.AddComponent<ColorManager>().colorAssigners = Enumerable.Range(0, 13).Select(i => new Color(i / 13f, 0, 0)).ToArray();
		manager.guiColorChanger = m.AddComponent<GUIColorChanger>();
		manager.taglineText = Text("Tagline", m.transform);
		manager.reccomendedPlayersText = Text("Players", m.transform);
		manager.difficultyText = Text("Difficulty", m.transform);

		// The overlay's ScreenOverlay texture is what the colour test compares before and after
		// cycling.
		overlay = Make("Overlay");
		overlay.AddComponent<Camera>();
		overlay.AddComponent<ScreenOverlay>();
		manager.playerSelectionCameraOverlay = overlay.AddComponent<PlayerSelectionCameraOverlay>();
		manager.playerSelectionCameraOverlay.guiCamera = Make<Camera>("GUICamera", overlay.transform);

		PlayerSelectionManager_V2 selection = manager.playerSelectionManager_V2 = Make<PlayerSelectionManager_V2>("PlayerSelection");
		// Only two boxes exist. A third controller trying to join finds no free box, as the
		// joining test shows.
		boxes = selection.playerBoxes = new[] { Box(0, selection.transform), Box(1, selection.transform) };

		options = manager.playerSelectionOptions_Manager = Make<PlayerSelectionOptions_Manager>("Options");
		options.optionsPanel = Make("Panel", options.transform);
		options.optionsPanel.SetActive(false);
		options.aiCircles = new[] { Make<PlayerSelectionOptions_AICircle>("Circle", options.transform) };
		string[] skills = { "menu_easy", "menu_medium", "menu_hard" };
		// Row order is team 0 AI count, team 1 AI count, team 0 skill, team 1 skill. Only rows 2
		// and 3 go to AIDifficultyManager.
		PlayerSelectionOptions_Scroller[] rows = {
			options.numTeam0AIScroller = Scroller("Team0AIs", 10), options.numTeam1AIScroller = Scroller("Team1AIs", 10),
			options.team0AIDifficultyScroller = Scroller("Team0Skill", 2, skills), options.team1AIDifficultyScroller = Scroller("Team1Skill", 2, skills) };
		options.gameObject.AddComponent<AIDifficultyManager>().teamScrollers = new[] { rows[2], rows[3] };
		// Each row gets a Less field sending Scroll -1 and a More field sending Scroll 1 to that
		// row.
		MenuControllerNavigationField[] less = rows.Select(r => Field("Less", r.transform, r.gameObject, "Scroll", -1)).ToArray();
		MenuControllerNavigationField[] more = rows.Select(r => Field("More", r.transform, r.gameObject, "Scroll", 1)).ToArray();
		// Less sits left of More in every row, and each row's pair sits above the next row's. The
		// options open on the first More field. There, one Space makes the team 0 AI count 1, two
		// DownArrows move to the team 0 skill row, and two more Spaces there reach index 2,
		// "Hard".
		for (int i = 0; i < rows.Length; i++)
		{
			Beside(less[i], more[i]);
			if (i > 0) { Above(less[i - 1], less[i]); Above(more[i - 1], more[i]); }
		}
		options.firstField = more[0];

		// The slider holds the pages: Players (left of Levels and shown first), Levels with the
		// level list, and the chain Mode → Length → Begin. From Levels, three confirms walk
		// through Mode and Length to Begin.
		GameObject slider = Make("Slider");
		MenuList levels = Make<MenuList>("Levels", slider.transform);
		levels.previousMenu = Page("Players", slider, null);
		levels.previousMenu.gameObject.SetActive(true);
		levels.previousMenu.defaultElement.gameObject.AddComponent<BackToPlayerSelection>();
		LevelList levelList = manager.levelList = Make<LevelList>("LevelList", levels.transform);
		// Each level entry is built from this prefab, which carries a TextMesh, a ListElement and
		// a LevelListElement.
		levelList.levelListPrefab = Host.Prefab("Level");
		levelList.levelListPrefab.AddComponent<TextMesh>();
		levelList.levelListPrefab.AddComponent<ListElement>();
		levelList.levelListPrefab.AddComponent<LevelListElement>();
		// A single arena, so the level list has one entry. The match test expects its name
		// "Boring" in ArenaManager.
		Arena arena = Make<Arena>("Arena");
		arena.arenaName = "Boring";
		arena.arenaNameKey = "lvl_boring";
		arena.difficulty = "2";
		levelList.levelObjects = new[] { arena.gameObject };
		MenuList begin = Page("Begin", slider, null);
		// The fader quad has no parent, so it is a root of its own and is listed for Defaults
		// separately.
		Fader fader = begin.gameObject.AddComponent<BeginMatch>().fader = Quad("Fader", null).AddComponent<Fader>();
		fader.fadeSound = fader.gameObject.AddComponent<AudioSource>();
		MenuList length = Page("Length", slider, begin);
		// Three minutes here is what the match test reads back as a game length of 180.
		length.defaultElement.gameObject.AddComponent<MatchTimeSelector>().gameLengthInMinutes = 3;
		levelList.gameModeSelectionMenu = Page("Mode", slider, length);
		levelList.gameModeSelectionMenu.defaultElement.gameObject.AddComponent<GameModeSelector>().gameMode = GameModeManager.GameMode.TIMED;

		MenuNavigator nav = manager.menuNavigator = Make<MenuNavigator>("Navigator");
		nav.selectedMenu = levels;
		nav.selectionLine = Make("SelectionLine", nav.transform);
		nav.GUISlider = slider;
		// One AudioSource serves all three navigator sounds.
		nav.nextMenuSound = nav.prevMenuSound = nav.scrollSound = nav.gameObject.AddComponent<AudioSource>();

		MenuControllerNavigation bar = manager.controllerNavigation = Make<MenuControllerNavigation>("Bar");
		bar.scrollSound = bar.gameObject.AddComponent<AudioSource>();
		// Back is selected first and has no target. Options sends OpenOptions to the options
		// object, and ChooseMap sends ChooseMap to the selection manager. With the ring,
		// RightArrow goes Back → Options → ChooseMap → Back, so one press from Back reaches
		// Options.
		MenuControllerNavigationField back = bar.selectedField = Field("Back", bar.transform);
		MenuControllerNavigationField open = Field("OptionsButton", bar.transform, options.gameObject, "OpenOptions");
		MenuControllerNavigationField map = Field("ChooseMap", bar.transform, selection.gameObject, "ChooseMap");
		Beside(back, open);
		Beside(open, map);
		Beside(map, back);
		// In the match test, the text stays hidden while only the keyboard player has moved onto a
		// team, and shows once pad 1 has moved onto the other.
		ChooseMapButton choose = map.gameObject.AddComponent<ChooseMapButton>();
		choose.arrow = Quad("Arrow", map.transform);
		choose.text = Text("Text", map.transform).gameObject;
		choose.underline = Make("Underline", map.transform);

		BackArrowLine line = Make<BackArrowLine>("BackArrow");
		line.lineObject = Make<LineRenderer>("Line", line.transform).gameObject;
		line.lineBackground = Make<LineRenderer>("Background", line.transform).gameObject;
		// Three line points spaced one unit apart along x: 0, 1 and 2.
		line.linePoints = Enumerable.Range(0, 3).Select(i => Make("Point" + i, line.transform)).ToArray();
		for (int i = 0; i < 3; i++) line.linePoints[i].transform.localPosition = new Vector3(i, 0, 0);
		line.arrowTip = Make("Tip", line.transform);

		// Every root object built above goes through Defaults. Later additions, such as the
		// MenuAIBox in its test, need their own call.
		foreach (GameObject root in new[] { m, overlay, selection.gameObject, options.gameObject, slider, arena.gameObject, fader.gameObject, nav.gameObject, bar.gameObject, line.gameObject })
			Defaults(root);
		// Pass false when Scene runs as a level build inside a frame already running, so no extra
		// frame is stepped.
		if (firstFrame) Host.Frame();
	}

	// ---- input ----

	/// <summary>One push of a stick (or the keyboard's axis) and the time its animation takes.</summary>
	static void Push(int controller, string axis, float value)
	{
		// Keyboard axes are named like "VerticalKeyboard". Pads use the first stick per player, so
		// Push(2, "Vertical", 1) sets "Joystick1Y_P2". The value holds for one frame and is then
		// zeroed before 0.3 s pass.
		string name = controller == 0 ? axis + "Keyboard" : "Joystick1" + (axis == "Horizontal" ? "X" : "Y") + "_P" + controller;
		Input.SetAxis(name, value);
		Host.Frame();
		Input.SetAxis(name, 0);
		Host.Run(0.3f);
	}

	/// <summary>
	/// The keyboard confirms with Space, and pad n with "A_Pn". The object cast lets both branches
	/// share one conditional type.
	/// </summary>
	static void Confirm(int controller) { Press(controller == 0 ? (object)KeyCode.Space : "A_P" + controller); }

	/// <summary>Joins with the controller and signs in with the account that many steps right of [New].</summary>
	static void SignIn(int controller, int accountSteps)
	{
		Confirm(controller);
		for (int i = 0; i < accountSteps; i++) Push(controller, "Horizontal", 1);
		Confirm(controller);
	}

	/// <summary>Picks each letter in name entry from the first one on (a fresh name entry starts there).</summary>
	static void Type(int controller, params string[] letters)
	{
		// at follows the cursor, which stays on the letter last confirmed. Type("B", "A", "END")
		// pushes twice to reach B, three times through " " and END around to A, then four times to
		// END. Each letter must be one of Letters, or the search doesn't end.
		int at = 0;
		foreach (string letter in letters)
		{
			for (; Letters[at] != letter; at = (at + 1) % Letters.Length) Push(controller, "Horizontal", 1);
			Confirm(controller);
		}
	}

	/// <summary>
	/// Reads the name from the first account display under the given state page.
	/// </summary>
	static string Shown(GameObject state) { return state.GetComponentInChildren<PlayerBox_AccountDisplay>().accountName.text; }

	// ---- jobs ----

	[Fact]
	public void JoiningTakesTheFirstFreeBoxAndSignsInWithASavedAccount()
	{
		AccountManager.CreateNewAccount("ZED");
		AccountManager.CreateNewAccount("ANN");
		Scene();
		Assert.Equal(PlayerBox_V2.PlayerBoxState.PRESSSTART, boxes[0].currentState);
		Assert.Equal(PlayerBox_V2.PlayerBoxState.BLANK, boxes[1].currentState);

		// The keyboard takes box 0. That moves box 1 from BLANK to PRESSSTART, and the choice
		// opens with [New] in the middle.
		Confirm(0);
		PlayerBox_ChooseAccount choose = boxes[0].boxObject_chooseAccount.GetComponent<PlayerBox_ChooseAccount>();
		Assert.Equal("[New]\n", choose.middleAccount.GetComponent<PlayerBox_AccountDisplay>().accountName.text);
		Assert.Equal(PlayerBox_V2.PlayerBoxState.PRESSSTART, boxes[1].currentState);
		Push(0, "Horizontal", 1);
		Assert.Equal("ANN", choose.middleAccount.GetComponent<PlayerBox_AccountDisplay>().accountName.text);
		Confirm(0);
		Assert.Equal(PlayerBox_V2.PlayerBoxState.SIGNEDIN, boxes[0].currentState);
		Assert.Equal("ANN", Shown(boxes[0].boxObject_signedIn));

		// A further confirm from the signed-in box leaves box 1 inactive.
		Confirm(0);
		Assert.False(boxes[1].boxActive);
		// Pad 2 joins in the same frame as pad 1, when no box is left for it.
		Input.Hold("A_P2");
		Confirm(1);
		Input.Hold("A_P2", false);
		// Box 1 goes to pad 1, and pad 2's press in the same frame is left without a box.
		Assert.Equal(PlayerBox_V2.PlayerBoxState.CHOOSEACCOUNT, boxes[1].currentState);
		Assert.Equal(1, boxes[1].controllerNumber);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void NameEntryAndSymbolChoiceCreateSaveAndSignInAnAccount()
	{
		Scene();
		// The second confirm picks [New]. "END" closes the name "BA", and one push right moves the
		// symbol from Circle to Triangle.
		Confirm(0);
		Confirm(0);
		Type(0, "B", "A", "END");
		Push(0, "Horizontal", 1);
		Assert.Equal("Triangle", boxes[0].boxObject_pickSymbol.GetComponent<PlayerBox_PickSymbol>().symbolNameText.text);
		Confirm(0);

		Assert.Equal(PlayerBox_V2.PlayerBoxState.SIGNEDIN, boxes[0].currentState);
		Assert.Equal("BA", Shown(boxes[0].boxObject_signedIn));
		// Reloading the accounts shows the new one was saved, with symbol index 1 for Triangle.
		AccountManager.LoadAccounts();
		Assert.Equal(1, AccountManager.accounts.Single(a => a.name == "BA").symbol);
		Assert.Empty(Host.Errors);
	}

	/// <summary>"A" is saved, and pad 1 has picked "B" in box 0 (not saved yet) when the keyboard confirms a name in box 1.</summary>
	[Theory]
	[InlineData("", "menu_error1")]
	[InlineData(" ", "menu_error1")]
	[InlineData("A", "menu_error2")]
	[InlineData("B", "menu_error2")]
	public void AnEmptyBlankOrTakenNameIsRefusedAndKeptForEditing(string name, string error)
	{
		AccountManager.CreateNewAccount("A");
		Scene();
		// Pad 1 takes box 0 and confirms the name B, which then waits unsaved at symbol choice.
		// The keyboard joins box 1 and types the tested name. The empty name is just END.
		Confirm(1);
		Confirm(1);
		Type(1, "B", "END");
		Confirm(0);
		Confirm(0);
		Type(0, name.Select(c => c.ToString()).Concat(new[] { "END" }).ToArray());

		Assert.Equal(PlayerBox_V2.PlayerBoxState.NAMEERROR, boxes[1].currentState);
		// The expected text is the English table's entry with "<br>" turned into a newline.
		Assert.Equal(((string)LocalizationHashMaps.hashTable_English[error]).Replace("<br>", "\n"), boxes[1].boxObject_nameError.GetComponent<PlayerBox_NameError>().errorText.text);
		Confirm(0);
		Assert.Equal(PlayerBox_V2.PlayerBoxState.CREATEACCOUTNNAME, boxes[1].currentState);
		// The rejected name comes back for editing followed by the cursor "_", so "A" shows as
		// "A_".
		Assert.Equal(name + "_", string.Concat(boxes[1].boxObject_createAccountName.GetComponent<PlayerBox_CreateAccountName>().currentNameDisplays.Select(t => t.text)));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AnAccountSignedInInAnotherBoxGivesTheLoginError()
	{
		AccountManager.CreateNewAccount("ANN");
		AccountManager.CreateNewAccount("BOB");
		Scene();
		// Both controllers sign in with the account two steps right, so box 1 asks for one already
		// in use.
		SignIn(0, 2);
		SignIn(1, 2);

		Assert.Equal(PlayerBox_V2.PlayerBoxState.LOGINERROR, boxes[1].currentState);
		Assert.Equal("Account already\nsigned in!", boxes[1].boxObject_loginError.GetComponent<PlayerBox_LoginError>().errorText.text);
		Confirm(1);
		Assert.Equal(PlayerBox_V2.PlayerBoxState.CHOOSEACCOUNT, boxes[1].currentState);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void UpAndDownChangeTeamsAndXCyclesTheTeamColourPastTakenAndLockedOnes()
	{
		PlayerPrefs.SetInt("color_toxic", 1);
		AccountManager.CreateNewAccount("ANN");
		Scene();
		SignIn(0, 1);
		// Pushing up puts the box on team 1 and moves it to y -3.5.
		Push(0, "Vertical", 1);
		Assert.Equal(1, boxes[0].currentTeam);
		Assert.Equal(-3.5f, boxes[0].transform.localPosition.y, 3);

		Texture2D background = overlay.GetComponent<ScreenOverlay>().texture;
		List<TeamColor> colours = new List<TeamColor>();
		// Each X press moves team 1's colour to the next one offered, read from
		// ColorManager.team2Color. With "color_toxic" set, the seven presses end on TOXIC.
		for (int i = 0; i < 7; i++)
		{
			Press(KeyCode.X);
			colours.Add(ColorManager.team2Color);
		}
		Assert.Equal(new[] { TeamColor.ORANGE, TeamColor.GREEN, TeamColor.PINK, TeamColor.BLACK, TeamColor.PURPLE, TeamColor.BROWN, TeamColor.TOXIC }, colours);
		Assert.NotSame(background, overlay.GetComponent<ScreenOverlay>().texture);

		// Pushing down from team 1 leaves the box on no team (-1). C then leaves team 1's colour
		// where it was.
		Push(0, "Vertical", -1);
		Assert.Equal(-1, boxes[0].currentTeam);
		Press(KeyCode.C);
		Assert.Equal(TeamColor.TOXIC, ColorManager.team2Color);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AHumanJoiningATeamTrimsTheAIsToTenPlayers()
	{
		AccountManager.CreateNewAccount("ANN");
		Scene();
		SignIn(0, 1);
		// RightArrow moves the bar from Back to Options, and the first Space opens the panel. Five
		// presses on the first More field make team 0's count 5, and after DownArrow five more do
		// the same for team 1.
		Press(KeyCode.RightArrow);
		Press(KeyCode.Space);
		for (int i = 0; i < 5; i++) Press(KeyCode.Space);
		Press(KeyCode.DownArrow);
		for (int i = 0; i < 5; i++) Press(KeyCode.Space);
		Assert.Equal("5", options.numTeam0AIScroller.valueText.text);

		// With the human on team 0, team 0 drops from 5 to 4 AIs while team 1 keeps 5, which makes
		// 4 + 5 + 1 = 10 players.
		Push(0, "Vertical", -1);
		Assert.Equal(0, boxes[0].currentTeam);
		Assert.Equal("4", options.numTeam0AIScroller.valueText.text);
		Assert.Equal("5", options.numTeam1AIScroller.valueText.text);

		// Backspace closes the options panel and leaves the box signed in.
		Press(KeyCode.Backspace);
		Assert.False(options.optionsPanel.activeSelf);
		Assert.Equal(PlayerBox_V2.PlayerBoxState.SIGNEDIN, boxes[0].currentState);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheAICountUnderlineShowsOnlyWhileItsFieldIsSelected()
	{
		Scene();
		// The AI field is added after Scene, right of Back, so it needs its own Defaults call. Its
		// team object is kept inactive.
		MenuAIBox ai = Field("AIs", manager.controllerNavigation.transform).gameObject.AddComponent<MenuAIBox>();
		Beside(manager.controllerNavigation.selectedField, ai.GetComponent<MenuControllerNavigationField>());
		ai.titleText = Text("Title", ai.transform);
		ai.numAIsText = Text("Count", ai.transform);
		ai.underline = Make("Underline", ai.transform);
		ai.menuTeam = Make<MenuTeam>("Team", ai.transform);
		ai.menuTeam.gameObject.SetActive(false);
		ai.colorTextMeshes = new[] { Text("Red", ai.transform) };
		Defaults(ai.gameObject);

		Press(KeyCode.RightArrow);
		Assert.True(ai.underline.activeSelf);
		Press(KeyCode.LeftArrow);
		Assert.False(ai.underline.activeSelf);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ChooseMapHandsOnTheLineUpAndTheMapMenusStartTheMatch()
	{
		AccountManager.CreateNewAccount("ANN");
		AccountManager.CreateNewAccount("BOB");
		Scene();
		// Pad 1 takes BOB in box 0 and the keyboard takes ANN in box 1. Then the keyboard goes up
		// to team 1 and pad 1 down to team 0.
		SignIn(1, 2);
		SignIn(0, 1);
		Push(0, "Vertical", 1);
		GameObject chooseMap = manager.controllerNavigation.transform.Find("ChooseMap").gameObject;
		Assert.False(chooseMap.GetComponent<ChooseMapButton>().text.activeSelf);
		Push(1, "Vertical", -1);
		Assert.True(chooseMap.GetComponent<ChooseMapButton>().text.activeSelf);

		// Options open on team 0's More field. One Space gives one AI, two DownArrows reach team
		// 0's skill row, and two Spaces there give "Hard".
		Press(KeyCode.RightArrow);
		Press(KeyCode.Space);
		Press(KeyCode.Space);
		Press(KeyCode.DownArrow);
		Press(KeyCode.DownArrow);
		Press(KeyCode.Space);
		Press(KeyCode.Space);
		Assert.Equal("Hard", options.team0AIDifficultyScroller.valueText.text);
		// Escape closes the options, and RightArrow goes from Options to ChooseMap. Its Space
		// opens the map menus, and three more walk Levels → Mode → Length → Begin. The two seconds
		// let the fade finish and the level load.
		Press(KeyCode.Escape);
		Press(KeyCode.RightArrow);
		Press(KeyCode.Space);
		for (int i = 0; i < 3; i++) Press(KeyCode.Space);
		Host.Run(2);

		Assert.Equal("Arena3D", Application.loadedLevelName);
		// Each entry reads name, AI level if any, joystick, team and colour. So the AI plays for
		// team 0 at level 2, with joystick -1.
		Assert.Equal(new[] { "BOB 1 0 RED", "ANN 0 1 BLUE", "AI2 -1 0 RED" }, PlayerSelectionManager_V2.players.Select(p =>
			p.account.name + (p.AI ? "AI" + p.AILevel : "") + " " + p.joystickNum + " " + p.team + " " + p.teamColor));
		Assert.Equal(2, AIDifficultyManager.skill_shooting[0]);
		Assert.Equal("Boring", ArenaManager.arenaName);
		Assert.Equal(GameModeManager.GameMode.TIMED, GameModeManager.gameMode);
		// The three minutes set on the Length page, in seconds.
		Assert.Equal(180, GameTimerManager.gameLength);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void HoldingBackDrawsTheArrowBackToTheMainMenu()
	{
		Scene();
		// Holding Backspace for one second has not yet loaded a level. By two seconds, the main
		// menu is loaded and the line-up is empty.
		Input.Hold(KeyCode.Backspace);
		Host.Run(1);
		Assert.Null(Application.loadedLevelName);
		Host.Run(1);

		Assert.Equal("MainMenuNew", Application.loadedLevelName);
		Assert.Empty(PlayerSelectionManager_V2.players);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void BackFromTheMapMenusSignsTheLineUpBackIn()
	{
		AccountManager.CreateNewAccount("ANN");
		Scene();
		SignIn(0, 1);
		// ANN goes to team 1. One Space sets team 0's AI count to 1, and one Space on its skill
		// row sets skill 1. Then the map menus open.
		Push(0, "Vertical", 1);
		Press(KeyCode.RightArrow);
		Press(KeyCode.Space);
		Press(KeyCode.Space);
		Press(KeyCode.DownArrow);
		Press(KeyCode.DownArrow);
		Press(KeyCode.Space);
		Press(KeyCode.Escape);
		Press(KeyCode.RightArrow);
		Press(KeyCode.Space);
		// The reload builds a fresh scene through Scene(false), since it runs inside a frame.
		// Escape from Levels goes to the Players page that reloads, and the next frame starts the
		// rebuilt scene.
		Host.BuildLevel = level => Scene(false);
		Press(KeyCode.Escape);
		Host.Frame();

		Assert.Equal("PlayerSelectionV2", Application.loadedLevelName);
		Assert.Equal(PlayerBox_V2.PlayerBoxState.SIGNEDIN, boxes[0].currentState);
		Assert.Equal(1, boxes[0].currentTeam);
		Assert.Equal("ANN", Shown(boxes[0].boxObject_signedIn));
		// The rebuilt boxes and options get back the account, team, AI count and skill chosen
		// before.
		Assert.Equal(1, options.numTeam0AIScroller.currentValue);
		Assert.Equal(1, options.team0AIDifficultyScroller.currentValue);
		Assert.Empty(Host.Errors);
	}
}
