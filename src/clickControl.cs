using System;

/// <summary>
/// Sound toggle kept across scenes; allowSound is static and is read by the other menu scripts to
/// start or stop music and click sounds.
/// </summary>
public class clickControl : UnityEngine.MonoBehaviour{//Bu dinamik GUI sahnesnde yer alan bütün sesleri kontrol eden ses siteminin dinamik sınıfıdır.

	UnityEngine.GUITexture soundOn, soundOff;
	[NonSerialized]public static bool allowSound = true;
	UnityEngine.GameObject[] gos;

	public virtual void Awake(){
		// Looks up an object by this object's ToString() text, which carries the type name in
		// brackets, and keeps this object alive across scene loads only if nothing is found under
		// that name.
		if(!UnityEngine.GameObject.Find(transform.gameObject.ToString())){
			DontDestroyOnLoad(transform.gameObject);
		}
		else{
			print("zaten var");
		}
	}

	public virtual void Start(){
		gos = UnityEngine.GameObject.FindGameObjectsWithTag("soundd");
		// More than one "soundd" object means a kept controller came back with the scene;
		// destroying the one found as "SoundController" leaves a single toggle.
		if(gos.Length>1){
			UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("SoundController"));
		}

		soundOn = (UnityEngine.GUITexture)new UnityEngine.GameObject("SoundOn").AddComponent(typeof(UnityEngine.GUITexture));
		// The texture names are swapped on purpose: the object named SoundOn shows the soundOff
		// image and SoundOff shows the soundOn image.
		soundOn.texture=(UnityEngine.Texture)UnityEngine.Resources.Load("Sound/soundOff");
		soundOn.transform.localScale=new UnityEngine.Vector3(0,0,0);//Scaling these objects to off for nomal screen size(ratio)
		UnityEngine.Rect inset = soundOn.pixelInset;
		inset.width = UnityEngine.Screen.width/11;
		inset.height = UnityEngine.Screen.height/8;
		inset.x = UnityEngine.Screen.width - inset.width;
		inset.y = UnityEngine.Screen.height - inset.height;
		soundOn.pixelInset = inset;
		UnityEngine.Vector3 posi=soundOn.transform.position;posi.z=0.005f;soundOn.transform.position=posi;

		soundOn.enabled = true;//self componen has been enabled

		soundOff = (UnityEngine.GUITexture)new UnityEngine.GameObject("SoundOff").AddComponent(typeof(UnityEngine.GUITexture));
		soundOff.texture=(UnityEngine.Texture)UnityEngine.Resources.Load("Sound/soundOn");
		soundOff.transform.localScale=new UnityEngine.Vector3(0,0,0);
		inset = soundOff.pixelInset;
		inset.width = UnityEngine.Screen.width/11;
		inset.height = UnityEngine.Screen.height/8;
		inset.x = UnityEngine.Screen.width - inset.width;
		inset.y = UnityEngine.Screen.height - inset.height;
		soundOff.pixelInset = inset;
		// At z 0.009, above the other image at 0.005, SoundOff draws on top; hiding it uncovers
		// the image beneath.
		UnityEngine.Vector3 posi2=soundOff.transform.position;posi2.z=0.009f;soundOff.transform.position=posi2;
		soundOff.enabled = true;

		// Parenting to SoundController carries both icons along with the persistent controller
		// across scenes.
		soundOn.transform.parent=UnityEngine.GameObject.Find("SoundController").transform;//fixes the created self componenet object to parenton new GUI scene
		soundOff.transform.parent=UnityEngine.GameObject.Find("SoundController").transform;
	}

	/// <summary>Dokunma esnasında oluşan and transition olayı-çift durumlu-teksarar olmadan alınabilmesi için state kontrolü ile mevcut sahnede olan ve eken gelen evnetro platforma göre farklılık gösteren music toggle buton sisteminin kontrol edilmesi ve programlanması.</summary>
	public virtual void Update(){
		// Set_Platform.platform selects the input path: 1 uses mouse clicks, 2 uses touches.
		if(Set_Platform.platform==Set_Platform.platform_Web_PC){
			if(UnityEngine.Input.GetButtonDown("Fire1")){//fire click and soundoff hit test conditiona->callbach
				if(soundOff.HitTest(UnityEngine.Input.mousePosition,UnityEngine.Camera.main)){
					soundOff.enabled = !soundOff.enabled;//p "!" gives the inverse information
					if(soundOff.enabled==true){
						// On the mouse path a visible SoundOff means sound on.
						allowSound = true;
					}
					else{
						allowSound = false;
					}
				}
			}
		}
		else{
			if(Set_Platform.platform==Set_Platform.platform_IOS_Android){
				foreach(UnityEngine.Touch ua in UnityEngine.Input.touches){
        				// Only the Began phase toggles, so one touch flips the state once; the
        				// Canceled and Ended checks can never fail once Began matched.
        				if(ua.phase==UnityEngine.TouchPhase.Began){
						if(!(ua.phase==UnityEngine.TouchPhase.Canceled)){
							if(!(ua.phase==UnityEngine.TouchPhase.Ended)){
								UnityEngine.Vector3 t_pos=new UnityEngine.Vector3(ua.position.x,ua.position.y);
								if(soundOff.HitTest(t_pos,UnityEngine.Camera.main)){
									soundOff.enabled = !soundOff.enabled;
									if(soundOff.enabled==true){
										allowSound = true;
									}
									else{
										allowSound = false;
									}
								}
							}
						}
					}
				}
			}
			else{
				UnityEngine.Debug.LogError("Platform Belirleme Hatasi!!!");
			}
		}
	}
}
