/*
 * Picks font resource names by Screen.width: up to 480, above 480 up to 960, or wider; both static
 * fields stay null until Start runs.
 */
using UnityEngine; 
[System.Serializable]
public class setFont: MonoBehaviour{	
	[System.NonSerialized]
	public static string font_Name;
	[System.NonSerialized]
	public static string font_Question;
	public void Start () {	
		if(Screen.width <= 480) {
			font_Name = "nameFont12";
			font_Question = "questionFont36";
			}
		else if(Screen.width > 480 && Screen.width <= 960) {
			font_Name = "nameFont20";
			font_Question = "questionFont48";
			}
		else {
			font_Name = "nameFont28";
			font_Question = "questionFont66";
			}
		}
	} 
