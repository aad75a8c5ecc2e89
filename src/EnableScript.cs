/*
 * Draws an immediate-mode GUI each frame: one button increments Number, "Pre" and "Next" set
 * SelectedDigit from Number, and that many buttons are stacked, each logging its position.
 */
using UnityEngine;

public class EnableScript : MonoBehaviour {
	public int count = 1;
	
	public int btn_count;
	public int Buffer;
	
	public int Number;
	
	public int SelectedDigit;
	
	void OnGUI(){
		if(GUI.Button(new Rect(1, 0, 100, 50), "Pre"))
		{
			// Integer division drops the last digit, so Number 47 gives 4 while "Next" gives 7.
			SelectedDigit = Number / 10;
		}
		if(GUI.Button(new Rect(Screen.width-120, 0, 100, 50), "Next"))
		{
			SelectedDigit =  Number % 10;
		}
		
		if(GUI.Button(new Rect(0, 100, 50, 50),""+Number))
		{
			Number +=  1;
		}
		
		GUI.Label(new Rect(10,10,100,1000), ""+SelectedDigit);
		// Buttons sit 60 pixels apart, and a SelectedDigit of zero draws none.
		for (int i = 0; i < SelectedDigit; i++) {
			if(GUI.Button(new Rect(110, i * 60, 100, 50), ""+SelectedDigit+"btn row :"+Number))
			{
				Debug.Log(count+" btn "+(i+1));
			}
		}
		
		
		
	}
	
}
