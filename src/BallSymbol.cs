/*
 * When the ball starts, it activates one symbol object: the robot symbol for an AI ball, otherwise
 * the entry of symbols picked by the account's symbol number.
 */
using UnityEngine;

public class BallSymbol : MonoBehaviour {

	public GameObject[] symbols;
	public GameObject robotSymbol;
	public GameObject currentSymbol;

	void Start(){
		if(GetComponent<BallData>().AI){
			currentSymbol = robotSymbol;
		} else {
			// The account's symbol value must be a valid index into symbols.
			currentSymbol = symbols[GetComponent<BallData>().playerData.account.symbol];
		}
		currentSymbol.SetActive(true);
	}

}
