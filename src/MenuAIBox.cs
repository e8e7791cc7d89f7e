/*
 * Shows and edits one team's AI count in a menu. AddAI and RemoveAI step numAIs within 0 to 10 and
 * flash the matching arrow. Update redraws the count, restores the arrow materials, and pulses the
 * texts while this object's navigation field is the selected one.
 */
using UnityEngine;

public class MenuAIBox : MonoBehaviour
{
	public int numAIs;
	
	public TextMesh titleText;
	public TextMesh numAIsText;
	
	public GameObject upArrowObject;
	public GameObject downArrowObject;
	public GameObject underline;
	
	float upArrowTimer;
	float downArrowTimer;
	
	public Material darkArrowMaterial;
	public Material lightArrowMaterial;
	
	public AudioSource clickSound;
	
	public MenuTeam menuTeam;
	public TextMesh[] colorTextMeshes;
	
	public void AddAI()
	{
		numAIs += 1;
		
		// The count is clamped rather than refused, so at 10 the click and arrow flash still
		// happen.
		if(numAIs > 10)
		{
			numAIs = 10;
		}
		
		clickSound.Play();
		
		// The arrow stays light for 0.1 seconds; Update counts this down and then swaps back to
		// the dark material.
		upArrowTimer = 0.1f;
		upArrowObject.renderer.material = lightArrowMaterial;
	}
	
	public void RemoveAI()
	{
		numAIs -= 1;
		
		if(numAIs < 0)
		{
			numAIs = 0;
		}
		
		clickSound.Play();
		
		downArrowTimer = 0.1f;
		downArrowObject.renderer.material = lightArrowMaterial;
	}
	
	void Update () 
	{
		numAIsText.text = numAIs.ToString();
		
		//timers for arrow sprites
		if(upArrowTimer > 0f)
		{
			upArrowTimer -= Time.deltaTime;
			
			if(upArrowTimer <= 0)
			{
				upArrowObject.renderer.material = darkArrowMaterial;
			}
		}
		
		if(downArrowTimer > 0f)
		{
			downArrowTimer -= Time.deltaTime;
			
			if(downArrowTimer <= 0)
			{
				downArrowObject.renderer.material = darkArrowMaterial;
			}
		}
		
		//navigation transparency glow dealie
		if(MenuGlobals.menuManager.controllerNavigation.selectedField == this.GetComponent <MenuControllerNavigationField>())
		{
			// Alpha swings between full light grey and 0.333 as sin(Time.time * 8) runs, one pulse
			// about every 0.79 seconds.
			Color newColor = Color.Lerp(MenuGlobals.menuManager.lightGreyColor, new Color(MenuGlobals.menuManager.lightGreyColor.r, MenuGlobals.menuManager.lightGreyColor.g, MenuGlobals.menuManager.lightGreyColor.b, 0.333f), Map.map(Mathf.Sin(Time.time * 8), -1f, 1f, 0f, 1f)); 
			
			titleText.color = newColor;						
			numAIsText.color = newColor;
			
			underline.SetActive(true);
		}
		else
		{
			titleText.color = MenuGlobals.menuManager.darkGreyColor;						
			numAIsText.color = MenuGlobals.menuManager.darkGreyColor;
			
			underline.SetActive(false);
		}
		
		// Indexed by the team colour's enum value, so colorTextMeshes must cover every colour.
		titleText.text = colorTextMeshes[(int)menuTeam.color].text + " A.I.s: ";
		
	}
}
