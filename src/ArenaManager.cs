/*
 * Lets a menu step through arenas in a loop, wrapping at both ends. Each change shows that arena's
 * screenshot and stores its name in the static arenaName.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArenaManager : MonoBehaviour {
	
	public static string arenaName;
	public static bool noSpikes;
	
	/// <summary>
	/// arenaNames and arenaScreenshots are read with the same index, so both lists need the same
	/// length and order.
	/// </summary>
	public List<string> arenaNames;
	public List<Texture2D> arenaScreenshots;
	public GameObject screenshotViewer;
	
	public int currentArena;
	public TextMesh arenaNameText;
	
	private void Start() {
		RefreshScreenshot();
		ConfirmArena();
	}
	
	public void NextArena() {
		currentArena++;
		if(currentArena >= arenaNames.Count) {
			currentArena = 0;
		}
		RefreshScreenshot();
		ConfirmArena();
	}
	
	public void PreviousArena() {
		currentArena--;
		if(currentArena < 0) {
			currentArena = arenaNames.Count - 1;
		}
		RefreshScreenshot();
		ConfirmArena();
	}
	
	public void ConfirmArena() {
		arenaName = arenaNames[currentArena];
	}
	
	public void RefreshScreenshot() {
		screenshotViewer.renderer.material.mainTexture = arenaScreenshots[currentArena];
	}
	
	private void Update() {
		print("HI");
	}
}
