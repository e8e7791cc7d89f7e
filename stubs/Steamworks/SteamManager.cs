// Stand-in for the outside SteamManager script: Initialized is true while a SteamManager is awake in the scene, as when Steam is running.
using UnityEngine;

public class SteamManager : MonoBehaviour
{
	internal static SteamManager instance;

	public static bool Initialized
	{
		get { return instance != null; }
	}

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}
}
