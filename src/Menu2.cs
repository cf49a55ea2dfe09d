/*
 * Runs a main menu with Unity's immediate-mode GUI. Start matches the two audio sources to the
 * stored sound setting and loads textures. Update turns Escape into closing the about page or
 * toggling a quit dialog, and OnGUI draws whichever screen the flags select each frame. The
 * "SoundOn" PlayerPrefs key holds "True" or "False" and is saved on every toggle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu2 : MonoBehaviour {
	private bool isPause;
	public GUIStyle missionBtn;
	public GUIStyle aboutStyle;
	public GUIStyle aboutHeading;
	public GUIStyle aboutButton;
	public GUIStyle texShare;
	public GUIStyle texApp;
	public GUIStyle texSoundOn;
	public GUIStyle texSoundOff;
	Texture texTitle;
	Texture about;
	Texture texBG;
	Texture texQuitBG;
	public GUIStyle texQuit;
	public GUIStyle texNo;
	/// <summary>
	/// Every rectangle below is a fraction of these values; on a 1000 by 500 screen the sound
	/// button sits at x 790, y 150, size 180 by 55.
	/// </summary>
	float SW=Screen.width;
	float SH=Screen.height;
	[System.NonSerialized]
	public static bool isPlay, isQuit;
	public bool isAbout,isAboutPress;
	public GUISkin mySkin;
	public int playerHealth;
	
	
	public AudioSource audio1,audio2;
	// Use this for initialization
	public void Start () {
		// Indexes 0 and 1 need at least two AudioSource components on this GameObject.
		audio1=(AudioSource)GetComponents(typeof(AudioSource))[0];
		audio2=(AudioSource)GetComponents(typeof(AudioSource))[1];
		// A missing key reads as an empty string, so a first run starts with sound on.
		if (PlayerPrefs.GetString("SoundOn")== string.Empty ||PlayerPrefs.GetString("SoundOn")==null)
		{
			audio1.Play();
			audio2.Play();
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		// Any stored value other than "False" counts as on and is rewritten as "True".
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			audio1.Stop();
			audio2.Stop();
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
			
		}
		else {
			
			audio1.Play();
			audio2.Play();
			
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
			PlayerPrefs.SetString("AboutOn","False");
			PlayerPrefs.Save();
		}
		
		isQuit = false;
		isAbout = false;
		LoadMyResources();
	}
	
	// Update is called once per frame
	public void Update () {
		// Escape closes the about page first; otherwise it toggles the quit dialog.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (isAbout) {
				
				isAbout = false;
				isAboutPress = false;
				
			} else
				isQuit = !isQuit;
		}
	}
	
	public void OnGUI () {
		GUI.skin = mySkin;
		if (!isQuit &&!isAbout) {
			GUI.DrawTexture(new Rect(SW*0.2f,SH*0.02f,SW*0.6f,SH*0.2f),texTitle);
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				
				// The button shows the current sound state and flips it, saving at once.
				if (GUI.Button (new Rect (SW - SW *0.21f, SH *0.3f, SW *0.18f, SH *0.11f),string.Empty, texSoundOn)) {
					audio1.Stop();
					audio2.Stop();
					PlayerPrefs.SetString("SoundOn","False");
					PlayerPrefs.Save();
				}
			}
			else if(GUI.Button (new Rect (SW - SW *0.21f, SH *0.3f, SW *0.18f, SH *0.11f),string.Empty, texSoundOff))
			{
				audio1.Play();
				audio2.Play();
				PlayerPrefs.SetString("SoundOn","True");
				PlayerPrefs.Save();
			}
			// The indicator coroutine starts before the level load.
			if (GUI.Button (new Rect (SW *0.355f, SH *0.45f, SW *0.28f, SH *0.13f),string.Empty,missionBtn)) {
				StartCoroutine(Load());
				Application.LoadLevel (1);
				isPlay = true;
			}
			// Shows an ad, then opens a store page in the browser.
			if (GUI.Button(new Rect(SW*0.4f,SH*0.65f,SW*0.18f,SH*0.11f),string.Empty, texApp)) {
				AdsManager.ShowAd();
				Application.OpenURL("https://play.google.com/store/apps/developer?id=RenreVel Studios");
			}
			if (GUI.Button(new Rect(SW*0.4f,SH*0.8f,SW*0.18f,SH*0.11f),string.Empty, aboutButton))
				isAboutPress = true;
			if (GUI.Button(new Rect(SW - SW *0.97f,SH*0.3f,SW*0.18f,SH*0.11f),string.Empty, texShare)) {
				AdsManager.ShowAd();
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.renrevel.Commando.Sniper.Army.Shooter");
			}
		}
		if (isQuit) {
			GUI.DrawTexture(new Rect(SW*0.2f,SH*0.2f,SW*0.6f,SH*0.6f),texQuitBG);
			if (GUI.Button(new Rect(SW*0.3f, SH*0.25f+SH*0.3f, SW*0.15f, SH*0.13f),string.Empty,texQuit))
				Application.Quit();
			if (GUI.Button(new Rect(SW*0.55f, SH*0.25f+SH*0.3f, SW*0.15f, SH*0.13f),string.Empty,texNo))
				isQuit = false;
		}
		// Setting isAbout here hides the menu from the next frame until Escape clears both flags.
		if (isAboutPress) {
			isAbout=true;
			GUI.DrawTexture(new Rect(0*SW,0*SH,SW,SH),about);
			// Font size is 5 percent of screen width, so 50 on a 1000-pixel-wide screen.
			aboutHeading.fontSize = (int)(SW*5/100);
			// Measured with the default label style, only to center the heading.
			Rect head = GUILayoutUtility.GetRect(new GUIContent("ABOUT"), "label");
			GUI.Label(new Rect(SW/2-head.width/2, 24, SW,200), "ABOUT", aboutHeading);
			aboutStyle.fontSize = (int)(SW*2.7f/100);
			GUI.Label(new Rect(12, 96,SW -24, SH),"Elnetia is a new start-up company established in 2014,so please support us by downloading our apps.\nElnetia provides advanced services to meet this growing demand created by mobile technology through innovative and custom built mobile application development services.\nElnetia is gaining recognition for rendering quality Android App Development Solutions for enterprises across the globe. Our developers have a good understanding of the Android SDK platform and Android Development tools – We are developing many Android Mobile applications in varying fields such as Tools, Business and for the Gaming industry.\n\nFor suggestions and comments you can e-mail us at \ncontact@studio.example.", aboutStyle);
		}
	}
	public void LoadMyResources() {		
		texTitle=(Texture)Resources.Load("texTitle",typeof(Texture));
		about=(Texture)Resources.Load("about",typeof(Texture));
	
		texQuitBG=(Texture)Resources.Load("texQuit",typeof(Texture));
		// The quit dialog buttons get separate normal and hover images.
		texQuit.normal.background=Resources.Load("exit") as Texture2D;
		texQuit.hover.background=Resources.Load("exit-selector") as Texture2D;
		texNo.normal.background=Resources.Load("no") as Texture2D;
		texNo.hover.background=Resources.Load("no-selector") as Texture2D;
	}
	
	
	public IEnumerator Load(){
		// Shows Android's large activity spinner.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds (0);
	}
}
