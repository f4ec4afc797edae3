using UnityEngine; 
[System.Serializable]
public class Set_Platform: MonoBehaviour{
	public const int platform_Web_PC = 1;
	public const int platform_IOS_Android = 2;
	[System.NonSerialized]
	public static int platform;
	public void Start(){
		// Always set to the touch platform at start. mainBack reads this static to pick mouse or
		// touch input.
		platform = platform_IOS_Android ;
		}

	/// <summary>
	/// Whether the button was clicked (platform 1: Fire1 over it) or touched in its Began phase
	/// (platform 2) this frame.
	/// </summary>
	public static bool tapped(GUITexture button){
		if (platform == platform_Web_PC)
			return Input.GetButtonDown("Fire1") && button.HitTest(Input.mousePosition, Camera.main);
		foreach (Touch touch in Input.touches)
			if (touch.phase == TouchPhase.Began && button.HitTest(touch.position, Camera.main))
				return true;
		return false;
		}

	/// <summary>
	/// A GUITexture drawn from its inset in screen pixels (zero scale, as on every screen), at depth z.
	/// </summary>
	public static GUITexture makeTexture(string name, string path, Rect inset, float z){
		GUITexture texture = new GameObject(name).AddComponent<GUITexture>();
		texture.texture = Resources.Load(path) as Texture;
		texture.transform.localScale = new Vector3(0, 0, 0);
		texture.pixelInset = inset;
		texture.transform.position = new Vector3(0, 0, z);
		return texture;
		}
	}
