/*
 * Forwards messageName to targetObject, adding the int argument only when useArgument is set. A
 * target without that method is silently ignored.
 */
using UnityEngine;

public class SendMessageButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	
	public bool useArgument;
	public int argument;

	void OnMouseUpAsButton()
	{
	}
	
	public void PressButton()
	{
		if(useArgument)
		{
			targetObject.SendMessage(messageName, argument, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			targetObject.SendMessage(messageName, SendMessageOptions.DontRequireReceiver);
		}
	}
}
