using UnityEngine; 
[System.Serializable]
public class controlGUIs: MonoBehaviour{
	private Color oldColor;
	
	// Loading Screen
	private Texture Loading_Screen;

	// Loading Screen Control
	private bool loadingOn = false;
	private string targetScene;
	
	public void Start() {
		// Keeps the original tint so leaving the button can restore it.
		oldColor = guiTexture.color;
		}
		
	public void OnMouseEnter () {
		// The hit test confirms the pointer is over the texture itself before highlighting in
		// white.
		if (this.guiTexture.HitTest(Input.mousePosition, Camera.main))
			this.guiTexture.color = Color.white;
		}
	
	public void OnMouseExit () {
		// The tint is restored only when the pointer has really left the texture.
		if (!this.guiTexture.HitTest(Input.mousePosition, Camera.main))
			this.guiTexture.color = oldColor;
		}

	/// <summary>
	/// A tap on the button loads the scene it names (newGame: Mode) or, on Exit, quits.
	/// </summary>
	public void Update() {
		if (Set_Platform.tapped(guiTexture)) {
			if (name == "Exit")
				Application.Quit();
			else {
				Loading_Screen = Resources.Load("Loading/loading") as Texture;
				targetScene = name == "newGame" ? "Mode" : name;
				loadingOn = true;
				}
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
