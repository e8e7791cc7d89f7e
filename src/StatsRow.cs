/*
 * Fills one stats row from playerData in Start, so playerData must be set before Start runs, as it
 * is right after Instantiate. AI rows keep the robot head and human rows hide it. One hard-coded
 * account name gets a fire texture and a name colour whose hue cycles three times a second.
 */
using UnityEngine;

public class StatsRow : MonoBehaviour 
{
	public TextMesh nameText;
	public TextMesh goalsText;
	public TextMesh selfGoalsText;
	public TextMesh deathsText;
	public TextMesh checksText;
	
	public GameObject robotHead;
		
	public Color blueColor;
	public Color redColor;
	
	public Texture2D fireTexture;
	
	public PlayerData playerData;
	
	void Start()
	{		
		nameText.text = playerData.account.name;
		goalsText.text = playerData.goals.ToString();
		selfGoalsText.text = playerData.selfGoals.ToString();
		deathsText.text = playerData.deaths.ToString();
		checksText.text = playerData.checks.ToString();
		
		if(playerData.AI)
		{
			if(playerData.account.name == "49TH STREET")
			{
				robotHead.renderer.material.mainTexture = fireTexture;
			}
		}
		else
		{
			robotHead.SetActive(false);
		}
	}
	
	void Update()
	{
		if(playerData.account.name == "49TH STREET")
		{
			nameText.color = HSBColor.ToColor(new HSBColor(Time.time * 3f % 1f, 1f, 2f));
		}
	}
}
