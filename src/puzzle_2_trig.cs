/*
 * Triggers that step puzzle_2's spin speed. The order 1, 2, 3 goes 20, 50, 120, while trigger 3
 * straight after 1 stops the spin at 0.
 */
using UnityEngine;

public class puzzle_2_trig : MonoBehaviour {

public int nomber_of_trig;
public GameObject Pazzle_2;
private puzzle_2 _puzzle_2;

	void Start () {
	
	_puzzle_2 = (puzzle_2)Pazzle_2.GetComponent(typeof(puzzle_2));
	}
	

	public void OnTriggerEnter () {
	
	// Trigger 1 resets to 20 from any speed but the solved 120.
	if(nomber_of_trig == 1 && _puzzle_2.y_Rotation != 120)
	{
	_puzzle_2.y_Rotation = 20;
	}
	
	// Trigger 2 at any speed other than 20 does nothing.
	if(nomber_of_trig == 2 && _puzzle_2.y_Rotation == 20)
	{
	_puzzle_2.y_Rotation = 50;
	}
	
	if(nomber_of_trig == 3 && _puzzle_2.y_Rotation == 50)
	{
	_puzzle_2.y_Rotation = 120;
	}
	
	if(nomber_of_trig == 3 && _puzzle_2.y_Rotation == 20)
	{
	_puzzle_2.y_Rotation = 0;
	}

	}
}
