/*
 * Runs the player selection screen: each frame it finds the first free box and shows "press start"
 * there. A press of A on pads 1–8, or Space on the keyboard, binds that controller to the free
 * box. ChooseMap writes the line-up into the static players list. Because that list is static,
 * ReSignInPlayers can rebuild the boxes and AI counts from it when the screen starts again.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSelectionManager_V2 : MonoBehaviour
{
	public PlayerBox_V2[] playerBoxes;
	
	/// <summary>
	/// Index of the first inactive box, or 8 when every box is active. Sign-in is only accepted
	/// below 8.
	/// </summary>
	public int currentPlayerBox;
	
	public GameObject playerBoxMover;
	
	void Start()
	{
		AccountManager.LoadAccounts();
		AccountManager.AlphabetizeAccounts();
		
		ReSignInPlayers();
	}
	
	void Update()
	{
		SetCurrentPlayerBox();
		
		if (currentPlayerBox < 8)
		{
			for (int i=1; i<9; i++)
			{
				if (Input.GetButtonDown("A_P"+i))
				{
					bool canSignInThisPlayer = true;
					
					// A controller already bound to an active box is not signed in again.
					for (int j=0; j<playerBoxes.Length; j++)
						if (playerBoxes[j].boxActive && playerBoxes[j].controllerNumber == i)
							canSignInThisPlayer = false;
					
					if (canSignInThisPlayer && currentPlayerBox < 8 && !MenuGlobals.menuManager.playerSelectionOptions_Manager.optionsOpened)
					SignInPlayer(i);
				}
			}
			
			if (Input.GetKeyDown(KeyCode.Space))
			{
				bool canSignInThisPlayer = true;
				
				for (int j=0; j<playerBoxes.Length; j++)
					if (playerBoxes[j].boxActive && playerBoxes[j].controllerNumber == 0)
						canSignInThisPlayer = false;
				
				if (canSignInThisPlayer && currentPlayerBox < 8 && !MenuGlobals.menuManager.playerSelectionOptions_Manager.optionsOpened)
					SignInPlayer(0);
			}
		}
		
		// The free box is switched to PRESSSTART only if it is not already there. Every other
		// inactive box is set to BLANK each frame, which reinitializes its sub-boxes each time.
		for (int i=0; i<playerBoxes.Length; i++)
		{
			if (i == currentPlayerBox)
			{
				//Change to "Press start"
				if (playerBoxes[i].currentState != PlayerBox_V2.PlayerBoxState.PRESSSTART)
					playerBoxes[currentPlayerBox].ChangeStateTo(PlayerBox_V2.PlayerBoxState.PRESSSTART);
			}
			else if (!playerBoxes[i].boxActive)
				playerBoxes[i].ChangeStateTo(PlayerBox_V2.PlayerBoxState.BLANK);
		}
	}
	
	public void SetCurrentPlayerBox()
	{
		//See if there are any open boxes, and if so, choose the first one
		bool foundCurrentBox = false;
		currentPlayerBox = 0;
		
		for (int i=0; i<playerBoxes.Length; i++)
		{
			if (playerBoxes[i].boxActive == false)
			{
				currentPlayerBox = i;
				foundCurrentBox = true;
				break;
			}
		}
		
		if (!foundCurrentBox) //If there are no open boxes
		{
			currentPlayerBox = 8;
		}
	}
	
	public void SignInPlayer(int controllerNumber)
	{
		// After binding, the next free box is searched again, so a second press in the same frame
		// lands in a new box.
		playerBoxes[currentPlayerBox].SignIn(controllerNumber);
		SetCurrentPlayerBox();
	}
	
	/// <summary>
	/// Choose Map (its SendMessageButton): hands the line-up on in players, the signed-in boxes in box
	/// order and then each team's AIs, and the controls to the map menus.
	/// </summary>
	public void ChooseMap()
	{
		players = new List<PlayerData>();
		for (int i=0; i<playerBoxes.Length; i++)
			if (playerBoxes[i].currentState == PlayerBox_V2.PlayerBoxState.SIGNEDIN)
				AddPlayer(new PlayerData(false, 0, playerBoxes[i].controllerNumber, playerBoxes[i].currentTeam), playerBoxes[i].playerAccount);
		
		PlayerSelectionOptions_Manager options = MenuGlobals.menuManager.playerSelectionOptions_Manager;
		for (int i=0; i<options.numTeam0AIScroller.currentValue; i++)
			AddPlayer(new PlayerData(true, options.team0AIDifficultyScroller.currentValue, -1, 0), new Account());
		for (int i=0; i<options.numTeam1AIScroller.currentValue; i++)
			AddPlayer(new PlayerData(true, options.team1AIDifficultyScroller.currentValue, -1, 1), new Account());
		
		MenuGlobals.menuManager.menuNavigator.navigationActive = true;
	}
	
	void AddPlayer(PlayerData player, Account account)
	{
		player.account = account;
		// Team 0 takes ColorManager.team1Color and any other team takes team2Color.
		player.teamColor = player.team == 0 ? ColorManager.team1Color : ColorManager.team2Color;
		players.Add(player);
	}
	
	/// <summary>
	/// Static, so the line-up outlives this component and is available to ReSignInPlayers on the
	/// next Start.
	/// </summary>
	public static System.Collections.Generic.List<PlayerData> players=null;//Class for ReSignInPlayers
	public void ReSignInPlayers()
	{
		if(players != null)
		for(int i=0; i<players.Count; i++)
		{
			// Human entry i goes to box i. ChooseMap lists humans before AIs, so human indices run
			// from 0 upward.
			if(!players[i].AI)
			{
				playerBoxes[i].SignIn(players[i].joystickNum);
				// The account is set before the SIGNEDIN change, because that change reinitializes
				// PlayerBox_SignedIn, which reads playerAccount. The team is applied last so the
				// cap check counts this box as signed in.
				playerBoxes[i].playerAccount = players[i].account;
				playerBoxes[i].ChangeStateTo(PlayerBox_V2.PlayerBoxState.SIGNEDIN);
				playerBoxes[i].ChangeTeamsTo(players[i].team);
				SetCurrentPlayerBox();
			}
			else if(players[i].team==0)
				MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam0AIScroller.Scroll(1);
			else
				MenuGlobals.menuManager.playerSelectionOptions_Manager.numTeam1AIScroller.Scroll(1);
		}
		//LEAVE THIS AS-IS  
		if(AIDifficultyManager.skill_shooting != null)
		{
			MenuGlobals.menuManager.playerSelectionOptions_Manager.team0AIDifficultyScroller.Scroll(AIDifficultyManager.skill_shooting[0]);
			MenuGlobals.menuManager.playerSelectionOptions_Manager.team1AIDifficultyScroller.Scroll(AIDifficultyManager.skill_shooting[1]);
		}
	}
}
