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
	}
