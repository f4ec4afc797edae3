using System;

/// <summary>
/// Builds the main menu at runtime: two full-screen background frames that alternate, three stacked
/// buttons on the right, a language button bottom left and a logo, all sized as fractions of the
/// screen so they scale with resolution.
/// </summary>
public class setUpBckGr : UnityEngine.MonoBehaviour{

	float timeHolder;//zamanÄ± frekanslara ayÄ±rÄ±p deÄŸerlendirmek iÃ§in deÄŸiÅŸken tanÄ±mlandÄ±.
	UnityEngine.GUITexture menu1, menu2;//arkaplanÄ±n her bir frekansÄ± iÃ§in farklÄ± bir menu dosyasÄ± seÃ§ildi.
	public UnityEngine.GameObject choose;private UnityEngine.GameObject cloneChoose;
	public UnityEngine.GameObject menuMusic;private UnityEngine.GameObject cloneMenuMusic;
	/// <summary>
	/// Static so the chosen language survives scene loads; it is copied from
	/// setUpLanguage.general_Lang on every Start and becomes a folder name in every Resources path
	/// below.
	/// </summary>
	[NonSerialized]public static string language = string.Empty;

	/// <summary>oyunun baÅŸlangÄ±cÄ±nda Ã§alÄ±ÅŸacak fonksyiyon, burada menu dosyalarÄ± ekrana doÄŸru bir ÅŸekilde sÄ±ÄŸacak ÅŸekilde ayarlandÄ±, default frekansÄ± atandÄ±.</summary>
	public virtual void Start(){
		timeHolder = UnityEngine.Time.time;
		language = setUpLanguage.general_Lang;//BaÅŸlangÄ±Ã§ta varsayÄ±lan diliyle kouyu aÃ§Ä±yor.

		#region ARKAPLAN

		// A GUITexture draws in screen pixels from pixelInset only when the transform scale is
		// zero, which is why every texture created here gets a zero localScale before its inset is
		// set.
		menu1= (UnityEngine.GUITexture)new UnityEngine.GameObject("okButton1").AddComponent(typeof(UnityEngine.GUITexture));
		// Resources.Load returns null if the language folder lacks this file, and the frame then
		// draws nothing.
		menu1.texture=(UnityEngine.Texture)UnityEngine.Resources.Load("Menu/"+language+"/menuekran1");//yeni bir arkaplan ekran(diÄŸer sesin frekansÄ± iÃ§in) oluÅŸturuldu ve ilgili dosya ataÅŸlandÄ±.
		menu1.transform.localScale=new UnityEngine.Vector3(0,0,0);//arkaplanÄ±n olceklendirilmesi ekrana uygun.

		//oluÅŸturulan arkaplanÄ±n ekrana sÄ±ÄŸmasÄ±nÄ± ayarlayan kod satÄ±rlarÄ±.
		UnityEngine.Rect inset = menu1.pixelInset;
		inset.x = 0;
		inset.y = 0;
		inset.width = UnityEngine.Screen.width;
		inset.height = UnityEngine.Screen.height;
		menu1.pixelInset = inset;
		
		menu2 = (UnityEngine.GUITexture)new UnityEngine.GameObject("okButton2").AddComponent(typeof(UnityEngine.GUITexture));
		menu2.texture=(UnityEngine.Texture)UnityEngine.Resources.Load("Menu/"+language+"/menuekran2");

		menu2.transform.localScale=new UnityEngine.Vector3(0,0,0);

		inset = menu2.pixelInset;
		inset.x = 0;
		inset.y = 0;
		inset.width = UnityEngine.Screen.width;
		inset.height = UnityEngine.Screen.height;
		menu2.pixelInset = inset;
		
		// Only menu1 is shown on the first frame; changeBckgr takes over the switching from the
		// first Update.
		menu2.enabled = false;//nedenini bilmiyorum lÃ¼tfe kurcalama
		#endregion
		#region ANAMENU

		//oluÅŸturulan yeni oyun,about ve exit yazÄ±larÄ± ilgili resmi yÃ¼klenerek belirlendi,ekrana sÄ±ÄŸmasÄ± iÃ§in boyu ayarlandÄ±,ilgili yere yerleÅŸtirildi.
		UnityEngine.GUITexture newGame	=(UnityEngine.GUITexture) new UnityEngine.GameObject("newGame").AddComponent(typeof(UnityEngine.GUITexture));//yeni bir texture oluÅŸturuldu
		newGame.texture=(UnityEngine.Texture)UnityEngine.Resources.Load("Menu/"+language+"/newGame");//texture'ye resmi ataÅŸlandÄ±.
		newGame.transform.localScale=new UnityEngine.Vector3(0,0,0);//resmin es olceklendirilmesi

		//Genel amaÃ§: resmi ekrana sÄ±ÄŸacak bir biÃ§imde resize etmek(boyunu maksimum deÄŸeri dÄ±ÅŸÄ± alcak ÅŸekilde belirlemek).
		inset = newGame.pixelInset;
		// Each menu button takes one fifth of the screen in both directions; on 800x600 that is
		// 160x120.
		inset.width=(UnityEngine.Screen.width/5);
		inset.height = (UnityEngine.Screen.height/5);

		//Genel amaÃ§: resmen pozisyonunu belirlemek.
		inset.x = UnityEngine.Screen.width-inset.width+5;
		// The three buttons stack at 3/5, 2/5 and 1/5 of the height from the bottom, one button
		// height apart; on 600 pixels that is y = 360, 240 and 120.
		inset.y = 3*UnityEngine.Screen.height/5;
		newGame.pixelInset = inset;
		// z orders overlapping GUITextures: these buttons at z=1 draw over the backgrounds, which
		// keep z=0.
		UnityEngine.Vector3 posi=newGame.transform.position;posi.z=1;newGame.transform.position=posi;

		// controlGUIs handles what happens on click; the menu buttons only react because this
		// component is attached.
		newGame.gameObject.AddComponent(typeof(controlGUIs));

		//Genel amaÃ§: resmi ekrana sÄ±ÄŸacak bir biÃ§imde resize etmek(boyunu maksimum deÄŸeri dÄ±ÅŸÄ± alcak ÅŸekilde belirlemek).
		UnityEngine.GUITexture about=(UnityEngine.GUITexture) new UnityEngine.GameObject("About").AddComponent(typeof(UnityEngine.GUITexture));
		about.texture=(UnityEngine.Texture)UnityEngine.Resources.Load("Menu/"+language+"/about");
		about.transform.localScale=new UnityEngine.Vector3(0,0,0);

		inset = about.pixelInset;
		inset.width = (UnityEngine.Screen.width/5);
		inset.height = (UnityEngine.Screen.height/5);

		// Uses newGame's width, which equals this button's own because both are Screen.width/5.
		inset.x = UnityEngine.Screen.width-newGame.pixelInset.width+5;
		inset.y = 2*UnityEngine.Screen.height/5;
		about.pixelInset = inset;
		UnityEngine.Vector3 posi2 = about.transform.position;posi2.z=1;about.transform.position=posi2;

		about.gameObject.AddComponent(typeof(controlGUIs));

		UnityEngine.GUITexture exit = (UnityEngine.GUITexture) new UnityEngine.GameObject("Exit").AddComponent(typeof(UnityEngine.GUITexture));
		exit.texture=(UnityEngine.Texture)UnityEngine.Resources.Load("Menu/"+language+"/exit");
		exit.transform.localScale=new UnityEngine.Vector3(0,0,0);

		inset = exit.pixelInset;
		inset.width = (UnityEngine.Screen.width/5);
		inset.height = (UnityEngine.Screen.height/5);

		inset.x = UnityEngine.Screen.width-newGame.pixelInset.width+5;
		inset.y = UnityEngine.Screen.height/5;
		exit.pixelInset = inset;
		UnityEngine.Vector3 posi3=exit.transform.position;posi3.z=1;exit.transform.position=posi3;

		exit.gameObject.AddComponent(typeof(controlGUIs));//yukardaki 3 resim iÃ§in oluÅŸturulan dinamik derslerin controlGUI 'class'Ä±ndan aÅŸaÄŸÄ±daki objeler iÃ§ine veri aktarmak amacÄ±yla bir dinamik classÄ± ve scripÅŸini oyunun compoenentine sokar.

		UnityEngine.GUITexture chosenLang = (UnityEngine.GUITexture) new UnityEngine.GameObject("Language").AddComponent(typeof(UnityEngine.GUITexture));
		chosenLang.texture=(UnityEngine.Texture)UnityEngine.Resources.Load("Language/chooseLang");
		chosenLang.transform.localScale=new UnityEngine.Vector3(0,0,0);

		inset = chosenLang.pixelInset;
		inset.width = (UnityEngine.Screen.width/14);
		inset.height = (UnityEngine.Screen.height/10);

		// The margin is one tenth of the button's own size, so the gap from the corner scales with
		// the screen.
		inset.x = inset.width/10;//ekranÄ±n dilin resminin boyunun aynÄ± oranlarÄ±nda soldan taÅŸtÄ±else dile bir iÃ§ eriye doÄŸru yamulur
		inset.y = inset.height/10;//ekranÄ±n dilin resminin boyunun aynÄ± oranlarÄ±nda soldan taÅŸtÄ±else dile bir iÃ§ eriye doÄŸru yamulur
		chosenLang.pixelInset = inset;
		UnityEngine.Vector3 posi4=chosenLang.transform.position;posi4.z=1;chosenLang.transform.position=posi4;

		chosenLang.gameObject.AddComponent(typeof(controlGUIs));//dille ilgili butonlar iÃ§in dinamik dersler oluÅŸturluuyor, controlGUI objesinde bulunan scripti dilÄ±ÄŸÄ±ne ekler

		#endregion
		#region GARVIRA

		UnityEngine.GUITexture ageLogo=(UnityEngine.GUITexture) new UnityEngine.GameObject("ICON").AddComponent(typeof(UnityEngine.GUITexture));
		ageLogo.texture=(UnityEngine.Texture)	UnityEngine.Resources.Load("Menu/age");
		ageLogo.transform.localScale=new UnityEngine.Vector3(0,0,0);
		
		inset = ageLogo.pixelInset;
		inset.width = (UnityEngine.Screen.width/4);
		inset.height = (UnityEngine.Screen.height/3);
		
		// The logo starts at the horizontal centre and its top edge, 27/40 + 1/3 of the height,
		// lies a little above the screen.
		inset.x = 2*UnityEngine.Screen.width/4;
		inset.y = 27*UnityEngine.Screen.height/40;
		ageLogo.pixelInset = inset;
		UnityEngine.Vector3 posi5=ageLogo.transform.position;posi5.z=1;ageLogo.transform.position=posi5;

		#endregion
	}

	/// <summary>Oyunun sesini sÃ¼rekli tetiklemek iÃ§in kullanÄ±lan fonksiyon.</summary>
	public virtual void Update(){
		//whether if we left click or not, we continuously change backgrounds.
		//Eng oynanacak ses burada kontrol ediliyor.
		if(clickControl.allowSound){
			// Creates at most one music object while sound is on and removes it once clickControl
			// turns sound off, so the music follows the toggle without a scene reload.
			if(cloneMenuMusic==null){
				cloneMenuMusic=(UnityEngine.GameObject)UnityEngine.Object.Instantiate(menuMusic,UnityEngine.Vector3.zero,UnityEngine.Quaternion.identity);
			}
		}
		else{
			if(cloneMenuMusic!=null){
				UnityEngine.Object.Destroy(cloneMenuMusic);
			}
		}
		if(UnityEngine.Input.GetButtonDown("Fire1")){
			if(clickControl.allowSound){
				if(cloneChoose){
					UnityEngine.Object.Destroy(cloneChoose);
					// Any earlier click sound is destroyed before a new one is spawned, so fast
					// clicks never stack sound objects; Find throws a null reference if no
					// "soundListener" object is in the scene.
					cloneChoose=(UnityEngine.GameObject) UnityEngine.Object.Instantiate(choose,UnityEngine.GameObject.Find("soundListener").transform.position,UnityEngine.GameObject.Find("soundListener").transform.rotation);
				}
				else{
					cloneChoose=(UnityEngine.GameObject) UnityEngine.Object.Instantiate(choose,UnityEngine.GameObject.Find("soundListener").transform.position,UnityEngine.GameObject.Find("soundListener").transform.rotation);
				}
			}
			else{
				if(cloneChoose){
					UnityEngine.Object.Destroy(cloneChoose);
				}
			}
		}
		// 0.5 gives each frame half a second, a full cycle of one second.
		changeBckgr(0.5F);
	}

	/// <summary>Arkaplan resmini ses frekansÄ±na baÄŸlÄ± olarak deÄŸiÅŸtiren bir fonksiyon.</summary>
	public virtual void changeBckgr(float range){
		// Restarts the cycle once 2*range has passed; on that frame no image changes, so the
		// current one stays a frame longer.
		if(UnityEngine.Time.time>=timeHolder+2*range){//2 frekansa ayrÄ±lan zamanÄ±n belli bir sureden sonra sÄ±fÄ±rlanabilmesi iÃ§in bu deÄŸere eÅŸit olunca sÄ±fÄ±rlanÄ±yor.
			timeHolder=UnityEngine.Time.time;
		}
		else{
			// Only the second half of each cycle shows menu1; the first half, including the exact
			// boundary t == timeHolder + range, shows menu2.
			if((UnityEngine.Time.time>range+timeHolder)&&(UnityEngine.Time.time<timeHolder+2*range)){//bu iÅŸlemler frekanslara gÃ¶re 2 ayrÄ± resmin birbiri arasÄ±nda geÃ§iÅŸ yapmasÄ±nÄ± anlamsÄ±z bir ÅŸekilde dÃ¼zenliyor.
				menu1.enabled=true;
				menu2.enabled=false;
			}
			else{
				menu2.enabled=true;
				menu1.enabled=false;
			}
		}
		
	}
}
