using System;

/// <summary>
/// Switches to targetScene behind a full-screen loading image and holds the chosen mode statically
/// so it outlives the scene change.
/// </summary>
public class assignMode : UnityEngine.MonoBehaviour{//Bu goGUI her bir mod iÃ§in ifadedilen mode degiÅŸkenini 1 default olarak 2 classik olarak atar.

	UnityEngine.GUITexture classic_button,hot_button;
	UnityEngine.Texture Loading_Screen;
	bool loadingOn;//sahnenin loading olup olmadÄ±ÄŸÄ±nÄ± gÃ¶steren dehiÅŸken
	string targetScene;
	[NonSerialized]public static int mode; public UnityEngine.GameObject choose2;private UnityEngine.GameObject cloneChoose2;

	/// <summary>The two mode buttons, one above the other in the middle of the screen.</summary>
	public virtual void Start(){
		Loading_Screen=(UnityEngine.Texture)UnityEngine.Resources.Load("Loading/loading");
		classic_button=Set_Platform.makeTexture("classic","Mode/"+setUpBckGr.language+"/classic",new UnityEngine.Rect(UnityEngine.Screen.width/3,UnityEngine.Screen.height/2,UnityEngine.Screen.width/3,UnityEngine.Screen.height/5),1);
		hot_button=Set_Platform.makeTexture("hot","Mode/"+setUpBckGr.language+"/hot",new UnityEngine.Rect(UnityEngine.Screen.width/3,UnityEngine.Screen.height/4,UnityEngine.Screen.width/3,UnityEngine.Screen.height/5),1);
	}

	/// <summary>A tap on a button sets the mode and goes on to the players.</summary>
	public virtual void Update(){
		if(Set_Platform.tapped(classic_button)){
			mode=2;
		}
		else if(Set_Platform.tapped(hot_button)){
			mode=1;
		}
		else{
			return;
		}
		if(clickControl.allowSound){
			if(cloneChoose2){
				UnityEngine.Object.Destroy(cloneChoose2);
			}
			cloneChoose2=(UnityEngine.GameObject)UnityEngine.Object.Instantiate(choose2,UnityEngine.GameObject.Find("soundListener").transform.position,UnityEngine.GameObject.Find("soundListener").transform.rotation);
		}
		targetScene="Users";
		loadingOn=true;
	}

	/// <summary>Aktif sahne her Ã§izildiÄŸi zaman fonksiyon aktifleÅŸiyor ve ekrana Loading ekranÄ±nÄ± getiriyor. </summary>
	public virtual void OnGUI(){//sahne Ã§izildiÄŸi anda bu fonksiyon Ã§alÄ±ÅŸÄ±r ve loadingOn gerÃ§ekten true ise loading ekranÄ±nÄ± ortaya Ã§Ä±kartÄ±p yÃ¼kleme iÅŸlemini yapar.
		// The loading image is drawn in the same OnGUI pass that starts the load, so it is on
		// screen while the next scene loads.
		if(loadingOn){
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), Loading_Screen);
			UnityEngine.Application.LoadLevel(targetScene);
		}
		//olur da).... yukarÄ±daki if bloÄŸunda bir yÃ¼kleme iÅŸlemi sergilenmiyorsa yani uygulama yÃ¼klenmiyodsa loadingOn deÄŸiÅŸkeni false'a esitleniyor.. anlamÄ± anlaÅŸÄ±ldÄ±... 
		//Application sÄ±nÄ±fÄ±na([3.5.0]http://docs.unity3d.com/Documentation/ScriptReference/Application.html)
		if(!UnityEngine.Application.isLoadingLevel){
			loadingOn=false;
		}
	}
}
