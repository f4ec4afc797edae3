/*
 * Shows a back button that opens an "are you sure?" dialog instead of leaving at once. A tap on it
 * sets show, marks GetUserMember.passiveMode and sets Time.timeScale to 0. Update then calls
 * showAreYouSureScr every frame, which builds the dialog the first time show is set and afterwards
 * polls its Yes and No buttons. Yes sets sure, which makes Update arm the loading-screen path that
 * OnGUI uses to load Menu; No destroys the dialog and resumes time.
 */
using UnityEngine; 
[System.Serializable]
public class mainBack: MonoBehaviour {
	// Back graphic
	private GUITexture backButton;
	
	// Areyou sure textures
	private GUITexture yesButton;
	private GUITexture noButton;
	private GUITexture ruSurebck;
	
	// Loading screen
	private Texture Loading_Screen;
	
	// Loading Screen Control
	private bool loadingOn = false;
	private string targetScene;
	
	// Are you sure ?
	private bool show;
	private bool sure;
	private bool faceTweet;
	
	public void Start() {
		// Back Button
		backButton = new GameObject("Back").AddComponent<GUITexture>();
		backButton.texture = Resources.Load("Back/back") as Texture;
		backButton.transform.localScale = new Vector3(0, 0, 0);
		Rect backInset = backButton.pixelInset;
		backInset.width = Screen.width / 7;
		backInset.height = Screen.height / 5;
		backInset.x = -backInset.width / 6 ;
		backInset.y = -backInset.height / 6 ;
		backButton.pixelInset = backInset;
		Vector3 backPosition = backButton.transform.position;
		backPosition.z = 0.008f;
		backButton.transform.position = backPosition;
		// The loading texture is fetched once here at Start, not on the tap.
		Loading_Screen = Resources.Load("Loading/loading") as Texture;
		}
	
	/// <summary>
	/// Back pauses the game behind the "are you sure?" dialog; once Yes is tapped the menu loads.
	/// </summary>
	public void Update() {
		// A destroyed or unassigned Unity object converts to false, so the back button is ignored
		// while the dialog is up and works again after No destroys it.
		if (Set_Platform.tapped(backButton) && !yesButton) {
			show = true;
			GetUserMember.passiveMode = true;
			Time.timeScale = 0;
			}
		showAreYouSureScr();
		// sure is never cleared here, so loadingOn is set again each frame until the Menu scene
		// replaces this object.
		if (sure) {
			targetScene = "Menu";
			loadingOn = true;
			}
		}
	
	public void OnGUI() {
		// Loading Screen
		if (loadingOn) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Loading_Screen);
			Application.LoadLevel(targetScene);
			}
		if (!Application.isLoadingLevel)
			loadingOn = false;
		}
	
	public void showAreYouSureScr() {
		// Are you sure
		if(show) {
			ruSurebck = new GameObject("areYouSureBack").AddComponent<GUITexture>();
			ruSurebck.texture = Resources.Load("MainGame/BackScreen/" + setUpBckGr.language + "/main") as Texture;
			ruSurebck.transform.localScale = new Vector3(0, 0, 0);
			Rect sureInset = ruSurebck.guiTexture.pixelInset;
			// Centered panel 13/20 of the screen wide and full height: at 960 by 640 it is 624
			// wide with x 168 and y 0.
			sureInset.width = 13 * Screen.width / 20 ;
			sureInset.height = Screen.height ;
			sureInset.x = Screen.width / 2 - sureInset.width / 2;
			sureInset.y = Screen.height / 2 - sureInset.height / 2;
			ruSurebck.guiTexture.pixelInset = sureInset;
			Vector3 surePosition = ruSurebck.transform.position;
			surePosition.z = 0.008f;
			ruSurebck.transform.position = surePosition;
			
			yesButton = new GameObject("yesButton").AddComponent<GUITexture>();
			yesButton.texture = Resources.Load("MainGame/BackScreen/" + setUpBckGr.language + "/yes") as Texture;
			yesButton.transform.localScale = new Vector3(0, 0, 0);
			Rect yesInset = yesButton.pixelInset;
			yesInset.width = ruSurebck.guiTexture.pixelInset.width / 5 ;
			yesInset.height = ruSurebck.guiTexture.pixelInset.height / 12 ;
			// Yes ends just left of the panel's middle and No starts just right of it; at 960 by
			// 640 Yes spans x 336.5 to 461.3 and No starts at 492.5, both 124.8 by 53.3 at y 91.4.
			yesInset.x = ruSurebck.guiTexture.pixelInset.x + ruSurebck.guiTexture.pixelInset.width / 2 - 1.15f * yesInset.width;
			yesInset.y = ruSurebck.guiTexture.pixelInset.y + ruSurebck.guiTexture.pixelInset.height / 7;
			yesButton.pixelInset = yesInset;
			Vector3 yesPosition = yesButton.transform.position;
			// z 1 puts the buttons in front of the panel, which sits at 0.008.
			yesPosition.z = 1;
			yesButton.transform.position = yesPosition;
			
			noButton = new GameObject("noButton").AddComponent<GUITexture>();
			noButton.texture = Resources.Load("MainGame/BackScreen/" + setUpBckGr.language + "/no") as Texture;
			noButton.transform.localScale = new Vector3(0, 0, 0);
			Rect noInset = noButton.pixelInset;
			noInset.width = ruSurebck.guiTexture.pixelInset.width / 5 ;
			noInset.height = ruSurebck.guiTexture.pixelInset.height / 12 ;
			noInset.x = ruSurebck.guiTexture.pixelInset.x + ruSurebck.guiTexture.pixelInset.width / 2 + noInset.width / 10;
			noInset.y = ruSurebck.guiTexture.pixelInset.y + ruSurebck.guiTexture.pixelInset.height / 7;
			noButton.pixelInset = noInset;
			Vector3 noPosition = noButton.transform.position;
			noPosition.z = 1;
			noButton.transform.position = noPosition;
			
			faceTweet = true;
			// Clearing show makes the dialog build once per back tap.
			show = false;
			}
		
		// INTERRUPT *** INTERRUPT *** INTERRUPT ***
		if (Set_Platform.platform == Set_Platform.platform_Web_PC){
			// These checks also turn false once No has destroyed the buttons, so polling stops.
			if (yesButton != null && noButton != null){
				if(yesButton.HitTest(Input.mousePosition, Camera.main)) {
					sure = true;
					GetUserMember.passiveMode = false;
					Time.timeScale = 1;
					}
				else if(noButton.HitTest(Input.mousePosition, Camera.main)) {
					// Destroy here removes the dialog's GameObjects with their GUITexture components.
					Destroy(noButton.gameObject);
					Destroy(yesButton.gameObject);
					Destroy(ruSurebck.gameObject);
					GetUserMember.passiveMode = false;
					Time.timeScale = 1;
					if(faceTweet)
						faceTweet = false;
					}
				else {
					print("tiklandi");
				}
				}
			} 
		else if (Set_Platform.platform == Set_Platform.platform_IOS_Android){
			Touch[] touches = Input.touches;
			for (int i = 0; i < touches.Length; i++) {
				Touch touch = touches[i];
				// Only touches in their Began phase act.
				if (touch.phase == TouchPhase.Began && touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled){
					if (yesButton != null && noButton != null){
					if(yesButton.HitTest(touch.position, Camera.main)) {
						sure = true;
						GetUserMember.passiveMode = false;
						// Time.timeScale persists across scene loads, so it is restored before
						// Menu loads.
						Time.timeScale = 1;
						}
					else if (noButton.HitTest(touch.position, Camera.main)) {
						Destroy(noButton.gameObject);
						Destroy(yesButton.gameObject);
						Destroy(ruSurebck.gameObject);
						GetUserMember.passiveMode = false;
						Time.timeScale = 1;
						}
					}
				}
			}
		} 
		} 
	}
