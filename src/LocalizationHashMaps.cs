/*
 * Builds five static string lookup tables, one each for English, French, Spanish, Italian and
 * German, that map a shared set of text keys to display strings in that language. Everything
 * happens in Start: the tables are created fresh, then filled in blocks of five Add calls, one per
 * language, each block using the same key. Once every entry is in place, Start calls Initialize on
 * the localization manager reached through MenuGlobals.menuManager. Until Start has run, all five
 * fields are null, so any code that reads them must wait for this component to start.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The tables are filled by the Start message, so this component has to sit enabled on an active
/// GameObject in a loaded scene before any lookup can succeed.
/// </summary>
public class LocalizationHashMaps : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance of this component and every other class share the same five
	/// tables; each table is expected to hold exactly the same key set as the other four.
	/// </summary>
	public static Hashtable hashTable_English;
	public static Hashtable hashTable_French;
	public static Hashtable hashTable_Spanish;
	public static Hashtable hashTable_Italian;
	/// <summary>
	/// The five fields are assigned only in Start, and a second instance that runs Start would
	/// replace them with new tables; code holding a reference to an earlier table would keep
	/// reading that earlier object.
	/// </summary>
	public static Hashtable hashTable_German;

	/// <summary>
	/// Unity calls Start once per enabled instance, before that instance's first Update; all
	/// filling and the final Initialize call happen inside this single call, with no spreading
	/// across frames.
	/// </summary>
	void Start()
	{
		// The tables must exist before any Add below runs. With the default constructor, string
		// keys compare with string equality, which is case-sensitive, so "Menu_playMatch" would
		// not find the entry stored as "menu_playMatch".
		hashTable_English = new Hashtable();
		hashTable_French = new Hashtable();
		hashTable_Spanish = new Hashtable();
		hashTable_Italian = new Hashtable();
		hashTable_German = new Hashtable();

		// Hashtable.Add throws ArgumentException when a key is already present, so every key in a
		// table must be unique; a repeated key would stop Start at that line, leaving every later
		// entry out and skipping the Initialize call at the end.
		hashTable_English.Add("menu_playMatch", "Play Match");
		// Each block lists the languages in the same order, English, French, Spanish, Italian,
		// German; for example, hashTable_French["menu_playMatch"] then yields "Jouer Match" as an
		// object to be cast to string.
		hashTable_French.Add("menu_playMatch", "Jouer Match");
		hashTable_Spanish.Add("menu_playMatch", "Jugar partido");
		hashTable_Italian.Add("menu_playMatch", "Gioca");
		hashTable_German.Add("menu_playMatch", "Match spielen");
		
		hashTable_English.Add("menu_profiles", "Profiles");
		hashTable_French.Add("menu_profiles", "Profils");
		hashTable_Spanish.Add("menu_profiles", "Perfiles");
		hashTable_Italian.Add("menu_profiles", "Profili");
		hashTable_German.Add("menu_profiles", "Profile");
		
		hashTable_English.Add("menu_options", "Options");
		// The French text here matches the English one, but it is still added, because a key
		// missing from a table makes the indexer return null for that language instead of the
		// shared text.
		hashTable_French.Add("menu_options", "Options");
		hashTable_Spanish.Add("menu_options", "Opciones");
		hashTable_Italian.Add("menu_options", "Opzioni");
		hashTable_German.Add("menu_options", "Optionen");
		
		hashTable_English.Add("menu_credits", "Credits");
		hashTable_French.Add("menu_credits", "Crédits");
		hashTable_Spanish.Add("menu_credits", "Créditos");
		hashTable_Italian.Add("menu_credits", "Crediti");
		hashTable_German.Add("menu_credits", "Credits");
		
		hashTable_English.Add("menu_quit", "Quit");
		hashTable_French.Add("menu_quit", "Quitter");
		hashTable_Spanish.Add("menu_quit", "Salir");
		hashTable_Italian.Add("menu_quit", "Esci");
		hashTable_German.Add("menu_quit", "Verlassen");
		




		// Keys carry a prefix such as options_ or menu_ that groups related text; the prefix is
		// only part of the key string and has no effect on how the Hashtable stores or finds it.
		hashTable_English.Add("options_controls", "Controls");
		hashTable_French.Add("options_controls", "Contrôles");
		hashTable_Spanish.Add("options_controls", "Controles");
		hashTable_Italian.Add("options_controls", "Controlli");
		hashTable_German.Add("options_controls", "Steuerung");
		
		hashTable_English.Add("options_resolution", "Resolution");
		hashTable_French.Add("options_resolution", "Résolution");
		hashTable_Spanish.Add("options_resolution", "Resolución");
		hashTable_Italian.Add("options_resolution", "Risoluzione");
		hashTable_German.Add("options_resolution", "Auflösung");
		
		hashTable_English.Add("options_quality", "Quality");
		hashTable_French.Add("options_quality", "Qualité");
		hashTable_Spanish.Add("options_quality", "Calidad");
		hashTable_Italian.Add("options_quality", "Qualità");
		hashTable_German.Add("options_quality", "Qualität");
		
		hashTable_English.Add("options_fullscreen", "Fullscreen");
		hashTable_French.Add("options_fullscreen", "Plein écran");
		hashTable_Spanish.Add("options_fullscreen", "Pantalla completa");
		hashTable_Italian.Add("options_fullscreen", "Fullscreen");
		hashTable_German.Add("options_fullscreen", "Vollbild");
		
		// options_fullscreenTitle is a separate key from options_fullscreen; their texts differ
		// only in Spanish, where this one holds a <br> marker that splits it over two lines, so
		// each key has to be read for its own place on screen.
		hashTable_English.Add("options_fullscreenTitle", "Fullscreen");
		hashTable_French.Add("options_fullscreenTitle", "Plein écran");
		hashTable_Spanish.Add("options_fullscreenTitle", "Pantalla<br>completa");
		hashTable_Italian.Add("options_fullscreenTitle", "Fullscreen");
		hashTable_German.Add("options_fullscreenTitle", "Vollbild");
		
		hashTable_English.Add("options_language", "Language");
		hashTable_French.Add("options_language", "Langue");
		hashTable_Spanish.Add("options_language", "Idioma");
		hashTable_Italian.Add("options_language", "Lingua");
		hashTable_German.Add("options_language", "Sprache");
		




		// These entries name player actions; each value is plain text with no markers, so it can
		// be displayed as stored.
		hashTable_English.Add("controls_move", "Move");
		hashTable_French.Add("controls_move", "Déplacer");
		hashTable_Spanish.Add("controls_move", "Movimiento");
		hashTable_Italian.Add("controls_move", "Movimento");
		hashTable_German.Add("controls_move", "Bewegen");
		
		hashTable_English.Add("controls_aim", "Aim");
		hashTable_French.Add("controls_aim", "But");
		hashTable_Spanish.Add("controls_aim", "Apuntar");
		hashTable_Italian.Add("controls_aim", "Mira");
		hashTable_German.Add("controls_aim", "Zielen");
		
		hashTable_English.Add("controls_shootCheck", "Shoot/Check");
		hashTable_French.Add("controls_shootCheck", "Tir / Vérifier");
		hashTable_Spanish.Add("controls_shootCheck", "Disparar/Verificar");
		hashTable_Italian.Add("controls_shootCheck", "Tiro / Tackle");
		hashTable_German.Add("controls_shootCheck", "Schuss/Prüfen");
		
		// Several values here end with " /" as part of the stored text, so any text placed after
		// this entry must not add its own separator.
		hashTable_English.Add("controls_charge", "Charge shot /");
		hashTable_French.Add("controls_charge", "Tir chargé /");
		hashTable_Spanish.Add("controls_charge", "Diparo de carga /");
		hashTable_Italian.Add("controls_charge", "Carica tiro");
		hashTable_German.Add("controls_charge", "Charge Schuss /");
		
		hashTable_English.Add("controls_brake", "Brake");
		hashTable_French.Add("controls_brake", "Frein");
		hashTable_Spanish.Add("controls_brake", "Freno");
		hashTable_Italian.Add("controls_brake", "Frena");
		hashTable_German.Add("controls_brake", "Bremse");
		
		hashTable_English.Add("controls_keyboard", "Keyboard");
		hashTable_French.Add("controls_keyboard", "Clavier");
		hashTable_Spanish.Add("controls_keyboard", "Teclado");
		hashTable_Italian.Add("controls_keyboard", "Tastiera");
		hashTable_German.Add("controls_keyboard", "Tastatur");
		
		hashTable_English.Add("controls_controller", "Controller");
		hashTable_French.Add("controls_controller", "Contrôleur");
		hashTable_Spanish.Add("controls_controller", "Controlador");
		hashTable_Italian.Add("controls_controller", "Controller");
		// The German value equals the one stored under options_controls; only keys must be unique,
		// so identical values under different keys are allowed, but going from text back to a key
		// would not be unambiguous.
		hashTable_German.Add("controls_controller", "Steuerung");
		




		// A Hashtable does not keep insertion order, so enumerating a table yields keys in hash
		// order, not the order written here; anything that needs these quality names in sequence
		// has to ask for each key explicitly.
		hashTable_English.Add("quality_potato", "Potato");
		hashTable_French.Add("quality_potato", "Pomme de Terre");
		hashTable_Spanish.Add("quality_potato", "Patata");
		hashTable_Italian.Add("quality_potato", "Patata");
		hashTable_German.Add("quality_potato", "Kartoffel");
		
		hashTable_English.Add("quality_low", "Low");
		hashTable_French.Add("quality_low", "Faible");
		hashTable_Spanish.Add("quality_low", "Baja");
		hashTable_Italian.Add("quality_low", "Bassa");
		hashTable_German.Add("quality_low", "Niedrig");
		
		hashTable_English.Add("quality_medium", "Medium");
		hashTable_French.Add("quality_medium", "Moyen");
		hashTable_Spanish.Add("quality_medium", "Mediana");
		hashTable_Italian.Add("quality_medium", "Media");
		hashTable_German.Add("quality_medium", "Medium");
		
		hashTable_English.Add("quality_high", "High");
		hashTable_French.Add("quality_high", "Haut");
		hashTable_Spanish.Add("quality_high", "Alta");
		hashTable_Italian.Add("quality_high", "Alta");
		hashTable_German.Add("quality_high", "Hoch");
		
		hashTable_English.Add("quality_maximum", "Maximum");
		hashTable_French.Add("quality_maximum", "Maximum");
		hashTable_Spanish.Add("quality_maximum", "Máxima");
		hashTable_Italian.Add("quality_maximum", "Massima");
		hashTable_German.Add("quality_maximum", "Maximum");
		




		// These keys have no prefix, yet they share the table with all the prefixed keys, so a
		// later Add with a key such as "yes" anywhere in Start would throw.
		hashTable_English.Add("yes", "Yes");
		hashTable_French.Add("yes", "Oui");
		hashTable_Spanish.Add("yes", "Sí");
		hashTable_Italian.Add("yes", "Sì");
		hashTable_German.Add("yes", "Ja");
		
		hashTable_English.Add("no", "No");
		hashTable_French.Add("no", "Non");
		hashTable_Spanish.Add("no", "No");
		hashTable_Italian.Add("no", "No");
		hashTable_German.Add("no", "Nein");
		





		// Credits headings; the Spanish and German values under credits_intern equal the English
		// one and are still added to keep every table's key set complete.
		hashTable_English.Add("credits_specialThanks", "Special Thanks");
		hashTable_French.Add("credits_specialThanks", "Merci spécialement");
		hashTable_Spanish.Add("credits_specialThanks", "Agradecimiento especial");
		hashTable_Italian.Add("credits_specialThanks", "Ringraziamenti speciali");
		hashTable_German.Add("credits_specialThanks", "Besonderer Dank");
		
		hashTable_English.Add("credits_additionalMusic", "Additional Music");
		hashTable_French.Add("credits_additionalMusic", "Musique additionnelle");
		hashTable_Spanish.Add("credits_additionalMusic", "Música adicional");
		hashTable_Italian.Add("credits_additionalMusic", "Musica extra");
		hashTable_German.Add("credits_additionalMusic", "Weitere Musik");
		
		hashTable_English.Add("credits_intern", "Interns");
		hashTable_French.Add("credits_intern", "Internes");
		hashTable_Spanish.Add("credits_intern", "Interns");
		hashTable_Italian.Add("credits_intern", "Stagisti");
		hashTable_German.Add("credits_intern", "Interns");
		





		// Values carry their own language-specific punctuation, such as the opening inverted mark
		// in Spanish and the space before the question mark in French, so callers should show them
		// unchanged rather than append punctuation.
		hashTable_English.Add("areYouSure", "Are you sure?");
		hashTable_French.Add("areYouSure", "Êtes-vous sûre ?");
		hashTable_Spanish.Add("areYouSure", "¿Estás seguro?");
		hashTable_Italian.Add("areYouSure", "Sei sicuro?");
		hashTable_German.Add("areYouSure", "Bist du sicher?");
		




		// A <br> inside a value is stored as literal text; the languages break differently here
		// (English and Italian once, German once with spaces around it, French and Spanish not at
		// all), so layout cannot assume a fixed number of lines per key.
		hashTable_English.Add("PS_teamSelect", "Team<br>Select");
		hashTable_French.Add("PS_teamSelect", "Sélection d'équipe");
		hashTable_Spanish.Add("PS_teamSelect", "Seleccionar equipo");
		hashTable_Italian.Add("PS_teamSelect", "Seleziona<br>Squadra");
		hashTable_German.Add("PS_teamSelect", "Team <br> auswählen");
		
		hashTable_English.Add("PS_back", "Back");
		hashTable_French.Add("PS_back", "Arrière");
		hashTable_Spanish.Add("PS_back", "Regreso");
		hashTable_Italian.Add("PS_back", "Indietro");
		hashTable_German.Add("PS_back", "Zurück");
		
		hashTable_English.Add("PS_continue", "Continue");
		hashTable_French.Add("PS_continue", "Continuer");
		hashTable_Spanish.Add("PS_continue", "Continuar");
		hashTable_Italian.Add("PS_continue", "Continua");
		hashTable_German.Add("PS_continue", "Weiter");
		
		hashTable_English.Add("PS_pressStart", "Press Start");
		hashTable_French.Add("PS_pressStart", "Démarrer");
		hashTable_Spanish.Add("PS_pressStart", "Inicio");
		hashTable_Italian.Add("PS_pressStart", "Premi Start");
		hashTable_German.Add("PS_pressStart", "Start");
		
		hashTable_English.Add("PS_joinGame", "Join Game");
		hashTable_French.Add("PS_joinGame", "Joindre");
		hashTable_Spanish.Add("PS_joinGame", "Unirse");
		hashTable_Italian.Add("PS_joinGame", "Entrare");
		hashTable_German.Add("PS_joinGame", "Beitreten");
		
		hashTable_English.Add("PS_select", "Select");
		hashTable_French.Add("PS_select", "Sélectionner");
		hashTable_Spanish.Add("PS_select", "Selecciona");
		hashTable_Italian.Add("PS_select", "Seleziona");
		hashTable_German.Add("PS_select", "Wählen");
		
		hashTable_English.Add("PS_switchTeam", "Switch Team");
		hashTable_French.Add("PS_switchTeam", "Changer l'équipe");
		hashTable_Spanish.Add("PS_switchTeam", "Cambiar de equipo");
		hashTable_Italian.Add("PS_switchTeam", "Cambia squadra");
		hashTable_German.Add("PS_switchTeam", "Team wechseln");
		
		hashTable_English.Add("PS_changeColor", "Change Color");
		hashTable_French.Add("PS_changeColor", "Changer la couleur");
		hashTable_Spanish.Add("PS_changeColor", "Cambiar de color");
		hashTable_Italian.Add("PS_changeColor", "Cambia colore");
		hashTable_German.Add("PS_changeColor", "Farbe ändern");
		
		hashTable_English.Add("PS_leaveGame", "Leave Game");
		hashTable_French.Add("PS_leaveGame", "Quitter le jeu");
		hashTable_Spanish.Add("PS_leaveGame", "Dejar juego");
		hashTable_Italian.Add("PS_leaveGame", "Esci");
		hashTable_German.Add("PS_leaveGame", "Spiel verlassen");
		
		// The square brackets are part of the stored value in every language, so whatever shows
		// this entry gets the brackets from the table, not from its own code.
		hashTable_English.Add("PS_newAccount", "[New]");
		hashTable_French.Add("PS_newAccount", "[Nouveau]");
		hashTable_Spanish.Add("PS_newAccount", "[Nuevo]");
		hashTable_Italian.Add("PS_newAccount", "[Nuovo]");
		hashTable_German.Add("PS_newAccount", "[Neu]");
		
		hashTable_English.Add("PS_cancel", "Cancel");
		hashTable_French.Add("PS_cancel", "Annuler");
		hashTable_Spanish.Add("PS_cancel", "Cancelar");
		hashTable_Italian.Add("PS_cancel", "Cancella");
		hashTable_German.Add("PS_cancel", "Beenden");
		
		hashTable_English.Add("PS_confirm", "Confirm");
		hashTable_French.Add("PS_confirm", "Confirmer");
		hashTable_Spanish.Add("PS_confirm", "Confirmar");
		hashTable_Italian.Add("PS_confirm", "Conferma");
		hashTable_German.Add("PS_confirm", "Bestätigen");
		




		// Color names; hashTable_Spanish["color_red"] yields "Rojo".
		hashTable_English.Add("color_red", "Red");
		hashTable_French.Add("color_red", "Rouge");
		hashTable_Spanish.Add("color_red", "Rojo");
		hashTable_Italian.Add("color_red", "Rosso");
		hashTable_German.Add("color_red", "Rot");
		
		hashTable_English.Add("color_blue", "Blue");
		hashTable_French.Add("color_blue", "Bleu");
		hashTable_Spanish.Add("color_blue", "Azul");
		hashTable_Italian.Add("color_blue", "Blu");
		hashTable_German.Add("color_blue", "Blau");
		
		hashTable_English.Add("color_orange", "Orange");
		hashTable_French.Add("color_orange", "Orange");
		hashTable_Spanish.Add("color_orange", "Anaranjado");
		hashTable_Italian.Add("color_orange", "Arancione");
		hashTable_German.Add("color_orange", "Orange");
		
		hashTable_English.Add("color_green", "Green");
		hashTable_French.Add("color_green", "Vert");
		hashTable_Spanish.Add("color_green", "Verde");
		hashTable_Italian.Add("color_green", "Verde");
		hashTable_German.Add("color_green", "Grün");
		
		hashTable_English.Add("color_pink", "Pink");
		hashTable_French.Add("color_pink", "Rose");
		hashTable_Spanish.Add("color_pink", "Rosado");
		hashTable_Italian.Add("color_pink", "Rosa");
		hashTable_German.Add("color_pink", "Rosa");
		// This block follows the previous one with no blank line between; spacing in this method
		// has no effect on the tables.
		hashTable_English.Add("color_yellow", "Yellow");
		hashTable_French.Add("color_yellow", "Jaune");
		hashTable_Spanish.Add("color_yellow", "Amarillo");
		hashTable_Italian.Add("color_yellow", "Giallo");
		hashTable_German.Add("color_yellow", "Gelb");
		
		hashTable_English.Add("color_purple", "Purple");
		hashTable_French.Add("color_purple", "Violet");
		hashTable_Spanish.Add("color_purple", "Morado");
		hashTable_Italian.Add("color_purple", "Viola");
		hashTable_German.Add("color_purple", "Lila");
		
		hashTable_English.Add("color_brown", "Brown");
		hashTable_French.Add("color_brown", "Brun");
		hashTable_Spanish.Add("color_brown", "Marrón");
		hashTable_Italian.Add("color_brown", "Marrone");
		hashTable_German.Add("color_brown", "Braun");
		





		// The values under these color keys are identical in all five languages, yet each table
		// still needs its own Add, since a lookup only searches the table it is given.
		hashTable_English.Add("color_glitter", "Glitter");
		hashTable_French.Add("color_glitter", "Glitter");
		hashTable_Spanish.Add("color_glitter", "Glitter");
		hashTable_Italian.Add("color_glitter", "Glitter");
		hashTable_German.Add("color_glitter", "Glitter");
		
		hashTable_English.Add("color_black", "Black");
		hashTable_French.Add("color_black", "Noir");
		hashTable_Spanish.Add("color_black", "Negro");
		hashTable_Italian.Add("color_black", "Nero");
		hashTable_German.Add("color_black", "Schwarz");
		
		hashTable_English.Add("color_toxic", "Toxic");
		hashTable_French.Add("color_toxic", "Toxic");
		hashTable_Spanish.Add("color_toxic", "Toxic");
		hashTable_Italian.Add("color_toxic", "Toxic");
		hashTable_German.Add("color_toxic", "Toxic");
		
		hashTable_English.Add("color_strobe", "Strobe");
		hashTable_French.Add("color_strobe", "Strobe");
		hashTable_Spanish.Add("color_strobe", "Strobe");
		hashTable_Italian.Add("color_strobe", "Strobe");
		hashTable_German.Add("color_strobe", "Strobe");
		
		hashTable_English.Add("color_gold", "Gold");
		hashTable_French.Add("color_gold", "Gold");
		hashTable_Spanish.Add("color_gold", "Gold");
		hashTable_Italian.Add("color_gold", "Gold");
		hashTable_German.Add("color_gold", "Gold");
		
		hashTable_English.Add("color_fire", "Fire");
		hashTable_French.Add("color_fire", "Fire");
		hashTable_Spanish.Add("color_fire", "Fire");
		hashTable_Italian.Add("color_fire", "Fire");
		hashTable_German.Add("color_fire", "Fire");
		




		// Symbol names; in German, sym_cross and sym_clubs both map to "Kreuz", which the table
		// allows because only keys need to be distinct.
		hashTable_English.Add("sym_circle", "Circle");
		hashTable_French.Add("sym_circle", "Cercle");
		hashTable_Spanish.Add("sym_circle", "Círculo");
		hashTable_Italian.Add("sym_circle", "Cerchio");
		hashTable_German.Add("sym_circle", "Kreis");
		
		hashTable_English.Add("sym_triangle", "Triangle");
		hashTable_French.Add("sym_triangle", "Triangle");
		hashTable_Spanish.Add("sym_triangle", "Triángulo");
		hashTable_Italian.Add("sym_triangle", "Triangolo");
		hashTable_German.Add("sym_triangle", "Dreieck");
		
		hashTable_English.Add("sym_square", "Square");
		hashTable_French.Add("sym_square", "Carré");
		hashTable_Spanish.Add("sym_square", "Cuadrado");
		hashTable_Italian.Add("sym_square", "Quadrato");
		hashTable_German.Add("sym_square", "Quadrat");
		
		hashTable_English.Add("sym_pentagon", "Pentagon");
		hashTable_French.Add("sym_pentagon", "Pentagone");
		hashTable_Spanish.Add("sym_pentagon", "Pentágono");
		hashTable_Italian.Add("sym_pentagon", "Pentagono");
		hashTable_German.Add("sym_pentagon", "Pentagon");
		
		hashTable_English.Add("sym_cross", "Cross");
		hashTable_French.Add("sym_cross", "Croix");
		hashTable_Spanish.Add("sym_cross", "Cruz");
		hashTable_Italian.Add("sym_cross", "Croce");
		hashTable_German.Add("sym_cross", "Kreuz");
		
		hashTable_English.Add("sym_hearts", "Hearts");
		hashTable_French.Add("sym_hearts", "Cœur");
		hashTable_Spanish.Add("sym_hearts", "Corazones");
		hashTable_Italian.Add("sym_hearts", "Cuori");
		hashTable_German.Add("sym_hearts", "Herz");
		
		hashTable_English.Add("sym_clubs", "Clubs");
		hashTable_French.Add("sym_clubs", "Trèfle");
		hashTable_Spanish.Add("sym_clubs", "Tréboles");
		hashTable_Italian.Add("sym_clubs", "Fiori");
		hashTable_German.Add("sym_clubs", "Kreuz");
		
		hashTable_English.Add("sym_diamonds", "Diamonds");
		hashTable_French.Add("sym_diamonds", "Diamonds");
		hashTable_Spanish.Add("sym_diamonds", "Diamantes");
		hashTable_Italian.Add("sym_diamonds", "Quadri");
		hashTable_German.Add("sym_diamonds", "Karo");
		
		hashTable_English.Add("sym_spades", "Spades");
		hashTable_French.Add("sym_spades", "Piques");
		hashTable_Spanish.Add("sym_spades", "Picas");
		hashTable_Italian.Add("sym_spades", "Picche");
		hashTable_German.Add("sym_spades", "Pik");
		
		hashTable_English.Add("sym_flame", "Flame");
		hashTable_French.Add("sym_flame", "Flamme");
		hashTable_Spanish.Add("sym_flame", "Llama");
		hashTable_Italian.Add("sym_flame", "Fiamma");
		hashTable_German.Add("sym_flame", "Flamme");
		
		hashTable_English.Add("sym_thumbsUp", "Thumbs Up");
		hashTable_French.Add("sym_thumbsUp", "Applaudissements");
		hashTable_Spanish.Add("sym_thumbsUp", "Bien hecho");
		hashTable_Italian.Add("sym_thumbsUp", "Pollice su");
		hashTable_German.Add("sym_thumbsUp", "Daumen hoch");
		
		hashTable_English.Add("sym_honeyComb", "Honeycomb");
		hashTable_French.Add("sym_honeyComb", "Alvéolé");
		hashTable_Spanish.Add("sym_honeyComb", "Panal");
		hashTable_Italian.Add("sym_honeyComb", "Favo");
		hashTable_German.Add("sym_honeyComb", "Wabe");
		
		hashTable_English.Add("sym_stripes", "Stripes");
		hashTable_French.Add("sym_stripes", "Bandes");
		hashTable_Spanish.Add("sym_stripes", "Rayas");
		hashTable_Italian.Add("sym_stripes", "Strisce");
		hashTable_German.Add("sym_stripes", "Streifen");
		
		hashTable_English.Add("sym_spiral", "Spiral");
		hashTable_French.Add("sym_spiral", "Spirale");
		hashTable_Spanish.Add("sym_spiral", "Espiral");
		hashTable_Italian.Add("sym_spiral", "Spirale");
		hashTable_German.Add("sym_spiral", "Spirale");
		
		hashTable_English.Add("sym_mountain", "Mountain");
		hashTable_French.Add("sym_mountain", "Montagne");
		hashTable_Spanish.Add("sym_mountain", "Montaña");
		hashTable_Italian.Add("sym_mountain", "Montagna");
		hashTable_German.Add("sym_mountain", "Berg");
		
		hashTable_English.Add("sym_anchor", "Anchor");
		hashTable_French.Add("sym_anchor", "Ancre");
		hashTable_Spanish.Add("sym_anchor", "Ancla");
		hashTable_Italian.Add("sym_anchor", "Ancora");
		hashTable_German.Add("sym_anchor", "Anker");
		
		hashTable_English.Add("sym_turbine", "Turbine");
		hashTable_French.Add("sym_turbine", "Turbine");
		hashTable_Spanish.Add("sym_turbine", "Turbina");
		hashTable_Italian.Add("sym_turbine", "Turbina");
		hashTable_German.Add("sym_turbine", "Turbine");
		
		hashTable_English.Add("sym_kitty", "Kitty");
		hashTable_French.Add("sym_kitty", "Minou");
		hashTable_Spanish.Add("sym_kitty", "Gatito");
		hashTable_Italian.Add("sym_kitty", "Gattino");
		hashTable_German.Add("sym_kitty", "Kätzchen");
		
		hashTable_English.Add("sym_skull", "Skull");
		hashTable_French.Add("sym_skull", "Crâne");
		hashTable_Spanish.Add("sym_skull", "Calavera");
		hashTable_Italian.Add("sym_skull", "Cranio");
		hashTable_German.Add("sym_skull", "Schädel");
		
		hashTable_English.Add("sym_macaroni", "Macaroni");
		hashTable_French.Add("sym_macaroni", "Macaroni");
		hashTable_Spanish.Add("sym_macaroni", "Macarrones");
		hashTable_Italian.Add("sym_macaroni", "Maccheroni");
		hashTable_German.Add("sym_macaroni", "Makkaroni");
		
		hashTable_English.Add("sym_pie", "Pie");
		hashTable_French.Add("sym_pie", "Tarte");
		hashTable_Spanish.Add("sym_pie", "Pastel");
		hashTable_Italian.Add("sym_pie", "Torta");
		hashTable_German.Add("sym_pie", "Kuchen");
		
		// A key may begin with a digit; keys are ordinary strings with no format rules beyond
		// exact, case-sensitive matching.
		hashTable_English.Add("sym_3triangles", "3 Triangles");
		hashTable_French.Add("sym_3triangles", "3 Triangles");
		hashTable_Spanish.Add("sym_3triangles", "3 triángulos");
		hashTable_Italian.Add("sym_3triangles", "3 Triangoli");
		hashTable_German.Add("sym_3triangles", "3 Dreiecke");
		
		hashTable_English.Add("sym_blob", "Blob");
		hashTable_French.Add("sym_blob", "Goutte");
		hashTable_Spanish.Add("sym_blob", "Gota");
		hashTable_Italian.Add("sym_blob", "Macchia");
		hashTable_German.Add("sym_blob", "Klecks");
		
		// These four keys spell out numbers as words; the values are text only, and nothing here
		// gives them a numeric meaning.
		hashTable_English.Add("sym_one", "One");
		hashTable_French.Add("sym_one", "Un");
		hashTable_Spanish.Add("sym_one", "Uno");
		hashTable_Italian.Add("sym_one", "Uno");
		hashTable_German.Add("sym_one", "Eins");
		
		hashTable_English.Add("sym_two", "Two");
		hashTable_French.Add("sym_two", "Deux");
		hashTable_Spanish.Add("sym_two", "Dos");
		hashTable_Italian.Add("sym_two", "Due");
		hashTable_German.Add("sym_two", "Zwei");
		
		hashTable_English.Add("sym_three", "Three");
		hashTable_French.Add("sym_three", "Trois");
		hashTable_Spanish.Add("sym_three", "Tres");
		hashTable_Italian.Add("sym_three", "Tre");
		hashTable_German.Add("sym_three", "Drei");
		
		hashTable_English.Add("sym_four", "Four");
		hashTable_French.Add("sym_four", "Quatre");
		hashTable_Spanish.Add("sym_four", "Cuatro");
		hashTable_Italian.Add("sym_four", "Quattro");
		hashTable_German.Add("sym_four", "Vier");
		




		// Level and mode names; each key must be looked up exactly as written, including spellings
		// such as lvl_competetive, because no other form would match.
		hashTable_English.Add("lvl_arena", "Arena");
		hashTable_French.Add("lvl_arena", "Arène");
		hashTable_Spanish.Add("lvl_arena", "Arena");
		hashTable_Italian.Add("lvl_arena", "Arena");
		hashTable_German.Add("lvl_arena", "Arena");
		
		hashTable_English.Add("lvl_random", "Random");
		hashTable_French.Add("lvl_random", "Aléatoire");
		hashTable_Spanish.Add("lvl_random", "Al azar");
		hashTable_Italian.Add("lvl_random", "Casuale");
		hashTable_German.Add("lvl_random", "Zufällig");
		
		hashTable_English.Add("lvl_competetive", "Competitive");
		hashTable_French.Add("lvl_competetive", "Compétitif");
		hashTable_Spanish.Add("lvl_competetive", "Competitivo");
		hashTable_Italian.Add("lvl_competetive", "Competitivo");
		hashTable_German.Add("lvl_competetive", "Wettbewerb");
		
		hashTable_English.Add("lvl_classic", "Classic");
		hashTable_French.Add("lvl_classic", "Classique");
		hashTable_Spanish.Add("lvl_classic", "Clásico");
		hashTable_Italian.Add("lvl_classic", "Classico");
		hashTable_German.Add("lvl_classic", "Klassisch");
		
		hashTable_English.Add("lvl_funhouse", "Funhouse");
		hashTable_French.Add("lvl_funhouse", "Funhouse");
		hashTable_Spanish.Add("lvl_funhouse", "Funhouse");
		hashTable_Italian.Add("lvl_funhouse", "Funhouse");
		hashTable_German.Add("lvl_funhouse", "Funhouse");
		
		// The key string here and the English value are separate strings; changing the displayed
		// text does not change the key, and renaming the key requires the same change in all five
		// Add calls and at every lookup.
		hashTable_English.Add("lvl_reccomendedPlayers", "Reccomended Players");
		hashTable_French.Add("lvl_reccomendedPlayers", "Les joueurs reccomended");
		hashTable_Spanish.Add("lvl_reccomendedPlayers", "Jugadores recomendados");
		hashTable_Italian.Add("lvl_reccomendedPlayers", "Giocatori consigliati");
		hashTable_German.Add("lvl_reccomendedPlayers", "Empfohlene Spieler");
		




		// Only the English and Italian values carry a trailing colon, so how this label ends
		// depends on which table it is read from.
		hashTable_English.Add("lvl_difficulty", "Difficulty:");
		hashTable_French.Add("lvl_difficulty", "Difficulté");
		hashTable_Spanish.Add("lvl_difficulty", "Dificultad");
		hashTable_Italian.Add("lvl_difficulty", "Difficoltà:");
		hashTable_German.Add("lvl_difficulty", "Schwierigkeit");
		
		// English, French, Spanish and Italian split this label with one <br>, while German stores
		// it as one word with none.
		hashTable_English.Add("lvl_gameMode", "Game<br>Mode");
		hashTable_French.Add("lvl_gameMode", "Mode de<br>jeu");
		hashTable_Spanish.Add("lvl_gameMode", "Modo de<br>juego");
		hashTable_Italian.Add("lvl_gameMode", "Modalità<br>di gioco");
		hashTable_German.Add("lvl_gameMode", "Spielmodus");
		
		hashTable_English.Add("lvl_time", "Time");
		hashTable_French.Add("lvl_time", "Temps");
		hashTable_Spanish.Add("lvl_time", "Tiempo");
		hashTable_Italian.Add("lvl_time", "Tempo");
		hashTable_German.Add("lvl_time", "Zeit");
		
		hashTable_English.Add("lvl_score", "Score");
		hashTable_French.Add("lvl_score", "Score");
		hashTable_Spanish.Add("lvl_score", "Puntuación");
		hashTable_Italian.Add("lvl_score", "Punteggio");
		hashTable_German.Add("lvl_score", "Punkte");
		
		hashTable_English.Add("lvl_matchDuration", "Match<br>Duration");
		hashTable_French.Add("lvl_matchDuration", "Durée<br>match");
		hashTable_Spanish.Add("lvl_matchDuration", "Duración<br>del Juego");
		hashTable_Italian.Add("lvl_matchDuration", "Durata<br>del Gioco");
		hashTable_German.Add("lvl_matchDuration", "Spiel dauer");
		
		// Each language places its <br> at a different word, e.g. English "Points<br>to Win"
		// versus German "Punkten zu<br>Gewinnen", so the break is part of the translation rather
		// than a shared position.
		hashTable_English.Add("lvl_pointsToWin", "Points<br>to Win");
		hashTable_French.Add("lvl_pointsToWin", "Marquer<br>pour Gagner");
		hashTable_Spanish.Add("lvl_pointsToWin", "Anotar<br>para Ganar");
		hashTable_Italian.Add("lvl_pointsToWin", "Punti<br>per Vincere");
		hashTable_German.Add("lvl_pointsToWin", "Punkten zu<br>Gewinnen");
		




		// Further level names, each later paired with a description key built from the same name
		// plus "desc".
		hashTable_English.Add("lvl_boring", "Boring");
		hashTable_French.Add("lvl_boring", "Ennuyeux");
		hashTable_Spanish.Add("lvl_boring", "Aburrido");
		hashTable_Italian.Add("lvl_boring", "Noioso");
		hashTable_German.Add("lvl_boring", "Langweilig");
		
		hashTable_English.Add("lvl_turnAround", "Turn Around");
		hashTable_French.Add("lvl_turnAround", "Faire demi-tour");
		hashTable_Spanish.Add("lvl_turnAround", "Girar de vuelta");
		hashTable_Italian.Add("lvl_turnAround", "Girarsi");
		hashTable_German.Add("lvl_turnAround", "Umdrehen");
		
		hashTable_English.Add("lvl_backToBack", "Back to Back");
		hashTable_French.Add("lvl_backToBack", "Dos à dos");
		hashTable_Spanish.Add("lvl_backToBack", "Back to Back");
		hashTable_Italian.Add("lvl_backToBack", "Spalla a Spalla");
		hashTable_German.Add("lvl_backToBack", "Rücken an Rücken");
		
		// These names stay identical across all five languages but are still entered per table so
		// a lookup in any of them returns text rather than null.
		hashTable_English.Add("lvl_butchLightbeard", "Butch Lightbeard");
		hashTable_French.Add("lvl_butchLightbeard", "Butch Lightbeard");
		hashTable_Spanish.Add("lvl_butchLightbeard", "Butch Lightbeard");
		hashTable_Italian.Add("lvl_butchLightbeard", "Butch Lightbeard");
		hashTable_German.Add("lvl_butchLightbeard", "Butch Lightbeard");
		
		hashTable_English.Add("lvl_ricardo", "Ricardo");
		hashTable_French.Add("lvl_ricardo", "Ricardo");
		hashTable_Spanish.Add("lvl_ricardo", "Ricardo");
		hashTable_Italian.Add("lvl_ricardo", "Ricardo");
		hashTable_German.Add("lvl_ricardo", "Ricardo");
		
		hashTable_English.Add("lvl_superFooty", "Super Footy");
		hashTable_French.Add("lvl_superFooty", "Super Footy");
		hashTable_Spanish.Add("lvl_superFooty", "Súper Footy");
		hashTable_Italian.Add("lvl_superFooty", "Super Footy");
		hashTable_German.Add("lvl_superFooty", "Super Footy");
		
		hashTable_English.Add("lvl_theTriangle", "The Triangle");
		hashTable_French.Add("lvl_theTriangle", "Le Triangle");
		hashTable_Spanish.Add("lvl_theTriangle", "El Triángulo");
		hashTable_Italian.Add("lvl_theTriangle", "Il Triangolo");
		hashTable_German.Add("lvl_theTriangle", "Das Dreieck");
		
		hashTable_English.Add("lvl_cellBlockH", "Cellblock H");
		hashTable_French.Add("lvl_cellBlockH", "Cellblock H");
		hashTable_Spanish.Add("lvl_cellBlockH", "Cuadra de células H");
		hashTable_Italian.Add("lvl_cellBlockH", "Cella H");
		hashTable_German.Add("lvl_cellBlockH", "Zellenblock H");
		
		hashTable_English.Add("lvl_elephant", "Elephant");
		hashTable_French.Add("lvl_elephant", "Éléphant");
		hashTable_Spanish.Add("lvl_elephant", "Elefante");
		hashTable_Italian.Add("lvl_elephant", "Elefante");
		hashTable_German.Add("lvl_elephant", "Elefant");
		
		hashTable_English.Add("lvl_spectacleRock", "Spectacle Rock");
		hashTable_French.Add("lvl_spectacleRock", "Spectacle Rock");
		hashTable_Spanish.Add("lvl_spectacleRock", "Spectacle Rock");
		hashTable_Italian.Add("lvl_spectacleRock", "Roccia Belvedere");
		hashTable_German.Add("lvl_spectacleRock", "Spectacle Rock");
		
		hashTable_English.Add("lvl_spooky", "Spooky");
		hashTable_French.Add("lvl_spooky", "Sinistre");
		hashTable_Spanish.Add("lvl_spooky", "Fantasmal");
		hashTable_Italian.Add("lvl_spooky", "Sinistro");
		hashTable_German.Add("lvl_spooky", "Gruselig");
		
		hashTable_English.Add("lvl_concentric", "Concentric");
		hashTable_French.Add("lvl_concentric", "Concentrique");
		hashTable_Spanish.Add("lvl_concentric", "Concéntrica");
		hashTable_Italian.Add("lvl_concentric", "Concentrico");
		hashTable_German.Add("lvl_concentric", "Konzentrisch");
		
		hashTable_English.Add("lvl_islands", "Islands");
		hashTable_French.Add("lvl_islands", "Îles");
		hashTable_Spanish.Add("lvl_islands", "Islas");
		hashTable_Italian.Add("lvl_islands", "Isole");
		hashTable_German.Add("lvl_islands", "Inseln");
		
		hashTable_English.Add("lvl_castles", "Castles");
		hashTable_French.Add("lvl_castles", "Châteaux");
		hashTable_Spanish.Add("lvl_castles", "Castillos");
		hashTable_Italian.Add("lvl_castles", "Castelli");
		hashTable_German.Add("lvl_castles", "Burgen");
		
		hashTable_English.Add("lvl_minefield", "Minefield");
		hashTable_French.Add("lvl_minefield", "Champ de mines");
		hashTable_Spanish.Add("lvl_minefield", "Campo de minas");
		hashTable_Italian.Add("lvl_minefield", "Campo minato");
		hashTable_German.Add("lvl_minefield", "Minenfeld");
		
		hashTable_English.Add("lvl_padlock", "Padlock");
		hashTable_French.Add("lvl_padlock", "Cadenas");
		hashTable_Spanish.Add("lvl_padlock", "Candado");
		hashTable_Italian.Add("lvl_padlock", "Lucchetto");
		hashTable_German.Add("lvl_padlock", "Schloss");
		
		hashTable_English.Add("lvl_skygrid", "Skygrid");
		hashTable_French.Add("lvl_skygrid", "Skygrid");
		hashTable_Spanish.Add("lvl_skygrid", "Skygrid");
		hashTable_Italian.Add("lvl_skygrid", "Griglia nel Cielo");
		hashTable_German.Add("lvl_skygrid", "Skygrid");
		
		hashTable_English.Add("lvl_redValley", "Red Valley");
		hashTable_French.Add("lvl_redValley", "Vallée Rouge");
		hashTable_Spanish.Add("lvl_redValley", "Valle rojo");
		hashTable_Italian.Add("lvl_redValley", "Valle Rossa");
		hashTable_German.Add("lvl_redValley", "Rotes Tal");
		
		hashTable_English.Add("lvl_pinwheels", "Pinwheels");
		hashTable_French.Add("lvl_pinwheels", "Moulin à vent");
		hashTable_Spanish.Add("lvl_pinwheels", "Molinetes");
		hashTable_Italian.Add("lvl_pinwheels", "Girandole");
		hashTable_German.Add("lvl_pinwheels", "Windrad");
		
		hashTable_English.Add("lvl_roulette", "Roulette");
		hashTable_French.Add("lvl_roulette", "Roulette");
		hashTable_Spanish.Add("lvl_roulette", "Ruleta");
		hashTable_Italian.Add("lvl_roulette", "Roulette");
		hashTable_German.Add("lvl_roulette", "Roulette");
		
		hashTable_English.Add("lvl_sadist", "Sadist");
		hashTable_French.Add("lvl_sadist", "Sadique");
		hashTable_Spanish.Add("lvl_sadist", "Sádico");
		hashTable_Italian.Add("lvl_sadist", "Sadico");
		hashTable_German.Add("lvl_sadist", "Sadist");
		
		hashTable_English.Add("lvl_plank", "Plank");
		hashTable_French.Add("lvl_plank", "Planche");
		hashTable_Spanish.Add("lvl_plank", "Tablón");
		hashTable_Italian.Add("lvl_plank", "Asse");
		hashTable_German.Add("lvl_plank", "Brett");
		




		// Short in-match announcements; most carry an exclamation mark, with the French versions
		// adding a space before it.
		hashTable_English.Add("inGame_start", "Start!");
		hashTable_French.Add("inGame_start", "Démarrer !");
		hashTable_Spanish.Add("inGame_start", "¡Inicio!");
		hashTable_Italian.Add("inGame_start", "Via!");
		hashTable_German.Add("inGame_start", "Starten!");

		hashTable_English.Add("inGame_goal", "Goal!");
		hashTable_French.Add("inGame_goal", "But !");
		hashTable_Spanish.Add("inGame_goal", "¡Gol!");
		hashTable_Italian.Add("inGame_goal", "Goal!");
		hashTable_German.Add("inGame_goal", "Goal!");
		
		hashTable_English.Add("inGame_slamDunk", "Slam Dunk!");
		hashTable_French.Add("inGame_slamDunk", "Slam Dunk!");
		hashTable_Spanish.Add("inGame_slamDunk", "¡Slam dunk!");
		hashTable_Italian.Add("inGame_slamDunk", "Slam Dunk!");
		hashTable_German.Add("inGame_slamDunk", "Slam Dunk!");
		
		hashTable_English.Add("inGame_oopsie", "Oopsie!");
		hashTable_French.Add("inGame_oopsie", "Oups !");
		hashTable_Spanish.Add("inGame_oopsie", "¡Ups!");
		hashTable_Italian.Add("inGame_oopsie", "Ooops!");
		hashTable_German.Add("inGame_oopsie", "Oopsie!");
		
		hashTable_English.Add("inGame_instantReplay", "Instant Replay");
		hashTable_French.Add("inGame_instantReplay", "Reprise instantanée");
		hashTable_Spanish.Add("inGame_instantReplay", "Repetición instantánea");
		hashTable_Italian.Add("inGame_instantReplay", "Replay");
		hashTable_German.Add("inGame_instantReplay", "Instant Replay");
		
		hashTable_English.Add("inGame_skip", "Skip");
		hashTable_French.Add("inGame_skip", "Passer");
		hashTable_Spanish.Add("inGame_skip", "Omitir");
		hashTable_Italian.Add("inGame_skip", "Salta");
		hashTable_German.Add("inGame_skip", "Überspringen");
		





		// Pause menu entries; inGame_quitToMenu holds a question ending, so the text reads as a
		// prompt in each language.
		hashTable_English.Add("inGame_paused", "Paused");
		hashTable_French.Add("inGame_paused", "Pause");
		hashTable_Spanish.Add("inGame_paused", "En pausa");
		hashTable_Italian.Add("inGame_paused", "Pausa");
		hashTable_German.Add("inGame_paused", "Pausieren");
		
		hashTable_English.Add("inGame_resume", "Resume");
		hashTable_French.Add("inGame_resume", "Recommencer");
		hashTable_Spanish.Add("inGame_resume", "Resumir");
		hashTable_Italian.Add("inGame_resume", "Riavvia");
		hashTable_German.Add("inGame_resume", "Fortsetzen");
		
		hashTable_English.Add("inGame_quitToMenu", "Quit to menu?");
		hashTable_French.Add("inGame_quitToMenu", "Quittez le menu ?");
		hashTable_Spanish.Add("inGame_quitToMenu", "¿Salir al menú?");
		hashTable_Italian.Add("inGame_quitToMenu", "Esci al menu?");
		hashTable_German.Add("inGame_quitToMenu", "Beenden & zum Menü?");
		




		// This key uses the end_ prefix while the nearby match texts use inGame_; the table has no
		// notion of groups, so the prefix matters only to whoever writes the key.
		hashTable_English.Add("end_thatsTheGame", "That's the game!");
		hashTable_French.Add("end_thatsTheGame", "C'est le jeu !");
		hashTable_Spanish.Add("end_thatsTheGame", "¡Eso es el juego!");
		hashTable_Italian.Add("end_thatsTheGame", "Questo è il gioco!");
		hashTable_German.Add("end_thatsTheGame", "Das ist das Spiel!");
		





		// inGame_suddenDeath and inGame_matchOver both use the inGame_ prefix although they sit
		// among end_ keys; only the exact key string decides the lookup.
		hashTable_English.Add("inGame_suddenDeath", "Sudden Death");
		hashTable_French.Add("inGame_suddenDeath", "Mort Subite");
		hashTable_Spanish.Add("inGame_suddenDeath", "Muerte Súbita");
		hashTable_Italian.Add("inGame_suddenDeath", "Golden Goal");
		hashTable_German.Add("inGame_suddenDeath", "Sudden Death");
		
		hashTable_English.Add("inGame_matchOver", "Match Over");
		hashTable_French.Add("inGame_matchOver", "Au cours de match");
		hashTable_Spanish.Add("inGame_matchOver", "Partido Over");
		hashTable_Italian.Add("inGame_matchOver", "Fine Partita");
		hashTable_German.Add("inGame_matchOver", "Spiel über");
		






		// Labels for end-of-match results; they have no colon, unlike the stats_ labels further
		// down, so the two sets are not interchangeable.
		hashTable_English.Add("end_ok", "Ok");
		hashTable_French.Add("end_ok", "Dáccord");
		hashTable_Spanish.Add("end_ok", "Ok");
		hashTable_Italian.Add("end_ok", "Ok");
		hashTable_German.Add("end_ok", "Ok");
		
		hashTable_English.Add("end_goals", "Goals");
		hashTable_French.Add("end_goals", "But");
		hashTable_Spanish.Add("end_goals", "Goles");
		hashTable_Italian.Add("end_goals", "Goal");
		hashTable_German.Add("end_goals", "Treffer");
		
		// end_oopsies and inGame_oopsie are different keys with different values (plural label
		// versus exclamation), so a caller has to choose the key that matches its context.
		hashTable_English.Add("end_oopsies", "Oopsies");
		hashTable_French.Add("end_oopsies", "Oups");
		hashTable_Spanish.Add("end_oopsies", "Ups");
		hashTable_Italian.Add("end_oopsies", "Autogoal");
		hashTable_German.Add("end_oopsies", "Versehen");
		
		hashTable_English.Add("end_deaths", "Deaths");
		hashTable_French.Add("end_deaths", "Mort");
		hashTable_Spanish.Add("end_deaths", "Muertes");
		hashTable_Italian.Add("end_deaths", "Morti");
		hashTable_German.Add("end_deaths", "Todesfälle");
		
		hashTable_English.Add("end_checks", "Checks");
		hashTable_French.Add("end_checks", "Contrôles");
		hashTable_Spanish.Add("end_checks", "Checks");
		hashTable_Italian.Add("end_checks", "Tackle");
		hashTable_German.Add("end_checks", "Checks");
		





		// Medal titles; each is a single line with no <br> or <c> marker.
		hashTable_English.Add("medals_sharpshooter", "Sharpshooter");
		hashTable_French.Add("medals_sharpshooter", "Tireur d'élite");
		hashTable_Spanish.Add("medals_sharpshooter", "Tirador de Primera");
		hashTable_Italian.Add("medals_sharpshooter", "Tiratore scelto");
		hashTable_German.Add("medals_sharpshooter", "Schafschütze");
		
		hashTable_English.Add("medals_roughhouser", "Roughhouser");
		hashTable_French.Add("medals_roughhouser", "Tyran");
		hashTable_Spanish.Add("medals_roughhouser", "Matón");
		hashTable_Italian.Add("medals_roughhouser", "Il dominatore");
		hashTable_German.Add("medals_roughhouser", "Tyrann");
		
		hashTable_English.Add("medals_traitor", "Traitor");
		hashTable_French.Add("medals_traitor", "Traître");
		hashTable_Spanish.Add("medals_traitor", "Traidor");
		hashTable_Italian.Add("medals_traitor", "Traditore");
		hashTable_German.Add("medals_traitor", "Verräter");
		
		hashTable_English.Add("medals_useless", "Useless");
		hashTable_French.Add("medals_useless", "Inutile");
		hashTable_Spanish.Add("medals_useless", "Inútil");
		hashTable_Italian.Add("medals_useless", "Inutile");
		hashTable_German.Add("medals_useless", "Sinnlos");
		
		hashTable_English.Add("medals_assistant", "Assistant");
		hashTable_French.Add("medals_assistant", "Assistant");
		hashTable_Spanish.Add("medals_assistant", "Asistente");
		hashTable_Italian.Add("medals_assistant", "Assistente");
		hashTable_German.Add("medals_assistant", "Assistent");
		
		hashTable_English.Add("medals_shotblocker", "Shotblocker");
		hashTable_French.Add("medals_shotblocker", "Bloqueur");
		hashTable_Spanish.Add("medals_shotblocker", "Guardameta");
		hashTable_Italian.Add("medals_shotblocker", "Il portiere");
		hashTable_German.Add("medals_shotblocker", "Shotblocker");
		
		hashTable_English.Add("medals_sirDiesALot", "Sir Dies-A-Lot");
		hashTable_French.Add("medals_sirDiesALot", "Monsieur mort");
		hashTable_Spanish.Add("medals_sirDiesALot", "Señor Mueremucho");
		hashTable_Italian.Add("medals_sirDiesALot", "Mr. Muorisempre");
		hashTable_German.Add("medals_sirDiesALot", "Herr Tod");
		
		hashTable_English.Add("medals_untouchable", "Untouchable");
		hashTable_French.Add("medals_untouchable", "Intouchable");
		hashTable_Spanish.Add("medals_untouchable", "Intocable");
		hashTable_Italian.Add("medals_untouchable", "Intoccabile");
		hashTable_German.Add("medals_untouchable", "Unantastbar");
		





		// The stats_ values end with their own colon, and French puts a space before it
		// ("Victoires :"), so a number shown after one of these needs only a separating space.
		hashTable_English.Add("stats_wins", "Wins:");
		hashTable_French.Add("stats_wins", "Victoires :");
		hashTable_Spanish.Add("stats_wins", "Victorias:");
		hashTable_Italian.Add("stats_wins", "Vittorie:");
		hashTable_German.Add("stats_wins", "Siege:");
		
		hashTable_English.Add("stats_losses", "Losses:");
		hashTable_French.Add("stats_losses", "Pertes :");
		hashTable_Spanish.Add("stats_losses", "Pérdidas:");
		hashTable_Italian.Add("stats_losses", "Sconfitte:");
		hashTable_German.Add("stats_losses", "Verluste:");
		
		hashTable_English.Add("stats_goals", "Goals:");
		hashTable_French.Add("stats_goals", "Objectifs :");
		hashTable_Spanish.Add("stats_goals", "Goles:");
		hashTable_Italian.Add("stats_goals", "Obiettivi:");
		hashTable_German.Add("stats_goals", "Tore:");
		
		hashTable_English.Add("stats_oopsies", "Oopsies:");
		hashTable_French.Add("stats_oopsies", "Oups :");
		hashTable_Spanish.Add("stats_oopsies", "Ups:");
		hashTable_Italian.Add("stats_oopsies", "Autogoal:");
		hashTable_German.Add("stats_oopsies", "Versehen:");
		
		hashTable_English.Add("stats_checks", "Checks:");
		hashTable_French.Add("stats_checks", "Contrôles :");
		hashTable_Spanish.Add("stats_checks", "Checks:");
		hashTable_Italian.Add("stats_checks", "Tackle:");
		hashTable_German.Add("stats_checks", "Checks:");
		
		hashTable_English.Add("stats_deaths", "Deaths:");
		hashTable_French.Add("stats_deaths", "Mort :");
		hashTable_Spanish.Add("stats_deaths", "Muertes:");
		hashTable_Italian.Add("stats_deaths", "Morti:");
		hashTable_German.Add("stats_deaths", "Todesfälle:");
		
		hashTable_English.Add("stats_holdTime", "Hold Time:");
		hashTable_French.Add("stats_holdTime", "Temps d'attente :");
		hashTable_Spanish.Add("stats_holdTime", "Tiempo de posesión:");
		hashTable_Italian.Add("stats_holdTime", "Possesso:");
		hashTable_German.Add("stats_holdTime", "Gehaltene Zeit:");
		




		// Profile screen labels.
		hashTable_English.Add("profile_symbol", "Symbol");
		hashTable_French.Add("profile_symbol", "Symbole");
		hashTable_Spanish.Add("profile_symbol", "Símbolo");
		hashTable_Italian.Add("profile_symbol", "Simbolo");
		hashTable_German.Add("profile_symbol", "Symbol");
		
		hashTable_English.Add("profile_stats", "Stats");
		hashTable_French.Add("profile_stats", "Statistiques");
		hashTable_Spanish.Add("profile_stats", "Estadísticas");
		hashTable_Italian.Add("profile_stats", "Statistiche");
		hashTable_German.Add("profile_stats", "Statistik");
		
		hashTable_English.Add("profile_delete", "Delete");
		hashTable_French.Add("profile_delete", "Supprimer");
		hashTable_Spanish.Add("profile_delete", "Borrar");
		hashTable_Italian.Add("profile_delete", "Cancellare");
		hashTable_German.Add("profile_delete", "Löschen");
		




		// Each table holds the names of all five languages written in that table's language, e.g.
		// hashTable_English["lang_german"] is "German" while hashTable_German["lang_german"] is
		// "Deutsch".
		hashTable_English.Add("lang_english", "English");
		hashTable_French.Add("lang_english", "Anglais");
		hashTable_Spanish.Add("lang_english", "Inglés");
		hashTable_Italian.Add("lang_english", "Inglese");
		hashTable_German.Add("lang_english", "Englisch");
		
		hashTable_English.Add("lang_spanish", "Spanish");
		hashTable_French.Add("lang_spanish", "Espagnol");
		hashTable_Spanish.Add("lang_spanish", "Española");
		hashTable_Italian.Add("lang_spanish", "Spagnolo");
		hashTable_German.Add("lang_spanish", "Spanisch");
		
		hashTable_English.Add("lang_german", "German");
		hashTable_French.Add("lang_german", "Allemand");
		hashTable_Spanish.Add("lang_german", "Alemán");
		hashTable_Italian.Add("lang_german", "Tedesco");
		hashTable_German.Add("lang_german", "Deutsch");
		
		hashTable_English.Add("lang_french", "French");
		hashTable_French.Add("lang_french", "Français");
		hashTable_Spanish.Add("lang_french", "Francés");
		hashTable_Italian.Add("lang_french", "Francese");
		hashTable_German.Add("lang_french", "Französisch");
		
		hashTable_English.Add("lang_italian", "Italian");
		hashTable_French.Add("lang_italian", "Italien");
		hashTable_Spanish.Add("lang_italian", "Italiano");
		hashTable_Italian.Add("lang_italian", "Italiano");
		hashTable_German.Add("lang_italian", "Italienisch");
		




		// Audio slider labels; the key suffix slider is part of the key string and is matched
		// exactly.
		hashTable_English.Add("options_volumeslider", "Volume");
		hashTable_French.Add("options_volumeslider", "Volume");
		hashTable_Spanish.Add("options_volumeslider", "Volumen");
		hashTable_Italian.Add("options_volumeslider", "Volume");
		hashTable_German.Add("options_volumeslider", "Lautstärke");
		
		hashTable_English.Add("options_musicslider", "Music");
		hashTable_French.Add("options_musicslider", "Musique");
		hashTable_Spanish.Add("options_musicslider", "Música");
		hashTable_Italian.Add("options_musicslider", "Musica");
		hashTable_German.Add("options_musicslider", "Musik");
		
		hashTable_English.Add("options_sfxslider", "Sound FX");
		hashTable_French.Add("options_sfxslider", "Effets spéciaux");
		hashTable_Spanish.Add("options_sfxslider", "Efectos de Sonido");
		hashTable_Italian.Add("options_sfxslider", "Suono FX");
		hashTable_German.Add("options_sfxslider", "Soundeffekte");
		
		





		// Challenge mode and opponent team names; apart from menu_challengemode, these values are
		// the same in all five languages.
		hashTable_English.Add("menu_challengemode", "Challenge Mode");
		hashTable_French.Add("menu_challengemode", "Mode Challenge");
		hashTable_Spanish.Add("menu_challengemode", "Modo Desafío");
		hashTable_Italian.Add("menu_challengemode", "Modalità sfida");
		hashTable_German.Add("menu_challengemode", "Challenge-Modus");
		
		hashTable_English.Add("menu_glittergang", "Glitter Gang");
		hashTable_French.Add("menu_glittergang", "Glitter Gang");
		hashTable_Spanish.Add("menu_glittergang", "Glitter Gang");
		hashTable_Italian.Add("menu_glittergang", "Glitter Gang");
		hashTable_German.Add("menu_glittergang", "Glitter Gang");
		
		hashTable_English.Add("menu_toxictroop", "Toxic Troop");
		hashTable_French.Add("menu_toxictroop", "Toxic Troop");
		hashTable_Spanish.Add("menu_toxictroop", "Toxic Troop");
		hashTable_Italian.Add("menu_toxictroop", "Toxic Troop");
		hashTable_German.Add("menu_toxictroop", "Toxic Troop");
		
		hashTable_English.Add("menu_strobesquad", "Strobe Squad");
		hashTable_French.Add("menu_strobesquad", "Strobe Squad");
		hashTable_Spanish.Add("menu_strobesquad", "Strobe Squad");
		hashTable_Italian.Add("menu_strobesquad", "Strobe Squad");
		hashTable_German.Add("menu_strobesquad", "Strobe Squad");
		
		hashTable_English.Add("menu_lavishlads", "Lavish Lads");
		hashTable_French.Add("menu_lavishlads", "Lavish Lads");
		hashTable_Spanish.Add("menu_lavishlads", "Lavish Lads");
		hashTable_Italian.Add("menu_lavishlads", "Lavish Lads");
		hashTable_German.Add("menu_lavishlads", "Lavish Lads");
		
		hashTable_English.Add("menu_49thstreet", "49th Street");
		hashTable_French.Add("menu_49thstreet", "49th Street");
		hashTable_Spanish.Add("menu_49thstreet", "49th Street");
		hashTable_Italian.Add("menu_49thstreet", "49th Street");
		hashTable_German.Add("menu_49thstreet", "49th Street");
		




		// Longer descriptions carry several <br> markers, and the count differs by language; for
		// menu_49thstreetdesc, English has two breaks while German has three, so a text box sized
		// for English may need more lines.
		hashTable_English.Add("menu_glittergangdesc", "Defeat the Glitter<br>Gang in a match<br>to 3!");
		hashTable_French.Add("menu_glittergangdesc", "Bats le Gang Glitter<br>dans un match<br>jusqu'à 3 !");
		hashTable_Spanish.Add("menu_glittergangdesc", "¡Derrota al Glitter<br>Gang en un partido<br>a 3 puntos!");
		hashTable_Italian.Add("menu_glittergangdesc", "Sconfiggi la Glitter<br>Gang in una partita<br>ai 3!");
		hashTable_German.Add("menu_glittergangdesc", "Besiege die Glitter Gang<br>in einem Match<br>um 3 Punkte!");
		
		hashTable_English.Add("menu_toxictroopdesc", "Face off against this<br>lean mean radioactive<br>team!");
		hashTable_French.Add("menu_toxictroopdesc", "Affronte cette équipe<br>de viande maigre<br>radioactive !");
		hashTable_Spanish.Add("menu_toxictroopdesc", "¡Enfréntate con este<br>equipo ágil y<br>radioactivo!");
		hashTable_Italian.Add("menu_toxictroopdesc", "Affronta questa tosta<br>squadra radioattiva!");
		hashTable_German.Add("menu_toxictroopdesc", "Tritt gegen dieses<br>strahlende radioaktive<br>Team an!");
		
		hashTable_English.Add("menu_strobesquaddesc", "Don't be distracted<br>by these disco dudes!");
		hashTable_French.Add("menu_strobesquaddesc", "Ne te laisse pas<br>distraire par ces<br>mecs disco !");
		hashTable_Spanish.Add("menu_strobesquaddesc", "¡No te distraigas con<br>aquellos tipos que<br>bailan disco!");
		hashTable_Italian.Add("menu_strobesquaddesc", "Non farti distrarre da<br>questi tipi da discoteca!");
		hashTable_German.Add("menu_strobesquaddesc", "Lass dich von diesen<br>Disco-Diggen nicht<br>ablenken!");
		
		hashTable_English.Add("menu_lavishladsdesc", "These fancy pucks are<br>here to class up your<br>arena.");
		hashTable_French.Add("menu_lavishladsdesc", "Ces superbes rondelles<br>sont là pour apporter de<br>la classe dans ton arène.");
		hashTable_Spanish.Add("menu_lavishladsdesc", "Estos elegantes discos<br>están aquí para darle<br>clase a tu estadio");
		hashTable_Italian.Add("menu_lavishladsdesc", "Questi puck di lusso<br>alzeranno il livello del<br>tuo stadio.");
		hashTable_German.Add("menu_lavishladsdesc", "Mit diesen schicken Pucks<br>kriegt deine Arena mehr<br>Klasse.");
		
		hashTable_English.Add("menu_49thstreetdesc", "The ultimate competitors.<br>All of your training has<br>lead to this moment.");
		hashTable_French.Add("menu_49thstreetdesc", "Les compétiteurs ultimes.<br>Tout ton entraînement t'a<br>conduit vers ce moment.");
		hashTable_Spanish.Add("menu_49thstreetdesc", "Los competidores definitivos.<br>Todo tu entrenamiento te ha<br>llevado hasta este momento.");
		hashTable_Italian.Add("menu_49thstreetdesc", "Gli avversari massimi. Tutto<br>l'allenamento è servito per<br>arrivare a questo momento.");
		hashTable_German.Add("menu_49thstreetdesc", "Die ultimativen<br>Herausforderer. Du hast<br>immer auf diesen<br>Moment hintrainiert.");
		




		// Challenge names where some languages add a <br> and others don't; Spanish
		// "Práctica<br>de Tiro" is two lines while English "Target Practice" is one.
		hashTable_English.Add("menu_targetpractice", "Target Practice");
		hashTable_French.Add("menu_targetpractice", "Tir à la Cible");
		hashTable_Spanish.Add("menu_targetpractice", "Práctica<br>de Tiro");
		hashTable_Italian.Add("menu_targetpractice", "Esercitazione di<br>tiro al bersaglio");
		hashTable_German.Add("menu_targetpractice", "Zielübung");
		
		hashTable_English.Add("menu_obstaclecourse", "Obstacle Course");
		hashTable_French.Add("menu_obstaclecourse", "Parcours du<br>Combattant");
		hashTable_Spanish.Add("menu_obstaclecourse", "Pista de<br>Obstáculos");
		hashTable_Italian.Add("menu_obstaclecourse", "Percorso a<br>ostacoli");
		hashTable_German.Add("menu_obstaclecourse", "Hinderniskurs");
		
		hashTable_English.Add("menu_shootout", "Shootout");
		hashTable_French.Add("menu_shootout", "Hurler");
		hashTable_Spanish.Add("menu_shootout", "Tanda de<br>Penales");
		hashTable_Italian.Add("menu_shootout", "Duello");
		hashTable_German.Add("menu_shootout", "Shootout");
		
		hashTable_English.Add("menu_goaliepractice", "Goalie Practice");
		hashTable_French.Add("menu_goaliepractice", "Entraînement<br>du Gardien de But");
		hashTable_Spanish.Add("menu_goaliepractice", "Práctica<br>de Guardameta");
		hashTable_Italian.Add("menu_goaliepractice", "Allenamento per<br>il portiere");
		hashTable_German.Add("menu_goaliepractice", "Torwartübung");
		





		// Counts such as "10" inside these descriptions are fixed text in every language; they are
		// not filled in from game values, so changing a count elsewhere leaves this text unchanged
		// until all five entries are edited.
		hashTable_English.Add("menu_targetpracticedesc", "Can you shatter all the<br>targets with only<br>10 shots?");
		hashTable_French.Add("menu_targetpracticedesc", "Peux-tu fracasser toutes<br>les cibles en 10 coups ?");
		hashTable_Spanish.Add("menu_targetpracticedesc", "¿Puedes destruir todos los<br>objetivos con solo<br>10 disparos?");
		hashTable_Italian.Add("menu_targetpracticedesc", "Puoi distruggere tutti i<br>bersagli con tutti i<br>10 tiri?");
		hashTable_German.Add("menu_targetpracticedesc", "Kannst du alle Ziele mit<br>10 Schüssen treffen?");
		
		hashTable_English.Add("menu_obstaclecoursedesc", "Survive and reach the end<br>of this randomly generated<br>course.");
		hashTable_French.Add("menu_obstaclecoursedesc", "Essaye de survivre et<br>d'atteindre la fin de ce<br>parcours généré au hasard.");
		hashTable_Spanish.Add("menu_obstaclecoursedesc", "Sobrevive y llega a la<br>meta de esta pista generada<br>aleatoriamente.");
		hashTable_Italian.Add("menu_obstaclecoursedesc", "Sopravvivi e arriva alla<br>fine di questo percorso <br>generato a caso.");
		hashTable_German.Add("menu_obstaclecoursedesc", "Überlebe und erreiche das<br>Ende dieses zufällig<br>generierten Kurses.");
		
		hashTable_English.Add("menu_shootoutdesc", "Use your puck handling<br>skills to blast shots past<br>the goalie.");
		hashTable_French.Add("menu_shootoutdesc", "Utilise tes compétences de<br>manipulation de la rondelle<br>pour envoyer des coups<br>derrière le gardien de but.");
		hashTable_Spanish.Add("menu_shootoutdesc", "Usa tus habilidades para<br>manejar el disco y así<br>disparar tiros al<br>fondo de la portería.");
		hashTable_Italian.Add("menu_shootoutdesc", "Utilizza le tue abilità con il<br>puck per sparare i tiri<br>oltre il portiere");
		hashTable_German.Add("menu_shootoutdesc", "Setze deine Fähigkeiten mit<br>dem Puck ein, um Schüsse<br>am Torwart vorbei<br>zu bekommen.");
		
		hashTable_English.Add("menu_goaliepracticedesc", "Strap on your goaile pads<br>and try to block as<br>many shots as you can.");
		hashTable_French.Add("menu_goaliepracticedesc", "Enfile tes jambières et tente<br>de bloquer autant de<br>coups que tu peux.");
		hashTable_Spanish.Add("menu_goaliepracticedesc", "Colócate tus guantes de<br>guardameta e intenta bloquear<br>todos los disparos que puedas.");
		hashTable_Italian.Add("menu_goaliepracticedesc", "Indossa le imbottiture da<br>portiere e prova a blocare<br>più tiri che puoi.");
		hashTable_German.Add("menu_goaliepracticedesc", "Schmeiß dich in deine<br>Torwartausrüstung<br>und blocke so viele<br>Schüsse, wie du kannst.");
		




		// Labels for challenge results; menu_goal and menu_goals are separate keys for singular
		// and plural, though in Italian both give "Gol".
		hashTable_English.Add("menu_bestscore", "Best Score");
		hashTable_French.Add("menu_bestscore", "Meilleur Score");
		hashTable_Spanish.Add("menu_bestscore", "Mejor Puntaje");
		hashTable_Italian.Add("menu_bestscore", "Miglior punteggio");
		hashTable_German.Add("menu_bestscore", "Beste Punktzahl");
		
		hashTable_English.Add("menu_targets", "Targets");
		hashTable_French.Add("menu_targets", "Cibles");
		hashTable_Spanish.Add("menu_targets", "Blancos");
		hashTable_Italian.Add("menu_targets", "Bersagli");
		hashTable_German.Add("menu_targets", "Ziele");
		
		hashTable_English.Add("menu_goal", "Goal");
		hashTable_French.Add("menu_goal", "But");
		hashTable_Spanish.Add("menu_goal", "Gol");
		hashTable_Italian.Add("menu_goal", "Gol");
		hashTable_German.Add("menu_goal", "Tor");
		
		hashTable_English.Add("menu_goals", "Goals");
		hashTable_French.Add("menu_goals", "Buts");
		hashTable_Spanish.Add("menu_goals", "Goles");
		hashTable_Italian.Add("menu_goals", "Gol");
		hashTable_German.Add("menu_goals", "Tore");
		
		hashTable_English.Add("menu_objective", "Objective");
		hashTable_French.Add("menu_objective", "Objectif");
		hashTable_Spanish.Add("menu_objective", "Objetivo");
		hashTable_Italian.Add("menu_objective", "Obiettivo");
		hashTable_German.Add("menu_objective", "Ziel");
		
		hashTable_English.Add("menu_goldmedalreward", "Gold Medal Reward");
		hashTable_French.Add("menu_goldmedalreward", "Récompense Médaille d'Or");
		hashTable_Spanish.Add("menu_goldmedalreward", "Medalla de Oro de Recompensa");
		hashTable_Italian.Add("menu_goldmedalreward", "Medaglia d'oro");
		hashTable_German.Add("menu_goldmedalreward", "Goldmedaille");
		
		// The <c> token stays in every language but sits in a different place in the sentence,
		// e.g. English "Unlock the <c> color" versus German "Schalte die Farbe <c> frei", so code
		// that fills it must locate the token rather than assume an offset.
		hashTable_English.Add("menu_unlock", "Unlock the <c> color");
		hashTable_French.Add("menu_unlock", "Débloque la couleur <c>");
		hashTable_Spanish.Add("menu_unlock", "Desbloquea el color <c>");
		hashTable_Italian.Add("menu_unlock", "Sblocca il colore <c>");
		hashTable_German.Add("menu_unlock", "Schalte die Farbe <c> frei");
		
		// inGame_unlock is a separate key from menu_unlock; only the English values differ, while
		// the other four languages store the same text under both.
		hashTable_English.Add("inGame_unlock", "Unlocked the <c> color");
		hashTable_French.Add("inGame_unlock", "Débloque la couleur <c>");
		hashTable_Spanish.Add("inGame_unlock", "Desbloquea el color <c>");
		hashTable_Italian.Add("inGame_unlock", "Sblocca il colore <c>");
		hashTable_German.Add("inGame_unlock", "Schalte die Farbe <c> frei");
		
		hashTable_English.Add("inGame_pucksremaining", "Pucks Remaining");
		hashTable_French.Add("inGame_pucksremaining", "Rondelles restantes");
		hashTable_Spanish.Add("inGame_pucksremaining", "Discos Restantes");
		hashTable_Italian.Add("inGame_pucksremaining", "Puck rimanenti");
		hashTable_German.Add("inGame_pucksremaining", "Verbleibende Pucks");
		
		hashTable_English.Add("inGame_finish", "Finish!");
		hashTable_French.Add("inGame_finish", "Fini !");
		hashTable_Spanish.Add("inGame_finish", "¡La Meta!");
		hashTable_Italian.Add("inGame_finish", "Finito!");
		hashTable_German.Add("inGame_finish", "Ziel!");
		
		hashTable_English.Add("inGame_challengecomplete", "Challenge Complete");
		hashTable_French.Add("inGame_challengecomplete", "Challenge Complété");
		hashTable_Spanish.Add("inGame_challengecomplete", "Desafío Completado");
		hashTable_Italian.Add("inGame_challengecomplete", "Sfida completata");
		hashTable_German.Add("inGame_challengecomplete", "Challenge abgeschlossen");
		
		hashTable_English.Add("inGame_rewards", "Rewards");
		hashTable_French.Add("inGame_rewards", "Récompenses");
		hashTable_Spanish.Add("inGame_rewards", "Recompensas");
		hashTable_Italian.Add("inGame_rewards", "Premi");
		hashTable_German.Add("inGame_rewards", "Belohnungen");
		
		hashTable_English.Add("inGame_new", "New!");
		hashTable_French.Add("inGame_new", "Nouveau !");
		hashTable_Spanish.Add("inGame_new", "¡Nuevo!");
		hashTable_Italian.Add("inGame_new", "Nuovo!");
		hashTable_German.Add("inGame_new", "Neu!");
		
		hashTable_English.Add("inGame_bonus", "Bonus!");
		hashTable_French.Add("inGame_bonus", "Bonus !");
		hashTable_Spanish.Add("inGame_bonus", "¡Bonus!");
		hashTable_Italian.Add("inGame_bonus", "Bonus!");
		hashTable_German.Add("inGame_bonus", "Bonus!");
		
		// This value mixes both markers, a <br> on each side of <c>, so the filled-in name ends up
		// on its own line.
		hashTable_English.Add("inGame_earnmedal", "Earn a medal in<br><c><br>to unlock this challenge.");
		hashTable_French.Add("inGame_earnmedal", "Gagne une médaille en<br><c><br>pour débloquer ce challenge.");
		hashTable_Spanish.Add("inGame_earnmedal", "Ganar una medalla en<br><c><br>para desbloquear este desafío.");
		hashTable_Italian.Add("inGame_earnmedal", "Ottieni una medaglia in<br><c><br>per sbloccare questa sfida.");
		hashTable_German.Add("inGame_earnmedal", "Verdiene eine Medaille in<br><c><br>um diese Challenge freizuschalten.");
		





		// Color and localization menu labels.
		hashTable_English.Add("menu_teamcolor", "Change team color");
		hashTable_French.Add("menu_teamcolor", "Changer la couleur de l'équipe");
		hashTable_Spanish.Add("menu_teamcolor", "Cambiar el color del equipo");
		hashTable_Italian.Add("menu_teamcolor", "Cambia il colore della squadra");
		hashTable_German.Add("menu_teamcolor", "Teamfarbe ändern");
		
		hashTable_English.Add("menu_localization", "Localization");
		hashTable_French.Add("menu_localization", "Localisation");
		hashTable_Spanish.Add("menu_localization", "Ubicación");
		hashTable_Italian.Add("menu_localization", "Posizione");
		hashTable_German.Add("menu_localization", "Lokalisation");
		




		// inGame_deaths holds the same English text as end_deaths but without a colon and under
		// its own key; each key's value is independent, so editing one leaves the other unchanged.
		hashTable_English.Add("inGame_deaths", "Deaths");
		hashTable_French.Add("inGame_deaths", "Morts");
		hashTable_Spanish.Add("inGame_deaths", "Muertes");
		hashTable_Italian.Add("inGame_deaths", "Morti");
		hashTable_German.Add("inGame_deaths", "Tode");
		
		hashTable_English.Add("inGame_disrespect", "Disrespect!");
		hashTable_French.Add("inGame_disrespect", "Irrespect !");
		hashTable_Spanish.Add("inGame_disrespect", "¡Falta de respeto!");
		hashTable_Italian.Add("inGame_disrespect", "Nessun rispetto!");
		hashTable_German.Add("inGame_disrespect", "Respektlosigkeit!");
		




		// menu_joingame stores the same text as PS_joinGame in every language, but the keys differ
		// in prefix and case, so both Adds succeed and both keys work.
		hashTable_English.Add("menu_joingame", "Join Game");
		hashTable_French.Add("menu_joingame", "Joindre");
		hashTable_Spanish.Add("menu_joingame", "Unirse");
		hashTable_Italian.Add("menu_joingame", "Entrare");
		hashTable_German.Add("menu_joingame", "Beitreten");
		
		hashTable_English.Add("menu_selectaccount", "Select Account");
		hashTable_French.Add("menu_selectaccount", "Sélectionner");
		hashTable_Spanish.Add("menu_selectaccount", "Elegir Cuenta");
		hashTable_Italian.Add("menu_selectaccount", "Seleziona");
		hashTable_German.Add("menu_selectaccount", "Wählen");
		
		// Error messages, each split over lines with <br>; these are keyed by number only, so the
		// key says nothing about which condition it belongs to.
		hashTable_English.Add("menu_error1", "The name must<br>contain letters!");
		hashTable_French.Add("menu_error1", "Le nom doit contenir<br>des lettres !");
		hashTable_Spanish.Add("menu_error1", "¡El nombre debe<br>incluir letras!");
		hashTable_Italian.Add("menu_error1", "Il nome deve avere<br>delle lettere!");
		hashTable_German.Add("menu_error1", "Der Name muss<br>Buchstaben enthalten!");
		
		hashTable_English.Add("menu_error2", "That name is<br>already in use!");
		hashTable_French.Add("menu_error2", "Le nom est<br>déjà pris !");
		hashTable_Spanish.Add("menu_error2", "¡Ese nombre ya<br>ha sido usado!");
		hashTable_Italian.Add("menu_error2", "Quel nome è<br>già utilizzato!");
		hashTable_German.Add("menu_error2", "Dieser Name wird<br>bereits verwendet!");
		
		hashTable_English.Add("menu_error3", "Account already<br>signed in!");
		hashTable_French.Add("menu_error3", "Le compte est déjà<br>identifié !");
		hashTable_Spanish.Add("menu_error3", "¡Esa cuenta ya ha<br>sido registrada!");
		hashTable_Italian.Add("menu_error3", "L'accesso all'account<br>è già stato effettuato!");
		hashTable_German.Add("menu_error3", "Account bereits<br>angemeldet!");
		




		// Team names; hashTable_Italian["menu_selectred"] yields "Squadra rossa".
		hashTable_English.Add("menu_selectblack", "Black Team");
		hashTable_French.Add("menu_selectblack", "Équipe Noire");
		hashTable_Spanish.Add("menu_selectblack", "Equipo Negro");
		hashTable_Italian.Add("menu_selectblack", "Squadra nera");
		hashTable_German.Add("menu_selectblack", "Schwarzes Team");
		
		hashTable_English.Add("menu_selectpurple", "Purple Team");
		hashTable_French.Add("menu_selectpurple", "Équipe Violette");
		hashTable_Spanish.Add("menu_selectpurple", "Equipo Púrpura");
		hashTable_Italian.Add("menu_selectpurple", "Squadra viola");
		hashTable_German.Add("menu_selectpurple", "Lila Team");
		
		hashTable_English.Add("menu_selectbrown", "Brown Team");
		hashTable_French.Add("menu_selectbrown", "Équipe Marron");
		hashTable_Spanish.Add("menu_selectbrown", "Equipo Marrón");
		hashTable_Italian.Add("menu_selectbrown", "Squadra marrone");
		hashTable_German.Add("menu_selectbrown", "Braunes Team");
		
		hashTable_English.Add("menu_selectred", "Red Team");
		hashTable_French.Add("menu_selectred", "Équipe Rouge");
		hashTable_Spanish.Add("menu_selectred", "Equipo Rojo");
		hashTable_Italian.Add("menu_selectred", "Squadra rossa");
		hashTable_German.Add("menu_selectred", "Rotes Team");
		
		hashTable_English.Add("menu_selectorange", "Orange Team");
		hashTable_French.Add("menu_selectorange", "Équipe Orange");
		hashTable_Spanish.Add("menu_selectorange", "Equipo Naranja");
		hashTable_Italian.Add("menu_selectorange", "Squadra arancione");
		hashTable_German.Add("menu_selectorange", "Oranges Team");
		
		hashTable_English.Add("menu_selectgreen", "Green Team");
		hashTable_French.Add("menu_selectgreen", "Équipe Verte");
		hashTable_Spanish.Add("menu_selectgreen", "Equipo Verde");
		hashTable_Italian.Add("menu_selectgreen", "Squadra verde");
		hashTable_German.Add("menu_selectgreen", "Grünes Team");
		
		hashTable_English.Add("menu_selectpink", "Pink Team");
		hashTable_French.Add("menu_selectpink", "Équipe Rose");
		hashTable_Spanish.Add("menu_selectpink", "Equipo Rosa");
		hashTable_Italian.Add("menu_selectpink", "Squadra rosa");
		hashTable_German.Add("menu_selectpink", "Rosa Team");
		
		hashTable_English.Add("menu_selectblue", "Blue Team");
		hashTable_French.Add("menu_selectblue", "Équipe Bleue");
		hashTable_Spanish.Add("menu_selectblue", "Equipo Azul");
		hashTable_Italian.Add("menu_selectblue", "Squadra blu");
		hashTable_German.Add("menu_selectblue", "Blaues Team");
		




		// Difficulty labels; menu_medium and quality_medium are separate keys whose Spanish values
		// differ ("Medio" versus "Mediana"), so a caller must use the key for its own screen.
		hashTable_English.Add("menu_matchoptions", "Match Options");
		hashTable_French.Add("menu_matchoptions", "Options du Match");
		hashTable_Spanish.Add("menu_matchoptions", "Opciones del partido");
		hashTable_Italian.Add("menu_matchoptions", "Opzioni della partita");
		hashTable_German.Add("menu_matchoptions", "Match-Optionen");
		
		hashTable_English.Add("menu_none", "None");
		hashTable_French.Add("menu_none", "Aucun");
		hashTable_Spanish.Add("menu_none", "Ninguno");
		hashTable_Italian.Add("menu_none", "Nessuna");
		hashTable_German.Add("menu_none", "Keine");
		
		hashTable_English.Add("menu_easy", "Easy");
		hashTable_French.Add("menu_easy", "Facile");
		hashTable_Spanish.Add("menu_easy", "Fácil");
		hashTable_Italian.Add("menu_easy", "Facile");
		hashTable_German.Add("menu_easy", "Einfach");
		
		hashTable_English.Add("menu_medium", "Medium");
		hashTable_French.Add("menu_medium", "Moyen");
		hashTable_Spanish.Add("menu_medium", "Medio");
		hashTable_Italian.Add("menu_medium", "Media");
		hashTable_German.Add("menu_medium", "Mittel");
		
		hashTable_English.Add("menu_hard", "Hard");
		hashTable_French.Add("menu_hard", "Difficile");
		hashTable_Spanish.Add("menu_hard", "Difícil");
		hashTable_Italian.Add("menu_hard", "Difficile");
		hashTable_German.Add("menu_hard", "Schwer");
		
		// Each value keeps the "A.I." prefix at the start; only the Italian one ends with a colon.
		hashTable_English.Add("menu_aidifficulty", "A.I. Difficulty");
		hashTable_French.Add("menu_aidifficulty", "A.I. Difficulté");
		hashTable_Spanish.Add("menu_aidifficulty", "A.I. Dificultad");
		hashTable_Italian.Add("menu_aidifficulty", "A.I. Difficoltà:");
		hashTable_German.Add("menu_aidifficulty", "A.I. Schwierigkeit");
		




		// A single label with no trailing dots or markers.
		hashTable_English.Add("menu_loading", "Loading");
		hashTable_French.Add("menu_loading", "Chargement");
		hashTable_Spanish.Add("menu_loading", "Cargando");
		hashTable_Italian.Add("menu_loading", "Sta caricando");
		hashTable_German.Add("menu_loading", "Laden");







		// Each description key here is the matching level key with "desc" appended, e.g.
		// lvl_boring and lvl_boringdesc, and each value is one line with no <br>.
		hashTable_English.Add("lvl_randomdesc", "Pick a card any card.");
		hashTable_French.Add("lvl_randomdesc", "Choisis n'importe quelle carte.");
		hashTable_Spanish.Add("lvl_randomdesc", "Seleccione cualquier carta.");
		hashTable_Italian.Add("lvl_randomdesc", "Scegli una carta qualsiasi.");
		hashTable_German.Add("lvl_randomdesc", "Wähle eine beliebige Karte.");
		
		hashTable_English.Add("lvl_boringdesc", "Names can be deceiving.");
		hashTable_French.Add("lvl_boringdesc", "Les noms peuvent être décevants.");
		hashTable_Spanish.Add("lvl_boringdesc", "Los nombres pueden ser engañosos.");
		hashTable_Italian.Add("lvl_boringdesc", "I nomi possono ingannare.");
		hashTable_German.Add("lvl_boringdesc", "Namen können täuschen.");
		
		hashTable_English.Add("lvl_turnArounddesc", "Every now and then I get a little bit lonely.");
		hashTable_French.Add("lvl_turnArounddesc", "Tu sais que quelques fois je me sens seule et perdue.");
		hashTable_Spanish.Add("lvl_turnArounddesc", "De vez en cuando me siento un poco solitara.");
		hashTable_Italian.Add("lvl_turnArounddesc", "Tutte le volte divento un po' più sola.");
		hashTable_German.Add("lvl_turnArounddesc", "Hin und wieder füle ich mich ein wenig einsam.");
		
		hashTable_English.Add("lvl_backToBackdesc", "The ultimate face-off.");
		hashTable_French.Add("lvl_backToBackdesc", "Le face-à-face ultime .");
		hashTable_Spanish.Add("lvl_backToBackdesc", "El enfrentamiento decisivo.");
		hashTable_Italian.Add("lvl_backToBackdesc", "Lo scontro finale.");
		hashTable_German.Add("lvl_backToBackdesc", "Die ultimative Konfrontation");
		
		hashTable_English.Add("lvl_butchLightbearddesc", "To forever and keep going!");
		hashTable_French.Add("lvl_butchLightbearddesc", "Vers l'éternité et au-delà !");
		hashTable_Spanish.Add("lvl_butchLightbearddesc", "¡Hasta siempre y sigue así!");
		hashTable_Italian.Add("lvl_butchLightbearddesc", "Per sempre e senza sosta!");
		hashTable_German.Add("lvl_butchLightbearddesc", "Bis zur Unendlichkeit und noch viel weiter!");
		
		hashTable_English.Add("lvl_ricardodesc", "Honey! I'm home!");
		hashTable_French.Add("lvl_ricardodesc", "Chérie ! Je suis rentré !");
		hashTable_Spanish.Add("lvl_ricardodesc", "¡Cariño! ¡Llegué!");
		hashTable_Italian.Add("lvl_ricardodesc", "Tesoro! Sono a casa!");
		hashTable_German.Add("lvl_ricardodesc", "Schatz! Ich bin zu Hause!");
		
		hashTable_English.Add("lvl_superFootydesc", "It's like Boring, without the boring.");
		hashTable_French.Add("lvl_superFootydesc", "C'est comme l'Ennui, sans l'ennui.");
		hashTable_Spanish.Add("lvl_superFootydesc", "Es como lo aburrido, sin lo aburrido.");
		hashTable_Italian.Add("lvl_superFootydesc", "È come Noioso, senza la noia.");
		hashTable_German.Add("lvl_superFootydesc", "Wie Boring, aber nicht langweilig.");
		
		// The digit 4 in these values is written literally in each language.
		hashTable_English.Add("lvl_theTriangledesc", "For when 4 corners is just too many.");
		hashTable_French.Add("lvl_theTriangledesc", "Lorsque 4 coins sont vraiment trop.");
		hashTable_Spanish.Add("lvl_theTriangledesc", "Para cuando 4 esquinas ya son demasiado.");
		hashTable_Italian.Add("lvl_theTriangledesc", "Per quando 4 angoli sono proprio troppi.");
		hashTable_German.Add("lvl_theTriangledesc", "Wenn 4 Ecken einfach zu viel sind.");
		
		hashTable_English.Add("lvl_cellBlockHdesc", "Welcome to the big house.");
		hashTable_French.Add("lvl_cellBlockHdesc", "Bienvenue dans la grande maison.");
		hashTable_Spanish.Add("lvl_cellBlockHdesc", "Bienvenido a la gran casa.");
		hashTable_Italian.Add("lvl_cellBlockHdesc", "Benvenuti nella grande casa.");
		hashTable_German.Add("lvl_cellBlockHdesc", "Willkommen im großen Haus.");
		
		hashTable_English.Add("lvl_elephantdesc", "X marks the spot.");
		hashTable_French.Add("lvl_elephantdesc", "X marque le repère.");
		hashTable_Spanish.Add("lvl_elephantdesc", "La X señala el lugar.");
		hashTable_Italian.Add("lvl_elephantdesc", "La X segna il punto.");
		hashTable_German.Add("lvl_elephantdesc", "Das Kreuz markiert die Stelle.");
		
		hashTable_English.Add("lvl_spectacleRockdesc", "Let's get ready to rock.");
		hashTable_French.Add("lvl_spectacleRockdesc", "Préparons-nous à tout déchirer.");
		hashTable_Spanish.Add("lvl_spectacleRockdesc", "Prepárense para rockear.");
		hashTable_Italian.Add("lvl_spectacleRockdesc", "Pronti a cominciare.");
		hashTable_German.Add("lvl_spectacleRockdesc", "Lass und rocken.");
		
		hashTable_English.Add("lvl_spookydesc", "Some say this level is haunted.");
		hashTable_French.Add("lvl_spookydesc", "Certains disent que ce niveau est hanté.");
		hashTable_Spanish.Add("lvl_spookydesc", "Algunos dicen que este nivel está embrujado.");
		hashTable_Italian.Add("lvl_spookydesc", "Dicono che questo livello sia stregato.");
		hashTable_German.Add("lvl_spookydesc", "Manche behaupten, in diesem Level spuke es.");
		
		hashTable_English.Add("lvl_concentricdesc", "Circles within circles; don't get dizzy.");
		hashTable_French.Add("lvl_concentricdesc", "Des cercles à l'intérieur de cercles.");
		hashTable_Spanish.Add("lvl_concentricdesc", "Círculos dentro de círculos; no te marees.");
		hashTable_Italian.Add("lvl_concentricdesc", "Cerchi su cerchi; attento alle vertigini.");
		hashTable_German.Add("lvl_concentricdesc", "Kreise in Kreisen, werde nicht schwindelig.");
		
		hashTable_English.Add("lvl_islandsdesc", "Not your typical vacation getaway.");
		hashTable_French.Add("lvl_islandsdesc", "Ce n'est pas votre destination de vacances ordinaire.");
		hashTable_Spanish.Add("lvl_islandsdesc", "No es tu típica escapada de vacaciones.");
		hashTable_Italian.Add("lvl_islandsdesc", "Non è il tipico posto per le vacanze.");
		hashTable_German.Add("lvl_islandsdesc", "Kein typischer Ferienort.");
		
		hashTable_English.Add("lvl_castlesdesc", "Storm the castle, become a champion.");
		hashTable_French.Add("lvl_castlesdesc", "Détruis le château, deviens un champion.");
		hashTable_Spanish.Add("lvl_castlesdesc", "Asalta el castillo, conviértete en un campeón.");
		hashTable_Italian.Add("lvl_castlesdesc", "Assalta il castello, diventa un campione.");
		hashTable_German.Add("lvl_castlesdesc", "Stürme das Schloss, werde zum Champion.");
		
		hashTable_English.Add("lvl_minefielddesc", "How many spikes is too many spikes?");
		hashTable_French.Add("lvl_minefielddesc", "Combien de pics sont trop de pics ?");
		hashTable_Spanish.Add("lvl_minefielddesc", "¿Cuántas clavos son demasiados clavos?");
		hashTable_Italian.Add("lvl_minefielddesc", "Quanti tacchetti sono troppi?");
		hashTable_German.Add("lvl_minefielddesc", "Wie viele Stacheln sind zu viele?");
		
		hashTable_English.Add("lvl_padlockdesc", "Secure your victory");
		hashTable_French.Add("lvl_padlockdesc", "Sécurise ta victoire");
		hashTable_Spanish.Add("lvl_padlockdesc", "Asegura tu victoria");
		hashTable_Italian.Add("lvl_padlockdesc", "Assicurati la vittoria");
		hashTable_German.Add("lvl_padlockdesc", "Sichere deinen Sieg");
		
		hashTable_English.Add("lvl_skygriddesc", "Don't look down.");
		hashTable_French.Add("lvl_skygriddesc", "Ne regarde pas vers le bas.");
		hashTable_Spanish.Add("lvl_skygriddesc", "No mires hacia abajo.");
		hashTable_Italian.Add("lvl_skygriddesc", "Non guardare in basso.");
		hashTable_German.Add("lvl_skygriddesc", "Sieh nicht nach unten.");
		
		hashTable_English.Add("lvl_redValleydesc", "It might get a little bloody.");
		hashTable_French.Add("lvl_redValleydesc", "Ça pourrait devenir un peu sanglant.");
		hashTable_Spanish.Add("lvl_redValleydesc", "Puede ponerse un poco sangriento.");
		hashTable_Italian.Add("lvl_redValleydesc", "Potrebbe diventare un po' sanguinoso.");
		hashTable_German.Add("lvl_redValleydesc", "Es könnte etwas blutig werden.");
		
		hashTable_English.Add("lvl_pinwheelsdesc", "Do you like revolving doors?");
		hashTable_French.Add("lvl_pinwheelsdesc", "Est-ce que tu aimes les portes tournantes ?");
		hashTable_Spanish.Add("lvl_pinwheelsdesc", "¿Te gustan las puertas giratorias?");
		hashTable_Italian.Add("lvl_pinwheelsdesc", "Ti piacciono le porte girevoli?");
		hashTable_German.Add("lvl_pinwheelsdesc", "Magst du Drehtüren?");
		
		// Descriptions are free text per language and not word-for-word copies; the Italian value
		// here is much shorter than the English one, so display space should fit the longest
		// language.
		hashTable_English.Add("lvl_roulettedesc", "Around and around and around we go.");
		hashTable_French.Add("lvl_roulettedesc", "On tourne, on tourne et on tourne.");
		hashTable_Spanish.Add("lvl_roulettedesc", "Dando vueltas y vueltas y vueltas nos vamos.");
		hashTable_Italian.Add("lvl_roulettedesc", "Giro giro tondo.");
		hashTable_German.Add("lvl_roulettedesc", "Immer wieder rundherum.");
		
		hashTable_English.Add("lvl_sadistdesc", "Gotta go fast.");
		hashTable_French.Add("lvl_sadistdesc", "On doit aller vite.");
		hashTable_Spanish.Add("lvl_sadistdesc", "Hay que irse rápido.");
		hashTable_Italian.Add("lvl_sadistdesc", "Bisogna andare veloci.");
		hashTable_German.Add("lvl_sadistdesc", "Du musst schnell sein.");
		
		hashTable_English.Add("lvl_plankdesc", "Falling off has never been more fun.");
		hashTable_French.Add("lvl_plankdesc", "Tomber n'a jamais été aussi amusant.");
		hashTable_Spanish.Add("lvl_plankdesc", "Caerse nunca ha sido más divertido.");
		hashTable_Italian.Add("lvl_plankdesc", "Cadere non è mai stato così divertente.");
		hashTable_German.Add("lvl_plankdesc", "Herunterzufallen hat nie mehr Spaß gemacht.");
		
		// lvl_barbell and its description are added after the other descriptions instead of with
		// the level names; the order of Add calls has no effect on lookups.
		hashTable_English.Add("lvl_barbell", "Barbell");
		hashTable_French.Add("lvl_barbell", "Haltère");
		hashTable_Spanish.Add("lvl_barbell", "Mancuerna");
		hashTable_Italian.Add("lvl_barbell", "Manubrio");
		hashTable_German.Add("lvl_barbell", "Hantel");

		hashTable_English.Add("lvl_barbelldesc", "Get your gains on.");
		hashTable_French.Add("lvl_barbelldesc", "Obtiens tes gains.");
		hashTable_Spanish.Add("lvl_barbelldesc", "Aumenta tu musculatura.");
		hashTable_Italian.Add("lvl_barbelldesc", "Fatti i muscoli.");
		hashTable_German.Add("lvl_barbelldesc", "Holen Sie sich Ihre Gewinne auf.");


		// Challenge result and account setup labels.
		hashTable_English.Add("menu_challengefailed", "Challenge Failed");
		hashTable_French.Add("menu_challengefailed", "Défi Échec");
		hashTable_Spanish.Add("menu_challengefailed", "Desafío Falló");
		hashTable_Italian.Add("menu_challengefailed", "Sfida Fallita");
		hashTable_German.Add("menu_challengefailed", "Challenge Fehlgeschlagen");

		hashTable_English.Add("menu_details", "Details");
		hashTable_French.Add("menu_details", "Détails");
		hashTable_Spanish.Add("menu_details", "Detalles");
		hashTable_Italian.Add("menu_details", "Dettagli");
		hashTable_German.Add("menu_details", "Einzelheiten");
		
		hashTable_English.Add("menu_entername", "Enter Name");
		hashTable_French.Add("menu_entername", "Entrez Nom");
		hashTable_Spanish.Add("menu_entername", "Ingrese Nombre");
		hashTable_Italian.Add("menu_entername", "Inserire Nome");
		hashTable_German.Add("menu_entername", "Name Eingaben");
		
		// Only the English value holds two words; the other four hold a single word that also
		// matches their profile_symbol value.
		hashTable_English.Add("menu_picksymbol", "Pick Symbol");
		hashTable_French.Add("menu_picksymbol", "Symbole");
		hashTable_Spanish.Add("menu_picksymbol", "Símbolo");
		hashTable_Italian.Add("menu_picksymbol", "Simbolo");
		hashTable_German.Add("menu_picksymbol", "Symbol");











		// Adds a blank key with a blank value to each table, so a lookup with "" yields "" instead
		// of null in all five tables; a second Add with the blank key anywhere in Start would
		// throw like any other repeat.
		hashTable_English.Add("", "");
		hashTable_French.Add("", "");
			// The blank entry goes into all five tables, keeping their key sets aligned.
			hashTable_Spanish.Add("", "");
			hashTable_Italian.Add("", "");
			hashTable_German.Add("", "");






		// Placed after every Add so that, when Initialize runs, all five tables are complete;
		// MenuGlobals.menuManager and its localizationManager must already be set when this Start
		// runs, or this line throws NullReferenceException and Initialize is never called.
		MenuGlobals.menuManager.localizationManager.Initialize();
	}
}
