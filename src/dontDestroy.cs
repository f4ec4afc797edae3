using UnityEngine;
[System.Serializable]
public class dontDestroy : MonoBehaviour {
	public void Awake () {
		// The object is kept across scene loads only when Find returns null for this name string.
		if (GameObject.Find(transform.gameObject.ToString()) == null)
			DontDestroyOnLoad(transform.gameObject);
		else
			print("zaten var2");
		}
	
	public void Start(){
		//To ensure that there are not so many soundListener and they are not working
		if (FindObjectsOfTypeIncludingAssets (typeof(AudioListener)).Length > 1)
			Destroy(GameObject.Find("soundListener"));
		}
	} 
