/*
 * Shows an IMGUI main menu whose buttons either switch cameras and show the parking or mission
 * object in place of the menu, or wait 1.5 seconds and then load a scene or quit. Start switches
 * to the first camera, resets the time scale, sets the overlay to opaque and starts the fade-in,
 * then after two seconds turns on the menu flag. Each OnGUI call draws the active buttons,
 * advances the full-screen fade overlay, and hands the volume panel to Main. The mainmenu, options
 * and Audiob flags decide which panel is drawn.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// With this attribute OnGUI also runs in the editor without entering Play mode.
/// </summary>
[ExecuteInEditMode]
public class MainMenu : MonoBehaviour

{
	/// <summary>
	/// When false, Start turns on the options and start flags after its wait instead of the main
	/// menu.
	/// </summary>
	public bool ismainmenu = true;
	public GameObject kamera1;
	public GameObject kamera2;
	public GameObject parks;
	public GameObject gorev;
	public GameObject diger;
	public GameObject menu;
	
	public string newgamelevelname = "TirMap";
	string newgame = "Araba Yakala";
	public Texture2D reklam;
	string drift = "Drift";
	string parking= "Parketme";
	string konvoy= "Konvoy";
	string mission= "Görev";
	string exit = "Cikis";
	string back = "Geri";
	string volume = "Ses";

	int opacity = 1;
	bool mainmenu;
	bool options;
	bool start;
	bool parkinga;
	bool loadss;
	
	// Menü animasyonu
	public Texture2D fadeOutTexture;	// Geçiş için kulanılacak arkaplan
	public float fadeSpeed = 0.3f;		// Zaman aşırmın hangi hızda olacağı
	public int drawDepth = -1000;		// Texturenin çizileceği derinlik
	private float alpha = 1.0f;			// Şeffaflığın başlangıç değeri
	/// <summary>
	/// At -1, alpha falls toward 0 and the overlay fades away; at 1, alpha rises toward an opaque
	/// cover.
	/// </summary>
	private int fadeDir = -1;			// Ekranın içeriye yada dışarı doğru hareket edişi
	
	//Butonların Stili
	public GUIStyle Buttonrk;
	public GUIStyle Buttonz;
	public GUIStyle Buttons;
	public GUIStyle Buttonzs;
	public GUISkin Slider;

	//Audio
	bool Audiob;
	
	public GUIStyle Textz;

	
	
	
	public IEnumerator Start()
	{
		
		kamera1.SetActive(true);
	 kamera2.SetActive(false);
	 // Time.timeScale is global and survives scene loads, and both WaitForSeconds and
	 // Time.deltaTime depend on it, so a value of 0 left over from another scene would stall the
	 // menu and the fade.
	 Time.timeScale = 1;
		parks.SetActive(false);
		alpha = 1;
		fadeIn();
		
		//2sn sonra menuyu gosterir
		if (ismainmenu)
			mainmenu = false;
		// For two seconds no buttons are drawn. At fadeSpeed 0.3, alpha has dropped from 1 to
		// about 0.4 by the end of the wait.
		yield  return new WaitForSeconds(2);
		
		if (ismainmenu)
			mainmenu = true;
		else
			options = true;
		if (ismainmenu)
			mainmenu = true;
		else
			start = true;
			
			
		
	}
	
	

	 public void fadeIn()
	{
		fadeDir = -1;
	}

	 public void fadeOut()
	{
		fadeDir = 1;
	}


	 public IEnumerator ApLoad()
	{
	// The camera switch happens at once; the parking object only replaces the menu after the
	// delay.
	kamera1.SetActive(false);
			kamera2.SetActive(true);
		yield  return new WaitForSeconds(1.5f);
		parks.SetActive(true);
		menu.SetActive(false);
		
	}
	public IEnumerator ApLoad2()
	{
		yield  return new WaitForSeconds(1.5f);
		Application.LoadLevel("car1");
	}
	public IEnumerator ApLoad3()
	{
		yield  return new WaitForSeconds(1.5f);
		Application.LoadLevel("drift");
	}
	public IEnumerator ApLoad4()
	{
		yield  return new WaitForSeconds(1.5f);
		Application.Quit();
	}
	public IEnumerator ApLoad5()
	{
		yield  return new WaitForSeconds(1.5f);
		Application.LoadLevel("Menu");
	}
	
	public void ApLoad6()
	{
	}
	
	public IEnumerator ApLoad7()
	{
		kamera1.SetActive(false);
			kamera2.SetActive(true);
		yield  return new WaitForSeconds(1.5f);
		gorev.SetActive(true);
		menu.SetActive(false);
		
	}
	
	public IEnumerator ApLoadk()
	{
		yield  return new WaitForSeconds(1.5f);
		Application.LoadLevel("konvoy");
	}
	
	//GUI
	public void OnGUI()
	{
	
		
		
		
		//MainMmenu için butonlar
	if(mainmenu)
	{
		 // Sizes are fractions of the screen, so at 1920x1080 this button sits at x 1632, y 810,
		 // with size 384 by 216.
		 if (GUI.Button(new Rect(Screen.width / 2 * 1.7f, Screen.height / 2 * 1.5f, Screen.width / 2 * 0.4f, Screen.height / 2 * 0.4f), reklam,Buttonrk)) {
			 	Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio");
			 }

						


				if (GUI.Button(new Rect(Screen.width / 2 * 0.1f, Screen.height / 2 * 0.15f, Screen.width / 2 * 0.5f, Screen.height / 2 * 0.3f), parking,Buttonz)) {		
				StartCoroutine (ApLoad());
				
	}
	
					if (GUI.Button(new Rect(Screen.width / 2 * 1.5f, Screen.height / 2 * 1.1f, Screen.width / 2 * 0.5f, Screen.height / 2 * 0.3f), konvoy,Buttonz)) {
					fadeOut();
					StartCoroutine (ApLoadk());
		}
	
	
	
	
		if (GUI.Button(new Rect(Screen.width / 2 * 0.05f, Screen.height / 2 * 0.5f, Screen.width / 2 * 0.5f, Screen.height / 2 * 0.3f), newgame,Buttonz)) {
		
			
	StartCoroutine (ApLoad2());
	fadeOut();
}

	
				if (GUI.Button(new Rect(Screen.width / 2 * 0f, Screen.height / 2 *0.85f, Screen.width / 2 * 0.5f, Screen.height / 2 * 0.3f), mission,Buttonz)) {		
				StartCoroutine (ApLoad7());
	}
	
		
		if (GUI.Button(new Rect(Screen.width / 2 * -0.05f, Screen.height / 2*1.2f, Screen.width / 2 * 0.5f, Screen.height / 2 * 0.3f), drift,Buttonz)) {		
				StartCoroutine (ApLoad3());
	fadeOut();
	}
		
		
		if (GUI.Button(new Rect(Screen.width / 2 * -0.1f, Screen.height / 2 *1.55f, Screen.width / 2 * 0.5f, Screen.height / 2 * 0.3f), exit,Buttonz)) {
		
			StartCoroutine (ApLoad4());
			fadeOut();
		
			
		}
	}
	
	  // Example: at fadeDir -1, fadeSpeed 0.3 and a delta of 0.1 s, alpha drops by 0.03 per call.
	  // The clamp keeps it between 0 and 1.
	  alpha += fadeDir * fadeSpeed * Time.deltaTime;
	  alpha = Mathf.Clamp01(alpha);
	  // Fadein texture
	  GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
	  // Lower GUI.depth values are drawn over higher ones, so -1000 places the overlay in front of
	  // other OnGUI scripts.
	  GUI.depth = drawDepth;
	  GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	  // Opaque again, so the buttons below are not drawn with the overlay's transparency.
	  GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
	    //Option için butonlar
		if (options) {
			// While options is set, the main menu is switched off again on every call.
			mainmenu = false;
			if (GUI.Button(new Rect((Screen.width - 200)/2, Screen.height - 51, 200, 50), back,Buttonz)) {
				options = false;
				mainmenu = true;
			}
			if (GUI.Button(new Rect((Screen.width - 200)/2, Screen.height - 102, 200, 50), volume,Buttonz)) {
				Audiob = true;
			}
		}
		// Called after the options block, so the volume panel is drawn in the same GUI pass.
		Main();
		
	
	
	
	}
		

	
	//Main()
	public void Main()
	{
		
		//Options için butonlar
		if (Audiob) 
		{
			// Clearing options hides its Back and volume buttons while the slider panel is
			// showing.
			options = false;
			GUI.Label (new Rect ((Screen.width - 300) / 2, (Screen.height - 200) / 2, 300, 100), volume, Textz);
				
                GUI.skin = Slider;
			// The slider returns a value from 0 to 1 that is written straight to the global
			// listener volume on each call.
			AudioListener.volume = GUI.HorizontalSlider
                (new Rect((Screen.width - 500) / 2,
                 Screen.height / 2,
                  500, 100),
                 AudioListener.volume,
                 0.0F,
                 1.0F);
			 // Back clears both option flags and reopens the main menu.
			 if (GUI.Button(new Rect((Screen.width- 200) / 2, Screen.height - 51, 200, 50), back,Buttonz)) {
				Audiob = false;
				options = false;
				mainmenu = true;
			}
			
		}
		
	}
	

}
