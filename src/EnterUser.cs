using System;

/// <summary>
/// Name and gender entry screen; USERINFORMATION holds up to 10 players as [name, gender], gender
/// being man (1) or woman (2).
/// </summary>
public class EnterUser: UnityEngine.MonoBehaviour{

	String txtName; // kullanici adÄ± metin alanÄ± iÃ§in tanÄ±mlandÄ±
	UnityEngine.GUI chkSex;// cinsiyet checkbox'Ä± iÃ§in tanÄ±mlandÄ±
	public UnityEngine.GUIStyle style;
	UnityEngine.GUITexture ok,addButton,male,female;
	UnityEngine.GUITexture[] nameFrame;
	UnityEngine.GUITexture nameList;
	[NonSerialized]public static int userCounter;
	[NonSerialized]public const int man = 1;// cinsyet erkek tanÄ±mlandÄ±
	[NonSerialized]public const int woman = 2;// cinsyet kadÄ±n tanÄ±mlandÄ±
	int chosenGender;
	UnityEngine.GUIText[] nameText;
	UnityEngine.GUITexture[] genderSymbols;
	[NonSerialized]public static String[,] USERINFORMATION = new String[10,2];//kullanicilarin isimleri ve cinsiyetleri iÃ§in 2 boyutlu array tanÄ±mlandÄ±
	UnityEngine.Texture Loading_Screen;
	bool loadingOn;
	string targetScene;
	public UnityEngine.GameObject done;private UnityEngine.GameObject cloneDone;
	public UnityEngine.GameObject addSound;private UnityEngine.GameObject cloneAdd;
	
	/// <summary>
	/// The three per-user arrays are sized 10 to match the rows of USERINFORMATION.
	/// </summary>
	public EnterUser(){
		txtName=String.Empty;
		nameFrame = new UnityEngine.GUITexture[10];
		nameText=new UnityEngine.GUIText[10];
		genderSymbols = new UnityEngine.GUITexture[10];
	}

	/// <summary>
	/// A new list: the gender buttons under the name field, add beside it, the list of names on the
	/// left half, clear of the back button and the sound icon, and OK at the bottom right.
	/// </summary>
	public virtual void Start(){
		userCounter=0;
		Loading_Screen=(UnityEngine.Texture)UnityEngine.Resources.Load("Loading/loading");
		float w=UnityEngine.Screen.width, h=UnityEngine.Screen.height;
		nameList=Set_Platform.makeTexture("nameList","Users/nameList",new UnityEngine.Rect(w/8,h/5,3*w/8,7*h/10),0.5f);
		male=Set_Platform.makeTexture("male","Users/male",new UnityEngine.Rect(3*w/5,7*h/20,w/10,h/8),1);
		female=Set_Platform.makeTexture("female","Users/female",new UnityEngine.Rect(3*w/4,7*h/20,w/10,h/8),1);
		addButton=Set_Platform.makeTexture("addButton","Users/"+setUpBckGr.language+"/add",new UnityEngine.Rect(4*w/5,8*h/15,w/10,h/15),1);
		ok=Set_Platform.makeTexture("ok","Users/"+setUpBckGr.language+"/ok",new UnityEngine.Rect(7*w/10,h/10,w/6,h/8),1);
	}

	/// <summary>Gender, add and OK taps: a player joins the list with a name and a gender, and two or more start the game.</summary>
	public virtual void Update(){
		if(Set_Platform.tapped(male)){
			chosenGender=man;
			shineChosen(male);
			shineOffChosen(female);
		}
		else if(Set_Platform.tapped(female)){
			chosenGender=woman;
			shineChosen(female);
			shineOffChosen(male);
		}
		else if(Set_Platform.tapped(addButton)&&txtName!=String.Empty&&chosenGender!=0&&userCounter<10){
			USERINFORMATION[userCounter,0]=txtName;
			USERINFORMATION[userCounter,1]=chosenGender.ToString();
			// One row of the list a player, from its top down.
			UnityEngine.Rect row=nameList.pixelInset;
			row.height=row.height/10;
			row.y=nameList.pixelInset.y+nameList.pixelInset.height-(userCounter+1)*row.height;
			nameFrame[userCounter]=Set_Platform.makeTexture("nameFrame"+userCounter,"Users/nameFrame",row,1);
			genderSymbols[userCounter]=Set_Platform.makeTexture("genderSymbol"+userCounter,chosenGender==man?"Users/male":"Users/female",new UnityEngine.Rect(row.x+row.width-row.height,row.y,row.height,row.height),2);
			nameText[userCounter]=(UnityEngine.GUIText)new UnityEngine.GameObject("nameText"+userCounter).AddComponent(typeof(UnityEngine.GUIText));
			nameText[userCounter].text=txtName;
			nameText[userCounter].font=(UnityEngine.Font)UnityEngine.Resources.Load("Fonts/"+setFont.font_Name);
			nameText[userCounter].transform.position=new UnityEngine.Vector3((row.x+row.height)/UnityEngine.Screen.width,(row.y+row.height/2)/UnityEngine.Screen.height,3);
			userCounter++;
			txtName=String.Empty;
			if(clickControl.allowSound){
				if(cloneAdd){
					UnityEngine.Object.Destroy(cloneAdd);
				}
				cloneAdd=(UnityEngine.GameObject)UnityEngine.Object.Instantiate(addSound,UnityEngine.GameObject.Find("soundListener").transform.position,UnityEngine.GameObject.Find("soundListener").transform.rotation);
			}
		}
		else if(Set_Platform.tapped(ok)&&userCounter>=2){
			if(clickControl.allowSound){
				if(cloneDone){
					UnityEngine.Object.Destroy(cloneDone);
				}
				cloneDone=(UnityEngine.GameObject)UnityEngine.Object.Instantiate(done,UnityEngine.GameObject.Find("soundListener").transform.position,UnityEngine.GameObject.Find("soundListener").transform.rotation);
			}
			targetScene="MainGame";
			loadingOn=true;
		}
	}

	/// <summary>Bu yapÄ± kullanÄ±cÄ±nÄ±n adÄ±nÄ± girebileceÄŸi bir metin alaÄ±nÄ± oluÅŸturuyor, bu metin alani sahneden sahneye aktarÄ±lamadÄ±ÄŸÄ± iÃ§in bu sahneye Ã¶zeldir.</summary>
	public virtual void OnGUI(){
		// The text field has to be redrawn on every OnGUI pass to stay visible, and its return
		// value replaces txtName; 8 is the maximum name length.
		txtName = UnityEngine.GUI.TextField(new UnityEngine.Rect(UnityEngine.Screen.width/2+((2*UnityEngine.Screen.width)/15), UnityEngine.Screen.height/2-UnityEngine.Screen.height/12, UnityEngine.Screen.width/7, UnityEngine.Screen.height/20), txtName, 8);

		// Same loading-screen pattern as assignMode: draw the image, start the load, clear the
		// flag once loading has ended.
		if(loadingOn){
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), Loading_Screen);
			UnityEngine.Application.LoadLevel(targetScene);
		}
		if(!UnityEngine.Application.isLoadingLevel){
			loadingOn=false;
		}
	}

	/// <summary>Dokunmatik ekran bu fonksiyonu cinsiyet kutularÄ±na dokunduÄŸunuzda deÄŸer alacak ÅŸekilde kullanÄ±lÄ±yor, burada oklar resmin parlaklÄ±ÄŸÄ± deÄŸiÅŸtiriliyor. Bu da farklÄ± bir efekt aÃ§Ä±ÄŸÄ± yaratÄ±yor.</summary>
	public virtual void shineChosen(UnityEngine.GUITexture chosenTexture){// dokunulan resmin aÃ§Ä±ÄŸÄ±nÄ± arttÄ±rÄ±p grafiksel bir efekt eklenmesi
		// male is highlighted on its blue channel and any other texture on its red channel.
		if(chosenTexture!=male){
			// Brightens only from the exact resting value 0.5, so repeated touches do not keep
			// raising it: 0.5 + 0.45 = 0.95.
			if(chosenTexture.color.r==0.5f){//checkbox'a dokunulmadÄ±ÄŸÄ±nda
				float r=chosenTexture.color.r;// dokunulmayan checkbox'Ä±n r deÄŸiÅŸkeni yeni bir deÄŸiÅŸkene aktarÄ±ldÄ±
				r=r+((90*r)/100);// dokunulmayan checkbox'Ä±n r deÄŸeri gÃ¼ncellendi
				UnityEngine.Color color = chosenTexture.color;
				color.r = r;// dokunulmayan checkbox'Ä±n color deÄŸeri gÃ¼ncellendi
				chosenTexture.color = color;
			}
		}
		else{
			if(chosenTexture.color.b==0.5f){
				float b=chosenTexture.color.b;
				b=b+((90*b)/100);
				UnityEngine.Color color = chosenTexture.color;
				color.b = b;
				chosenTexture.color = color;
			}
		}
	}

	/// <summary>Dokunmatik ekran bu fonksiyonu cinsiyet kutularÄ±na dokunduÄŸunuzda deÄŸer alacak ÅŸekilde kullanÄ±lÄ±yor, burada oklar resmin parlaklÄ±ÄŸÄ± deÄŸiÅŸtiriliyor. Bu da farklÄ± bir efekt aÃ§Ä±ÄŸÄ± yaratÄ±yor.</summary>
	public virtual void shineOffChosen(UnityEngine.GUITexture chosenTexture2){// dokunulmayan resmi tekrar eski aÃ§Ä±ÄŸÄ±na getiriyor
		if(chosenTexture2.color.r>0.5f){
			if(chosenTexture2!=male){
				// Multiplying by 10/19 reverses the 1.9 factor used in shineChosen: 0.95 * 10/19 =
				// 0.5.
				float ro=10*chosenTexture2.color.r/19;
				UnityEngine.Color color = chosenTexture2.color;
				color.r = ro;
				chosenTexture2.color = color;
				return;
			}
			float bo=10*chosenTexture2.color.b/19;
			UnityEngine.Color color1 = chosenTexture2.color;
			color1.b = bo;
			chosenTexture2.color = color1;
			return;
		}
		// Reached only when red is already at or below 0.5, so a blue highlight still gets reset.
		if(chosenTexture2.color.b>0.5f){
			if(chosenTexture2!=male){
				float ro=10*chosenTexture2.color.r/19;
				UnityEngine.Color color = chosenTexture2.color;
				color.r = ro;
				chosenTexture2.color = color;
				return;
			}
			float bo=10*chosenTexture2.color.b/19;
			UnityEngine.Color color1 = chosenTexture2.color;
			color1.b = bo;
			chosenTexture2.color = color1;
			return;
		}
	}
}
