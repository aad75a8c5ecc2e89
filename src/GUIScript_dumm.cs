/*
 * Fills a random-length array of numbered labels at Start and, in OnGUI, pages through them ten at
 * a time. btn_count is the current page index, tens the number of full pages and ones the leftover
 * count. Prev and Next buttons change btn_count, and a Load button loads the scene named "one".
 */
using UnityEngine;

public class GUIScript_dumm : MonoBehaviour {
	
	public string[] strArray;
	int entryCount=33;
	public int btn_count = 1;
	public int tens;
	public int ones;
	bool isPress;
	string str;

	// Use this for initialization
	void Start () {

		// Random.Range with ints excludes the max, so there are 25 to 104 entries.
		entryCount = Random.Range(25,105);
		strArray = new string[entryCount];
		for (int i=0;i<entryCount;i++) {
			// Entries hold the text "1" to entryCount, so index k shows k+1.
			strArray[i] = string.Empty + (i+1);
		}
		
		btn_count = 0;
		// Example: entryCount=47 gives tens=4 full pages and ones=7 left for the last page.
		tens = entryCount / 10;
		ones = entryCount % 10;
	}
	
	void OnGUI () {
		if (GUI.Button(ScaleRect_C.scaledRect(1,100,80,35), "Load"))
		{
			Application.LoadLevel("one");
		}
		
		GUI.Label(ScaleRect_C.scaledRect(350,150,1000,50), tens+"  "+ones);
		GUI.Label(ScaleRect_C.scaledRect(350,250,1000,50), btn_count+string.Empty);
		// Prev buttons appear only after the first page: 10_Prev while the current page is a full
		// one, else 1_Prev when a partial page exists.
		if (btn_count>0) {
			if (tens>btn_count) {
				if (GUI.Button(ScaleRect_C.scaledRect(1,1,80,35), "10_Prev"))
				{
					if (btn_count < tens) {
						if (btn_count > 0) {
							btn_count-=1;
						}
						ones = entryCount%10;
					} else {
						btn_count-=1;
						tens = entryCount/10;
					}
				}
					
			} else  if (ones > 0) {
				if (GUI.Button(ScaleRect_C.scaledRect(1,1,80,35), "1_Prev"))
				{
					isPress = false;
					if (btn_count < tens) {
						if (btn_count > 0) {
							btn_count-=1;
						}
						ones = entryCount%10;
					} else {
						btn_count-=1;
						tens = entryCount/10;
					}
				}
			}
		}
		
		// Example: with tens=4, 10_Next shows on pages 0 to 2, and on page 3 it becomes 1_Next if
		// ones is above zero.
		if ((tens-1) > btn_count) {
			if (GUI.Button(ScaleRect_C.scaledRect(400,1,80,35), "10_Next"))
			{
				if (btn_count > tens) {
					if (btn_count <= tens) {
						btn_count+=1;
					}
					ones = entryCount%10;
				} else {
					btn_count+=1;
					tens = entryCount/10;
				}
			}
			
		} else {
			// isPress hides 1_Next after one press until 1_Prev clears it.
			if (ones > 0 && !isPress) {
				if (GUI.Button(ScaleRect_C.scaledRect(400,1,80,35), "1_Next"))
				{
					isPress = true;
					if (btn_count > tens) {
						if (btn_count <= tens) {
							btn_count+=1;
						}
						ones = entryCount%10;
					} else {
						btn_count+=1;
						tens = entryCount/10;
					}
				}
			}
		}
		
		if (tens > btn_count) {
			for (int i=0;i<10;i++) {
				// The index is built as text: btn_count 3 and i 5 give "35", which parses to 35.
				str = btn_count+(string.Empty)+i;
				if (GUI.Button(ScaleRect_C.scaledRect(150,25+(i*25),100,20),strArray[int.Parse(str)]+"_ /__"+(i+1))) {
				}
			}
		} else {
			for (int i=0;i<ones;i++) {
				str = btn_count+(string.Empty)+i;
				if (GUI.Button(ScaleRect_C.scaledRect(150,25+(i*25),100,20),strArray[int.Parse(str)]+"_ % __"+(i+1))){
				}
			}
		}		
	}
}
