using UnityEngine; 
[System.Serializable]
public class setUpLanguage: MonoBehaviour {	
	// Flags
	private GUITexture turFlag;
	private GUITexture engFlag;
	
	// Loading Screen
	private Texture Loading_Screen;

	// Loading Screen Control
	private bool loadingOn = false;
	private string targetScene;
	
	[System.NonSerialized]
	public static string general_Lang = string.Empty;
	
	public GameObject choose3;
	private GameObject cloneChoose3;
	
	/// <summary>
	/// Draws the loading texture over the screen and requests the target scene each pass while
	/// loadingOn holds, clearing it once no level is loading.
	/// </summary>
	public void OnGUI() {		
		// Loading Screen
		if (loadingOn) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Loading_Screen);
			Application.LoadLevel(targetScene);
			}
		if (!Application.isLoadingLevel)
			loadingOn = false;
		}
	}
