/*
 * Gathers references that menu scripts share, such as managers, text meshes, colors and star
 * textures, in one component with no behavior of its own. MenuGlobals exposes it through a static
 * field.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {
    public Color lightGreyColor;
    public Color darkGreyColor;

    public AccountManager accountManager;
	public Account selectedAccount;
    public MenuControllerNavigation controllerNavigation;
	public MenuNavigator menuNavigator;
	public GUIColorChanger guiColorChanger;
	public LevelList levelList;
	public TextMesh taglineText;
	public TextMesh reccomendedPlayersText;
	public TextMesh difficultyText;
	public Texture2D filledStarTexture;
	public Texture2D emptyStarTexture;
	public LocalizationManager localizationManager;
	public PlayerSelectionManager_V2 playerSelectionManager_V2;
	public PlayerSelectionOptions_Manager playerSelectionOptions_Manager;
	public PlayerSelectionCameraOverlay playerSelectionCameraOverlay;
	
	public GameObject guiScaler;
}
