/// <summary>
/// Same two-frame background as setUpBckGr but without language folders; Update calls
/// changeBckgr, so menu1 and menu2 take turns every half second.
/// </summary>
public class playBckground : UnityEngine.MonoBehaviour{//Her ikisi de arkaplandaki animasyondur.

	float timeHolder;UnityEngine.GUITexture menu1,menu2;

	/// <summary>Oyun baÅŸً¨ladًٍlarûÝnda arkaplandaki oyuna ait resim dosyalarûÝnً  ekrana sat ettiren fonksiyon.</summary>
	public virtual void Start(){//Oyun ilk aûÏûÝldaûٍnda arkaplanً  ayarlayan fonksiyon ve bu fonksiyon oyunda sadece bir kere ve ilk Start() fonksiyonu olarak sahnede Çnce Çalectr.
		timeHolder=UnityEngine.Time.time;//zaman bir seri halinde devam ediyor bu da frekanslara eclinde aktarceًٍmًٍz anlamًٍna geliyor. 
		menu1 = (UnityEngine.GUITexture)new UnityEngine.GameObject("okButton1").AddComponent(typeof(UnityEngine.GUITexture));//Compnente yaratేlan texture eklendi.//bEn ilk anda arkaplanً  ayarlama iceyor
		menu1.texture=(UnityEngine.Texture)UnityEngine.Resources.Load("Menu/menuekran1");//ilgili dosya uzantempsًٍna yaratేlan texture eklendi.
		menu1.transform.localScale=new UnityEngine.Vector3(0,0,0);//ekran boyutuna uyum
		UnityEngine.Rect inset = menu1.pixelInset;
		inset.x = 0;
		inset.y = 0;
		inset.width = UnityEngine.Screen.width;
		inset.height = UnityEngine.Screen.height;
		menu1.pixelInset = inset;
		
		menu2 = (UnityEngine.GUITexture)new UnityEngine.GameObject("okButton2").AddComponent(typeof(UnityEngine.GUITexture));
		menu2.texture=(UnityEngine.Texture)UnityEngine.Resources.Load("Menu/menuekran2");
		menu2.transform.localScale=new UnityEngine.Vector3(0,0,0);
		inset = menu2.pixelInset;
		inset.x = 0;
		inset.y = 0;
		inset.width = UnityEngine.Screen.width;
		inset.height = UnityEngine.Screen.height;
		menu2.pixelInset = inset;
		
		menu2.enabled=false;//default olarak deera false atama
	}

	/// <summary>Oyun baslar baslamaz baslayan ve devam eden iصlemi takip eden fonksiyon. Her frekansta ayri bir sefer cagiriliyor.</summary>
	public virtual void Update(){
		changeBckgr(0.5F);
	}

	/// <summary>Arkaplandaki animasyonun oluurduran fonksiyon.</summary>
	public virtual void changeBckgr(float range){
		//Ritim zamana gûÑre belirlenerek frekans degitiriliyor.
		if(UnityEngine.Time.time>=timeHolder+2*range){//2 frekanstan dolayi ritimi belir bir sure sonra sonsuza dogru arttirmayi durdurabilmesi icin timeholder sifirlanmasi sart.
			timeHolder=UnityEngine.Time.time;
		}
		else{
			// The second half of each cycle shows menu1 and the first half shows menu2.
			if((UnityEngine.Time.time>range+timeHolder)&&(UnityEngine.Time.time<timeHolder+2*range)){//frekansdan dolayi belli aralikla bckground efektlerini belirleten CPU.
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
