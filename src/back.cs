/*
 * Builds a back button at Start. When Set_Platform.tapped reports it this frame, it plays the
 * click prefab at soundListener if sound is allowed and arms the loading screen. OnGUI then draws
 * the loading texture over the whole screen and asks for the Menu scene, clearing the flag once no
 * level load is in progress.
 */
using UnityEngine;
[System.Serializable]
public class back: MonoBehaviour {
	// Back graphic
	private GUITexture backButton;
	
	// Loading screen
	private Texture Loading_Screen;
	
	// Loading Screen Control
	private bool loadingOn = false;
	private string targetScene;
	
	public GameObject backk;
	private GameObject cloneBack;
	
	public void Start() {
		// Back Button
		backButton = new GameObject("Back").AddComponent<GUITexture>();
		backButton.texture = Resources.Load("Back/back") as Texture;
		backButton.transform.localScale = new Vector3(0, 0, 0);
		Rect backInset = backButton.pixelInset;
		backInset.width = Screen.width / 7;
		backInset.height = Screen.height / 5;
		// Negative offsets push the button a sixth past the lower-left corner; at 960 pixels wide
		// the width is 137 and x is about -22.8.
		backInset.x = -backInset.width / 6 ;
		backInset.y = -backInset.height / 6 ;
		backButton.pixelInset = backInset;
		Vector3 backPosition = backButton.transform.position;
		backPosition.z = 0.008f;
		backButton.transform.position = backPosition;
		}
	
	/// <summary>
	/// A tap on the button goes back to the menu.
	/// </summary>
	public void Update() {
		if (Set_Platform.tapped(backButton)) {
			if (clickControl.allowSound) {
				if (cloneBack)
					Destroy(cloneBack);
				cloneBack = (GameObject)Instantiate(backk, GameObject.Find("soundListener").transform.position, GameObject.Find("soundListener").transform.rotation);
				}
			Loading_Screen = Resources.Load("Loading/loading") as Texture;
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
	} 
