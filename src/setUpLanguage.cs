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
	
	public void Start() {
		Loading_Screen = Resources.Load("Loading/loading") as Texture;
		// Flags side by side in the middle of the screen
		turFlag = Set_Platform.makeTexture("turFlag", "Language/tur", new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 4, Screen.height / 3), 1);
		engFlag = Set_Platform.makeTexture("engFlag", "Language/eng", new Rect(Screen.width / 2, Screen.height / 3, Screen.width / 4, Screen.height / 3), 1);
		}
	
	/// <summary>
	/// A tap on a flag sets the language and loads the menu.
	/// </summary>
	public void Update() {
		if (Set_Platform.tapped(turFlag))
			general_Lang = "Tur";
		else if (Set_Platform.tapped(engFlag))
			general_Lang = "Eng";
		else
			return;
		if (clickControl.allowSound) {
			if (cloneChoose3)
				Destroy(cloneChoose3);
			cloneChoose3 = (GameObject)Instantiate(choose3, GameObject.Find("soundListener").transform.position, GameObject.Find("soundListener").transform.rotation);
			}
		targetScene = "Menu";
		loadingOn = true;
		}
	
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
