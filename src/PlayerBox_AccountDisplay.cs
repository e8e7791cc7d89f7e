/*
 * Shows one account slot of the account carousel: a name and a symbol icon whose alpha fades
 * toward targetOpacity at fadeSpeed, shaped by fadeCurve. PlayerBox_ChooseAccount snaps visibility
 * with SetVisibility on each step, then sets targetOpacity and fadeSpeed every frame, so each step
 * becomes a crossfade.
 */
using UnityEngine;

public class PlayerBox_AccountDisplay : MonoBehaviour {
	public TextMesh accountName;
	public GameObject symbolIcon;
	public Texture2D[] symbolTextures;

	public float targetOpacity;
	public float currentOpacity;
	public AnimationCurve fadeCurve;
	public float fadeSpeed = 4;

	/// <summary>
	/// This sets current and target opacity together so no fade follows, and applies the raw alpha
	/// without the curve.
	/// </summary>
	public void SetVisibility(bool visible)
	{
		if(visible)
		{
			symbolIcon.renderer.material.color = new Color(1,1,1,1);
			accountName.color = new Color(1,1,1,1);
			targetOpacity = 1;
			currentOpacity = 1;
		}
		else
		{
			symbolIcon.renderer.material.color = new Color(1,1,1,0);
			accountName.color = new Color(1,1,1,0);
			targetOpacity = 0;
			currentOpacity = 0;
		}
	}

	/// <summary>
	/// A null account leaves the display unchanged. account.symbol indexes symbolTextures.
	/// </summary>
	public void SetAccount(Account account)
	{
		if(account != null)
		{
			accountName.text = account.name;
			symbolIcon.SetActive(true);
			symbolIcon.renderer.material.mainTexture = symbolTextures[account.symbol];
		}
	}

	public void SetAsNewAccount()
	{
		symbolIcon.SetActive(false);
		// The label comes from the localization table with a newline appended.
		accountName.text = (string)LocalizationManager.gameTextHashTable["PS_newAccount"] + "\n";
	}

	public void SetAsBlank()
	{
		symbolIcon.SetActive(false);
		accountName.text = string.Empty;
	}

	void Update () {

		// MoveTowards lands exactly on the target, so the fade stops updating once it arrives.
		if(currentOpacity != targetOpacity)
		{
			currentOpacity = Mathf.MoveTowards(currentOpacity,targetOpacity,Time.deltaTime*fadeSpeed);
			symbolIcon.renderer.material.color = new Color(1,1,1,fadeCurve.Evaluate(currentOpacity));
			accountName.color = new Color(1,1,1,fadeCurve.Evaluate(currentOpacity));
		}
	}
}
