/*
 * Builds menu scenes out of bare GameObjects and drives them with keys, pad axes and time steps.
 * Menus makes the manager and navigator and sets nav, which Page needs, so MainMenu or
 * LanguageScene must run first; Profiles and Options then hang their pages off root. Page makes a
 * MenuList under the navigator's slider whose elements link in a ring. Opens and the hand-built
 * links attach pages and buttons to entries. Tests read back the selected page and entry, shown
 * texts, saved accounts and PlayerPrefs, screen and quality settings, and loaded level names.
 * Dispose checks after every test that no errors were logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Main menu, profiles, options and language. Each test builds the scene's objects as the editor holds
/// them (menu pages side by side under the navigator's slider, later pages hidden) and drives them with keys.
/// </summary>
public class MenuTests : World
{
	MenuNavigator nav;
	MenuList root, options, profilesPage, profilePage;
	ProfileList profiles;
	PlayerBox_V2 box;
	/// <summary>
	/// Three materials each, indexed by symbol number: rows show the dark one unselected and the
	/// light one when selected.
	/// </summary>
	readonly Material[] dark = { new Material(), new Material(), new Material() };
	readonly Material[] light = { new Material(), new Material(), new Material() };

	/// <summary>
	/// Runs after each test, so any error logged during a test fails it.
	/// </summary>
	public override void Dispose() { Assert.Empty(Host.Errors); }

	// ---- scene building ----

	/// <summary>What every menu scene holds: the manager with MenuGlobals, localization and pad slots, and the navigator.</summary>
	void Menus()
	{
		GameObject m = Make("MenuManager");
		MenuManager manager = m.AddComponent<MenuManager>();
		m.AddComponent<MenuGlobals>().menuManagerAssigner = manager;
		m.AddComponent<MenuControllers>();
		// The selected entry is drawn white and the others grey, as the first menu test checks.
		manager.lightGreyColor = Color.white;
		manager.darkGreyColor = Color.grey;
		manager.localizationManager = m.AddComponent<LocalizationManager>();
		m.AddComponent<LocalizationHashMaps>();
		// Every page is parented to GUISlider, so nav must exist before Page is called.
		nav = manager.menuNavigator = Make<MenuNavigator>("Navigator");
		nav.navigationActive = true;
		nav.selectionLine = Make("SelectionLine");
		nav.GUISlider = Make("GUISlider");
		nav.nextMenuSound = nav.gameObject.AddComponent<AudioSource>();
		nav.prevMenuSound = nav.gameObject.AddComponent<AudioSource>();
		nav.scrollSound = nav.gameObject.AddComponent<AudioSource>();
	}

	/// <summary>A text element; one named by a text key shows that text.</summary>
	static ListElement Element(string name, Transform parent, int listNum)
	{
		ListElement e = Make<ListElement>(name, parent);
		e.gameObject.AddComponent<TextMesh>().text = name;
		// Names with an underscore are text keys shown in the current language; other names, such
		// as "Music" or "yes", stay as their own text.
		if (name.Contains("_")) e.gameObject.AddComponent<LocalizedTextMesh>().textKey = name;
		e.listNum = listNum;
		return e;
	}

	/// <summary>A menu page whose elements ring in the given order; a page with a previous one starts hidden.</summary>
	MenuList Page(string name, MenuList previous, params string[] elements)
	{
		MenuList list = Make<MenuList>(name, nav.GUISlider.transform);
		list.previousMenu = previous;
		ListElement[] e = elements.Select((n, i) => Element(n, list.transform, i)).ToArray();
		for (int i = 0; i < e.Length; i++)
		{
			// Links each element to its neighbours in a ring: with three elements, element 2 goes
			// down to 0 and element 0 goes up to (0 + 3 - 1) % 3 = 2. A single element links to
			// itself; with none the loop is skipped and the default element is null.
			e[i].connectedDown = e[(i + 1) % e.Length];
			e[i].connectedUp = e[(i + e.Length - 1) % e.Length];
		}
		list.defaultElement = e.FirstOrDefault();
		// Only root pages start active; the rest stay hidden until opened.
		if (previous != null) list.gameObject.SetActive(false);
		return list;
	}

	/// <summary>A page the entry opens, holding T (a button that acts when the page is shown).</summary>
	MenuList Opens<T>(MenuList list, string entry, params string[] elements) where T : Component
	{
		// A page given no elements gets a "menu_loading" entry so it still has a default element.
		// The entry must already exist on the list, since Find looks it up by name.
		MenuList page = Page(entry + "Page", list, elements.Length > 0 ? elements : new[] { "menu_loading" });
		Find(list, entry).connectedMenu = page;
		page.gameObject.AddComponent<T>();
		return page;
	}

	static ListElement Find(MenuList list, string name) { return list.transform.Find(name).GetComponent<ListElement>(); }
	static string Text(MenuList list, string name) { return Find(list, name).GetComponent<TextMesh>().text; }
	static TextMesh Label(string name, Transform parent) { return Make<TextMesh>(name, parent); }

	static GameObject Arrow(Transform parent)
	{
		GameObject a = Make("Arrow", parent);
		a.AddComponent<PlayerBox_ScrollArrow>();
		return a;
	}

	void MainMenu()
	{
		Menus();
		// Entry order matters: steps of 0, 3 and 4 from the top reach play match, challenge mode
		// and language.
		root = nav.selectedMenu = Page("Main", null, "menu_playMatch", "menu_profiles", "menu_options", "menu_challengemode", "options_language", "menu_quit");
		Opens<PlayMatchButton>(root, "menu_playMatch");
		Opens<ChallengesButton>(root, "menu_challengemode");
		Opens<GoToLocalizationButton>(root, "options_language");
		// QuitButton goes on the Quit page's "yes" entry, not on the page, so quitting takes a
		// second press.
		MenuList quit = Page("Quit", root, "yes", "no");
		Find(root, "menu_quit").connectedMenu = quit;
		Find(quit, "yes").gameObject.AddComponent<QuitButton>();
		Make<ResetAIDifficulties>("ResetAI");
		Make<ResetTeamColors>("ResetColors");
		Make<ResetPlayerPrefs>("ResetPrefs");
	}

	/// <summary>
	/// The profiles page starts empty; its only built element is "New", and account rows come from
	/// the prefab.
	/// </summary>
	void Profiles()
	{
		profilesPage = Page("Profiles", root);
		Find(root, "menu_profiles").connectedMenu = profilesPage;
		GameObject scroller = Make("Scroller", profilesPage.transform);
		profiles = Make<ProfileList>("List", scroller.transform);
		// "New" is the list's new-account entry and the page default, so opening Profiles selects
		// it and one more step down reaches the first account.
		profiles.newAccountElement = profiles.CreateNewAccountElement = profilesPage.defaultElement = Element("New", profiles.transform, 0);
		profiles.menuNavigator = nav;
		profiles.darkSymbols = dark;
		profiles.lightSymbols = light;
		profiles.accountPrefab = Host.Prefab("AccountRow");
		profiles.accountPrefab.AddComponent<TextMesh>();
		profiles.accountPrefab.AddComponent<ListElement>();
		profiles.accountPrefab.AddComponent<ProfileListElement>();
		// Child 0 of each row is the symbol whose material the tests read.
		Make("Symbol", profiles.accountPrefab.transform).AddComponent<MeshRenderer>();

		profilePage = profiles.individualProfileMenu = Page("Profile", profilesPage, "profile_symbol", "profile_delete");
		ProfileScreen screen = profilePage.gameObject.AddComponent<ProfileScreen>();
		screen.profileList = profiles;
		screen.listScroller = scroller;
		ProfileStats stats = Make<ProfileStats>("Stats", profilePage.transform);
		// Each stat label has its own text key; the tests expect texts such as "Wins: 3", the
		// label followed by the value.
		TextMesh Stat(string key) { TextMesh t = Label(key, stats.transform); t.gameObject.AddComponent<LocalizedTextMesh>().textKey = key; return t; }
		stats.winsText = Stat("stats_wins");
		stats.lossesText = Stat("stats_losses");
		stats.goalsText = Stat("stats_goals");
		stats.oopsiesText = Stat("stats_oopsies");
		stats.checksText = Stat("stats_checks");
		stats.deathsText = Stat("stats_deaths");
		stats.holdTimeText = Stat("stats_holdTime");

		MenuList symbols = Page("Symbols", profilePage, "sym_circle", "sym_triangle", "sym_square");
		Find(profilePage, "profile_symbol").connectedMenu = symbols;
		for (int i = 0; i < 3; i++)
		{
			// GetChild(i) relies on Page making children in order, so symbol numbers 0 to 2 are
			// circle, triangle and square.
			SymbolGraphic g = symbols.transform.GetChild(i).gameObject.AddComponent<SymbolGraphic>();
			g.symbolNum = i;
			g.darkSymbol = dark[i];
			g.lightSymbol = light[i];
			Make("Graphic", g.transform).AddComponent<MeshRenderer>();
		}
		MenuList delete = Page("Delete", profilePage, "yes", "no");
		Find(profilePage, "profile_delete").connectedMenu = delete;
		Find(delete, "yes").gameObject.AddComponent<DeleteProfile>().menuNavigator = nav;

		MenuList create = Page("NewProfile", profilesPage, "menu_entername");
		profilesPage.defaultElement.connectedMenu = create;
		create.gameObject.AddComponent<CreateNewAccountMenu>().playerBox = ProfileBox();
	}

	/// <summary>The player box the "New" entry opens, in profile mode, hidden inside its holder.</summary>
	GameObject ProfileBox()
	{
		GameObject holder = Make("NewProfileBox");
		// Letters are cut to A, B and END: from A one step right reaches B, another reaches END,
		// and one step left from A reaches END, as the name tests show.
		box = PlayerSelectionTests.Box(0, holder.transform);
		box.profileMenuMode = true;
		box.boxObject_createAccountName.GetComponent<PlayerBox_CreateAccountName>().letters = new[] { "A", "B", "END" };
		PlayerSelectionTests.Defaults(holder);
		// Hidden until the NewProfile page opens and shows it.
		holder.SetActive(false);
		return holder;
	}

	void Options()
	{
		options = Page("Options", root, "Music", "Effects", "options_resolution", "options_fullscreen", "options_quality");
		Find(root, "menu_options").connectedMenu = options;
		foreach (VolumeAdjuster.VolumeType type in new[] { VolumeAdjuster.VolumeType.MUSIC, VolumeAdjuster.VolumeType.EFFECTS })
		{
			// The child index is the volume type's integer value, so MUSIC and EFFECTS must equal
			// the positions of the "Music" and "Effects" entries.
			VolumeAdjuster v = options.transform.GetChild((int)type).gameObject.AddComponent<VolumeAdjuster>();
			v.volumeType = type;
			v.leftArrow = Arrow(v.transform);
			v.rightArrow = Arrow(v.transform);
		}
		MenuList resolutions = Page("Resolutions", options, "options_resolution");
		Find(options, "options_resolution").connectedMenu = resolutions;
		LoadResolutionList loader = Make<LoadResolutionList>("List", Make("Container", resolutions.transform).transform);
		loader.menuNavigator = nav;
		// The page's single placeholder entry is handed to the loader, and the resolution rows
		// come from the prefab.
		loader.defaultResolutionElement = resolutions.defaultElement;
		loader.resolutionPrefab = Host.Prefab("ResolutionRow");
		loader.resolutionPrefab.AddComponent<TextMesh>();
		loader.resolutionPrefab.AddComponent<ListElement>();
		loader.resolutionPrefab.AddComponent<ResolutionListElement>();

		MenuList fullscreen = Page("Fullscreen", options, "yes", "no");
		Find(options, "options_fullscreen").connectedMenu = fullscreen;
		Find(fullscreen, "yes").gameObject.AddComponent<FullscreenSelector>().fullScreen = true;
		Find(fullscreen, "no").gameObject.AddComponent<FullscreenSelector>().fullScreen = false;
		MenuList quality = Page("Quality", options, "quality_potato", "quality_low", "quality_medium", "quality_high", "quality_maximum");
		Find(options, "options_quality").connectedMenu = quality;
		for (int i = 0; i < 5; i++)
			quality.transform.GetChild(i).gameObject.AddComponent<QualitySelector>().qualitySetting = (QualitySelector.QualitySetting)i;
	}

	/// <summary>The LocalizationSelection scene: a title over the five languages, each opening the page that goes on.</summary>
	void LanguageScene()
	{
		Menus();
		string[] languages = { "English", "French", "Spanish", "Italian", "German" };
		// The title "menu_localization" comes first, then "lang_english" and the rest at positions
		// 1 to 5.
		root = nav.selectedMenu = Page("Languages", null, new[] { "menu_localization" }.Concat(languages.Select(l => "lang_" + l.ToLower())).ToArray());
		foreach (string language in languages)
		{
			LocalizationMenuChoice choice = Find(root, "lang_" + language.ToLower()).gameObject.AddComponent<LocalizationMenuChoice>();
			choice.language = language;
			choice.flagSelector = Make("Flag", choice.transform);
			choice.textMeshes = new LocalizedTextMesh[0];
			// choice.name is the GameObject name, the "lang_" key, so each language entry opens
			// its own page.
			Opens<ChooseLocalizationButton>(root, choice.name);
		}
		Make<SaveLocalization>("SaveLocalization");
	}

	/// <summary>The scenes by name, as Application.LoadLevel finds them.</summary>
	void Scene(string level)
	{
		// Serves as Host.BuildLevel; names it doesn't know build nothing. "LoadMainMenuNew" builds
		// only a loader that goes on to "MainMenuNew".
		if (level == "LocalizationSelection") LanguageScene();
		if (level == "LoadMainMenuNew") Make<LoadLevelImmediately>("Loader").levelName = "MainMenuNew";
		if (level == "MainMenuNew") MainMenu();
	}

	static void Keys(params object[] keys) { foreach (object key in keys) Press(key); }

	/// <summary>Sets up saved accounts as earlier sessions left them.</summary>
	static void Saved(params Account[] accounts)
	{
		// Saves, then clears memory, so the scene must load the accounts itself as at startup.
		AccountManager.accounts.AddRange(accounts);
		AccountManager.SaveAccounts();
		AccountManager.accounts.Clear();
	}

	static string[] SavedNames()
	{
		AccountManager.LoadAccounts();
		return AccountManager.accounts.Select(a => a.name).ToArray();
	}

	/// <summary>
	/// Row texts are trimmed and come in child order.
	/// </summary>
	string[] Rows() { return profiles.GetComponentsInChildren<ProfileListElement>().Select(r => r.GetComponent<TextMesh>().text.Trim()).ToArray(); }

	/// <summary>Pushes the box's keyboard stick one way for a frame and lets the scroll settle.</summary>
	static void Stick(float x)
	{
		Input.SetAxis("HorizontalKeyboard", x);
		Host.Frame();
		// Resetting the axis after one frame makes a single step; the 0.3-second run lets the
		// scroll settle.
		Input.SetAxis("HorizontalKeyboard", 0);
		Host.Run(0.3f);
	}

	// ---- main menu ----

	[Fact]
	public void KeysAndPadsMoveThroughTheMainMenu()
	{
		MainMenu();
		Host.Run(0.6f);
		Press(KeyCode.S);
		Assert.Equal("menu_profiles", nav.selectedElement.name);
		Assert.Equal(Color.white, Find(root, "menu_profiles").GetComponent<TextMesh>().color);
		Assert.Equal(Color.grey, Find(root, "menu_playMatch").GetComponent<TextMesh>().color);

		// Held, the list steps at once, again after 0.5 s and then every 0.1 s.
		Input.Hold(KeyCode.DownArrow);
		Host.Run(0.7f);
		Input.Hold(KeyCode.DownArrow, false);
		Host.Frame();
		Assert.Equal("options_language", nav.selectedElement.name);

		// Player 2's stick at -1 for 0.2 seconds moves up one entry, from options_language to
		// menu_challengemode.
		Input.SetAxis("Joystick1Y_P2", -1);
		Host.Run(0.2f);
		Input.SetAxis("Joystick1Y_P2", 0);
		Host.Frame();
		Assert.Equal("menu_challengemode", nav.selectedElement.name);
	}

	[Theory]
	[InlineData(0, "PlayerSelectionV2")]
	[InlineData(3, "ChallengeMenu")]
	[InlineData(4, "LocalizationSelection")]
	public void EntriesLoadTheirSceneAThirdOfASecondLater(int steps, string level)
	{
		MainMenu();
		// Only the ChallengeMenu entry leaves this flag set; the other entries clear it.
		ChallengeMenu_Manager.comingFromChallenge = true;
		Host.Run(0.6f);
		for (int i = 0; i < steps; i++) Press(KeyCode.S);
		Press(KeyCode.Return);
		// Nothing loads on the key press itself; the level is loaded within 0.35 seconds.
		Assert.Null(Application.loadedLevelName);
		Host.Run(0.35f);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(level != "ChallengeMenu", ChallengeMenu_Manager.comingFromChallenge);
	}

	[Fact]
	public void QuitAndItsYesQuit()
	{
		MainMenu();
		Host.Run(0.6f);
		// W from the first entry wraps to menu_quit, and Space opens the Quit page on "yes"
		// without quitting.
		Keys(KeyCode.W, KeyCode.Space);
		Assert.False(Application.quitting);
		Press(KeyCode.Space);
		Assert.True(Application.quitting);
	}

	[Fact]
	public void EscapeQuitsWhereAQuitterListens()
	{
		// A Quitter alone, with no menus, is enough for Escape to quit.
		Make<Quitter>("Quitter");
		Press(KeyCode.Escape);
		Assert.True(Application.quitting);
	}

	[Fact]
	public void ListsWrapAndBackStopsAtTheRoot()
	{
		MainMenu();
		Options();
		Host.Run(0.6f);
		Press(KeyCode.UpArrow);
		Assert.Equal("menu_quit", nav.selectedElement.name);
		Press(KeyCode.DownArrow);
		Assert.Equal("menu_playMatch", nav.selectedElement.name);
		// Escape at the root keeps both the page and the selection.
		Press(KeyCode.Escape);
		Assert.Same(root, nav.selectedMenu);
		Assert.Equal("menu_playMatch", nav.selectedElement.name);

		// Two steps down reach menu_options and Space opens it.
		Keys(KeyCode.S, KeyCode.S, KeyCode.Space);
		Assert.Same(options, nav.selectedMenu);
		Press(KeyCode.Backspace);
		Assert.Same(root, nav.selectedMenu);
		Assert.False(options.gameObject.activeSelf);
		// Going back hides the page and selects the root's default entry, not the one that opened
		// it.
		Assert.Equal("menu_playMatch", nav.selectedElement.name);
		Input.Hold("B_P1");
		Host.Frame();
		Assert.Same(root, nav.selectedMenu);
	}

	// ---- profiles ----

	[Fact]
	public void ProfilesListAccountsAndShowTheChosenOnesStats()
	{
		// ANN has symbol 2 and 65.4 seconds of hold time, shown as "1:05".
		Saved(new Account("ANN", false, 2, 3, 1, 7, 2, 5, 4, 65.4f), new Account("BOB", false, 1));
		MainMenu();
		Profiles();
		Host.Run(0.6f);
		Keys(KeyCode.S, KeyCode.Space);
		Assert.Equal(new[] { "ANN", "BOB" }, Rows());
		ProfileListElement ann = profiles.GetComponentsInChildren<ProfileListElement>()[0];
		Assert.Same(dark[2], ann.transform.GetChild(0).renderer.sharedMaterial);

		// Moving onto ANN's row turns her symbol from the dark material to the light one.
		Press(KeyCode.S);
		Assert.Same(light[2], ann.transform.GetChild(0).renderer.sharedMaterial);
		Press(KeyCode.Space);
		// One more frame lets the profile page fill in its stats.
		Host.Frame();
		Assert.Same(profilePage, nav.selectedMenu);
		ProfileStats stats = profilePage.GetComponentInChildren<ProfileStats>();
		Assert.Equal(new[] { "Wins: 3", "Losses: 1", "Goals: 7", "Oopsies: 2", "Checks: 5", "Deaths: 4", "Hold Time: 1:05" },
			new[] { stats.winsText, stats.lossesText, stats.goalsText, stats.oopsiesText, stats.checksText, stats.deathsText, stats.holdTimeText }.Select(t => t.text));
	}

	[Theory]
	[InlineData(0f, "0:00")]
	[InlineData(9.99f, "0:09")]
	[InlineData(59.5f, "0:59")]
	[InlineData(65.4f, "1:05")]
	[InlineData(725f, "12:05")]
	public void HoldTimeShowsMinutesAndTwoDigitSeconds(float seconds, string shown)
	{
		Saved(new Account("ANN", holdTime_: seconds));
		MainMenu();
		Profiles();
		Host.Run(0.6f);
		// Opens Profiles, steps from New to ANN and opens her page.
		Keys(KeyCode.S, KeyCode.Space, KeyCode.S, KeyCode.Space);
		Host.Frame();
		Assert.Equal("Hold Time: " + shown, profilePage.GetComponentInChildren<ProfileStats>().holdTimeText.text);
	}

	[Fact]
	public void ChosenSymbolIsSavedAndShownOnTheRow()
	{
		Saved(new Account("ANN"));
		MainMenu();
		Profiles();
		Host.Run(0.6f);
		// After ANN's page opens, Space opens Symbols on the circle, two steps reach the square,
		// number 2, and Space saves it and returns to her page.
		Keys(KeyCode.S, KeyCode.Space, KeyCode.S, KeyCode.Space, KeyCode.Space, KeyCode.S, KeyCode.S, KeyCode.Space);
		Assert.Same(profilePage, nav.selectedMenu);
		AccountManager.LoadAccounts();
		Assert.Equal(2, AccountManager.accounts.Single().symbol);
		Assert.Same(dark[2], profiles.GetComponentInChildren<ProfileListElement>().transform.GetChild(0).renderer.sharedMaterial);
	}

	[Fact]
	public void DeleteRemovesOnlyTheSelectedAccount()
	{
		Saved(new Account("ANN"), new Account("BOB"), new Account("CAT"));
		MainMenu();
		Profiles();
		Host.Run(0.6f);
		// Steps from New past ANN to BOB, opens his page, moves to profile_delete, opens it and
		// confirms on "yes", which returns to Profiles.
		Keys(KeyCode.S, KeyCode.Space, KeyCode.S, KeyCode.S, KeyCode.Space, KeyCode.S, KeyCode.Space, KeyCode.Space);
		Assert.Same(profilesPage, nav.selectedMenu);
		Assert.Equal(new[] { "ANN", "CAT" }, SavedNames());
		Assert.Equal(new[] { "ANN", "CAT" }, Rows());
	}

	[Fact]
	public void NewProfileIsNamedGivenASymbolAndSaved()
	{
		Saved(new Account("ANN"));
		MainMenu();
		Profiles();
		Host.Run(0.6f);
		Keys(KeyCode.S, KeyCode.Space, KeyCode.Space);
		Assert.True(box.boxObject_createAccountName.activeInHierarchy);
		// While the box takes input, menu navigation is turned off.
		Assert.False(nav.navigationActive);

		// Types A, steps to B and types it, then steps to END, which finishes the name and moves
		// to the symbol picker.
		Press(KeyCode.Space);
		Stick(1);
		Press(KeyCode.Space);
		Assert.Equal("B", box.boxObject_createAccountName.GetComponent<PlayerBox_CreateAccountName>().currentNameDisplays[1].text);
		Stick(1);
		Press(KeyCode.Space);
		Assert.True(box.boxObject_pickSymbol.activeInHierarchy);
		Stick(1);
		// One step right from the circle picks symbol 1, and Space saves the account.
		Press(KeyCode.Space);

		Assert.False(box.transform.parent.gameObject.activeSelf);
		Assert.True(nav.navigationActive);
		Assert.Same(profilesPage, nav.selectedMenu);
		// The new row follows the saved one.
		Assert.Equal(new[] { "ANN", "AB" }, Rows());
		AccountManager.LoadAccounts();
		Assert.Equal(1, AccountManager.accounts.Single(a => a.name == "AB").symbol);
	}

	[Theory]
	[InlineData(false, "The name must\ncontain letters!")]
	[InlineData(true, "That name is\nalready in use!")]
	public void EmptyOrTakenNamesShowAnErrorAndSaveNothing(bool typeA, string error)
	{
		Saved(new Account("A"));
		MainMenu();
		Profiles();
		Host.Run(0.6f);
		Keys(KeyCode.S, KeyCode.Space, KeyCode.Space);
		// Without typing, the name is empty; with A typed, it matches the saved account "A".
		if (typeA) Press(KeyCode.Space);
		Stick(-1);
		Press(KeyCode.Space);
		Host.Frame();
		Assert.Equal(error, box.boxObject_nameError.GetComponent<PlayerBox_NameError>().errorText.text);
		// Space clears the error and goes back to name entry, and nothing has been saved.
		Press(KeyCode.Space);
		Assert.True(box.boxObject_createAccountName.activeInHierarchy);
		Assert.Equal(new[] { "A" }, SavedNames());
	}

	// ---- options ----

	[Fact]
	public void VolumeStepsApplyToMusicAndSounds()
	{
		MainMenu();
		Options();
		AudioSource menuMusic = Make<AudioSource>("MenuMusic");
		menuMusic.gameObject.AddComponent<MenuMusic>();
		AudioSource jingle = Make<AudioSource>("Jingle");
		jingle.volume = 0.5f;
		jingle.gameObject.AddComponent<MenuSoundEffectsVolume>();
		Host.Run(0.6f);
		// Opens Options on Music, lowers it twice from 10 to 8, then moves to Effects and lowers
		// it once to 9.
		Keys(KeyCode.S, KeyCode.S, KeyCode.Space, KeyCode.A, KeyCode.A, KeyCode.S, KeyCode.A);
		// Label and value are padded so the numbers line up: "Music" plus five spaces, "Effects"
		// plus three.
		Assert.Equal("Music     8", Text(options, "Music"));
		Assert.Equal("Effects   9", Text(options, "Effects"));
		Assert.Equal(0.8f * 0.16f, menuMusic.volume, 4);
		// The effects component scales its source's own volume: 0.5 * 0.9 = 0.45.
		Assert.Equal(0.45f, jingle.volume, 4);

		// In the arena the sound and music managers scale by the same volumes.
		GameObject soundObject = Make("SoundManager");
		Make<AudioSource>("Source", soundObject.transform);
		SoundManager sounds = soundObject.AddComponent<SoundManager>();
		Globals.gameManager = Make<GameManager>("GameManager");
		// These are disabled so their updates don't run; they only need to exist for Globals.
		Globals.gameManager.enabled = false;
		Globals.gameManager.pauseMenuManager = Make<PauseMenu>("Pause");
		Globals.gameManager.pauseMenuManager.enabled = false;
		MusicManager music = Make<MusicManager>("Music");
		music.gameObject.AddComponent<AudioSource>();
		music.songs = new[] { new AudioClip() };
		Host.Frame();
		// A sound made at 0.5 plays at 0.5 * 0.9, and the music at 0.25 * 0.8.
		Assert.Equal(0.5f * 0.9f, sounds.CreateSound(new AudioClip(), 1, 0.5f).volume, 4);
		Assert.Equal(0.25f * 0.8f, music.GetComponent<AudioSource>().volume, 4);
	}

	[Fact]
	public void VolumeStaysWithinZeroToTen()
	{
		MainMenu();
		Options();
		Host.Run(0.6f);
		// D at the top leaves Music at 10, and twelve presses of A stop at 0.
		Keys(KeyCode.S, KeyCode.S, KeyCode.Space, KeyCode.D);
		Assert.Equal("Music     10", Text(options, "Music"));
		for (int i = 0; i < 12; i++) Press(KeyCode.A);
		Assert.Equal("Music     0", Text(options, "Music"));
		// VolumeManager holds fractions: 0 for step 0 and 1 for step 10.
		Assert.Equal(0, VolumeManager.musicVolume);
		Assert.Equal(1, VolumeManager.effectsVolume);
	}

	[Theory]
	[InlineData(1280, 720, 1920)]
	[InlineData(1024, 768, 1280)]
	public void ResolutionListOpensOnTheCurrentSizeAndSetsTheChosenOne(int width, int height, int next)
	{
		Screen.SetResolution(width, height, false);
		MainMenu();
		Options();
		Host.Run(0.6f);
		// Opens Options, steps to options_resolution and opens the list, which selects the current
		// size.
		Keys(KeyCode.S, KeyCode.S, KeyCode.Space, KeyCode.S, KeyCode.S, KeyCode.Space);
		Assert.Equal(width + "x" + height, nav.selectedElement.GetComponent<TextMesh>().text);
		// One step down and Space apply the next listed size in a window and return to Options:
		// 1280 follows 720p and 1024x768.
		Keys(KeyCode.S, KeyCode.Space);
		Assert.Equal(next, Screen.width);
		Assert.False(Screen.fullScreen);
		Assert.Same(options, nav.selectedMenu);
	}

	[Fact]
	public void SetResolutionStartsAtTheLargestInFullScreen()
	{
		Make<SetResolution>("SetResolution");
		Host.Frame();
		// With nothing else present, SetResolution takes 1920x1080 in full screen.
		Assert.Equal(new[] { 1920, 1080 }, new[] { Screen.width, Screen.height });
		Assert.True(Screen.fullScreen);
	}

	[Fact]
	public void FullscreenChoiceKeepsTheSize()
	{
		MainMenu();
		Options();
		Host.Run(0.6f);
		// Opens Options; two steps up wrap from Music past quality to fullscreen, Space opens it
		// and Space on "yes" turns full screen on at the same width.
		Keys(KeyCode.S, KeyCode.S, KeyCode.Space, KeyCode.W, KeyCode.W, KeyCode.Space, KeyCode.Space);
		Assert.True(Screen.fullScreen);
		Assert.Equal(1280, Screen.width);
		Keys(KeyCode.W, KeyCode.W, KeyCode.Space, KeyCode.S, KeyCode.Space);
		Assert.False(Screen.fullScreen);
	}

	[Fact]
	public void QualityListOpensOnTheCurrentLevelAndSetsTheChosenOne()
	{
		QualitySettings.SetQualityLevel(2);
		MainMenu();
		Options();
		Host.Run(0.6f);
		// One step up wraps from Music to quality, and the page opens on level 2, medium; the next
		// step picks high, level 3.
		Keys(KeyCode.S, KeyCode.S, KeyCode.Space, KeyCode.W, KeyCode.Space);
		Assert.Equal("quality_medium", nav.selectedElement.name);
		Assert.Equal("Medium", nav.selectedElement.GetComponent<TextMesh>().text);
		Keys(KeyCode.S, KeyCode.Space);
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		// The level is shared state, so it is put back to 0 for later tests.
		QualitySettings.SetQualityLevel(0);
	}

	[Fact]
	public void ResetsRestoreAIAndTeamColorsAndShiftPClearsSaves()
	{
		ColorManager.team1Color = TeamColor.GOLD;
		PlayerPrefs.SetString("LocalizationLanguage", "German");
		MainMenu();
		// One frame lets the reset components restore AI skills to {1, 1} and the colours to blue
		// and red.
		Host.Frame();
		Assert.All(new[] { AIDifficultyManager.skill_shooting, AIDifficultyManager.skill_aggression, AIDifficultyManager.skill_agility, AIDifficultyManager.skill_goaltending },
			skills => Assert.Equal(new[] { 1, 1 }, skills));
		Assert.Equal(new[] { TeamColor.BLUE, TeamColor.RED }, new[] { ColorManager.team1Color, ColorManager.team2Color });
		Press(KeyCode.P);
		Assert.True(PlayerPrefs.HasKey("LocalizationLanguage"));
		Input.Hold(KeyCode.LeftShift);
		// P alone keeps saved preferences; P with Shift held clears them.
		Press(KeyCode.P);
		Assert.False(PlayerPrefs.HasKey("LocalizationLanguage"));
	}

	// ---- language ----

	[Fact]
	public void ChosenLanguageShowsAtOnceIsSavedAndGoesToTheMenu()
	{
		LanguageScene();
		Host.Run(0.6f);
		// Before any choice the title shows the English text.
		Assert.Equal("Localization", Text(root, "menu_localization"));
		Keys(KeyCode.S, KeyCode.S);
		// Two steps down select French, and the title changes at once without a press.
		Assert.Equal("Localisation", Text(root, "menu_localization"));
		// A text hidden while the language changes shows the new one when shown again.
		Find(root, "menu_localization").gameObject.SetActive(false);
		Press(KeyCode.W);
		Find(root, "menu_localization").gameObject.SetActive(true);
		Host.Frame();
		Assert.Equal("Localization", Text(root, "menu_localization"));
		Press(KeyCode.S);
		// Selecting French saves it and shows the flag on the French entry only.
		Assert.Equal("French", PlayerPrefs.GetString("LocalizationLanguage"));
		Assert.True(Find(root, "lang_french").transform.Find("Flag").gameObject.activeSelf);
		Assert.False(Find(root, "lang_english").transform.Find("Flag").gameObject.activeSelf);
		Press(KeyCode.Space);
		// Space opens French's page, which loads LoadMainMenuNew within 0.35 seconds.
		Host.Run(0.35f);
		Assert.Equal("LoadMainMenuNew", Application.loadedLevelName);
	}

	[Fact]
	public void SavedLanguageSkipsTheScreenAtTheNextStartButNotFromTheMenu()
	{
		PlayerPrefs.SetString("LocalizationLanguage", "German");
		Host.BuildLevel = Scene;
		Scene("LocalizationSelection");
		// With German saved, the language scene loads LoadMainMenuNew, which loads MainMenuNew,
		// all within 0.7 seconds.
		Host.Run(0.7f);
		Assert.Equal("MainMenuNew", Application.loadedLevelName);
		Assert.Equal("Match spielen", Text(root, "menu_playMatch"));

		// Four steps reach options_language; opened from the menu, the language screen stays up
		// and shows German.
		Keys(KeyCode.S, KeyCode.S, KeyCode.S, KeyCode.S, KeyCode.Space);
		Host.Run(1);
		Assert.Equal("LocalizationSelection", Application.loadedLevelName);
		Assert.Equal("Lokalisation", Text(root, "menu_localization"));
	}
}
