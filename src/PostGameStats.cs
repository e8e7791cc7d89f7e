/*
 * Builds the post-game table. Start works out the winning team from the first player record and
 * lists the winners' label and rows first, then, after a gap, the losers' label and rows. It also
 * sets the titles, backgrounds and scroll limit. Rows come from statsRowPrefab, each given one
 * PlayerData entry, and rowNum is the running row index that positions rows and labels.
 */
using UnityEngine;

public class PostGameStats : MonoBehaviour 
{
	public GameObject statsRowPrefab;
	
	public Camera cam;
	
	public Color blueTeamBGColor;
	public Color redTeamBGColor;
	public GameObject blueTeamName;
	public GameObject redTeamName;
	
	public EndGameStatsScroller endGameStatsScroller;
	
	public TextMesh titleText;
	
	public GameObject[] backgroundObjects;
	
	public Texture2D redTeamBackgroundTexture;
	public Texture2D blueTeamBackgroundTexture;
	
	/// <summary>
	/// Shared by the Add methods and Start; row n sits at y = 0.75 - 0.5n, so rows 0, 1 and 2 land
	/// at 0.75, 0.25 and -0.25.
	/// </summary>
	private int rowNum;
	
	private void AddTeam0()
	{
		for(int i = 0; i < PlayerSelectionManager_V2.players.Count; i++)
		{
			if(PlayerSelectionManager_V2.players[i].team == 0)
			{
				GameObject statsRow = Instantiate(statsRowPrefab, new Vector3(0f, rowNum * -0.5f + 0.75f, 0f), Quaternion.identity) as GameObject;
				statsRow.GetComponent <StatsRow>().playerData = PlayerSelectionManager_V2.players[i];
				
				// Assigning transform.parent keeps the world position set at Instantiate.
				statsRow.transform.parent = transform;							
				
				rowNum += 1;
			}
		}
	}
	
	private void AddTeam1()
	{
		for(int i = 0; i < PlayerSelectionManager_V2.players.Count; i++)
		{
			if(PlayerSelectionManager_V2.players[i].team == 1)
			{
				GameObject statsRow = Instantiate(statsRowPrefab, new Vector3(0f, rowNum * -0.5f + 0.75f, 0f), Quaternion.identity) as GameObject;
				statsRow.GetComponent <StatsRow>().playerData = PlayerSelectionManager_V2.players[i];
			
				statsRow.transform.parent = transform;
				
				rowNum += 1;
			}
		}
	}
	
	void Start()
	{
		bool team0Wins = false;
		
		// Reads only players[0], so the list must not be empty. Team 0 wins if that player is on
		// team 0 and won, or on team 1 and lost; e.g. team 1 with winner false gives true. Any
		// other team value leaves team0Wins false.
		if(PlayerSelectionManager_V2.players[0].team == 0)
		{
			if(PlayerSelectionManager_V2.players[0].winner)
			{
				team0Wins = true;
			}
		}
		else if(PlayerSelectionManager_V2.players[0].team == 1)
		{
			if(!PlayerSelectionManager_V2.players[0].winner)
			{
				team0Wins = true;
			}
		}
		
		rowNum = 0;
		
		//team blue wins
		if(team0Wins)
		{
			for(int i = 0; i < backgroundObjects.Length; i++)
			{
				// Team 0's background, label and title use team1Color, and team 1's use
				// team2Color.
				backgroundObjects[i].renderer.material.color = ColorManager.GetColor(ColorManager.team1Color);
			}		
			
			blueTeamName.transform.position = new Vector3(-6f, 1.20f, 0f);
			AddTeam0();
			
			// Skipping two rows leaves a blank gap before the losers' label. With 3 winners the
			// label lands at row 5 (y -1.75) and the losing rows start at row 6.
			rowNum += 2;
			
			redTeamName.transform.position = new Vector3(-6f, rowNum * -0.5f + 0.75f);
			
			rowNum += 1;
			
			string colorString = (string)LocalizationManager.gameTextHashTable["color_" + ColorManager.GetColorString(ColorManager.team1Color).ToLower()];
			
			titleText.text = colorString + " team wins!";
			
			AddTeam1();
		}
		//team red wins
		else
		{
			for(int i = 0; i < backgroundObjects.Length; i++)
			{
				backgroundObjects[i].renderer.material.color = Color.Lerp(ColorManager.GetColor(ColorManager.team2Color), Color.grey, 0.3f);		
				backgroundObjects[i].renderer.material.color = ColorManager.GetColor(ColorManager.team2Color);
			}		
			
			redTeamName.transform.position = new Vector3(-6f, 1.20f, 0f);
			
			AddTeam1();
			
			rowNum += 2;
			
			blueTeamName.transform.position = new Vector3(-6f, rowNum * -0.5f + 0.75f);
			
			rowNum += 1;
			
			string colorString = (string)LocalizationManager.gameTextHashTable["color_" + ColorManager.GetColorString(ColorManager.team2Color).ToLower()];
			
			titleText.text = colorString + " team wins!";
			
			AddTeam0();
		}	
		
		
		string color1 = (string)LocalizationManager.gameTextHashTable["color_" + ColorManager.GetColorString(ColorManager.team1Color).ToLower()];
		string color2 = (string)LocalizationManager.gameTextHashTable["color_" + ColorManager.GetColorString(ColorManager.team2Color).ToLower()];

		
		blueTeamName.GetComponent <TextMesh>().text = color1;
		redTeamName.GetComponent <TextMesh>().text = color2;

		
		// Eight rows fit without scrolling, and each extra row adds 0.5. Example: with 3 players
		// per team rowNum ends at 9, giving maxScroll 0.5.
		endGameStatsScroller.maxScroll = Mathf.Clamp((rowNum - 8) * 0.5f, 0f, Mathf.Infinity);		
	}
		
}
