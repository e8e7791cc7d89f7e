/*
 * Edits a goal target shared across instances. Decreases and Start keep it at 1 or more, increases
 * have no cap, and the text refreshes after each change.
 */
using UnityEngine;

public class NumGoalsToWinManager : MonoBehaviour
{
	public TextMesh numGoalsToWinText;

	public static int numGoalsToWin = 10;
	
	public void RefreshTextMesh()
	{
		numGoalsToWinText.text = numGoalsToWin.ToString();
	}
	
	
	public void MoreGoals()
	{
		numGoalsToWin += 1;
		
		RefreshTextMesh();
	}
	
	public void FewerGoals()
	{
		numGoalsToWin -= 1;
		
		if(numGoalsToWin < 1)
		{
			numGoalsToWin = 1;
		}
		
		RefreshTextMesh();
	}
	
	void Start()
	{
		if(numGoalsToWin < 1)
		{
			numGoalsToWin = 1;
		}
		
		RefreshTextMesh();
	}
}
