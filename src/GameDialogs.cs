/*
 * Runs the in-level dialogs and the touch buttons drawn as 3D colliders. On each left mouse press,
 * Update casts a ray from Cam and acts on the hit collider's name: resume, restart, menu, next
 * level, exit, play or refill. The Dia_ methods mute audio, set TimeController.isGamePaused, hide
 * the controls through DisableVehControls and show one interstitial through ShowAdd. Cash kept
 * under the "myCash" key is shown at Start and raised on success. Switching between sniper and
 * character reassigns Player and btn_Punch, and later DisableVehControls calls act on whichever
 * object Player then holds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class GameDialogs : MonoBehaviour {

	
	int cash;
	public  GameObject success;
	public  GameObject failed;
	public  GameObject refill;
	public  GameObject tank_ins;
	public  GameObject timesup;
	public  GameObject gameover;
	public  GameObject paused;
	public  GameObject allBG;
	public  GameObject Dia_exit;
	public  GameObject btn_Punch;
	public  GameObject Player;
	public  GameObject character;
	public  GameObject btn_kick;
	public  GameObject btn_stick;
	public  GameObject btn_hammer;
	public GameObject Btns;
	public GameObject btn_key;
	public  GameObject joyStick;
	public  GameObject MD;
	public GameObject sniper;
	public GameObject Btn_Sniper;
	public GameObject Btn_character;
	public GameObject sniperPos;
	public  GameObject health;
	public GameObject pause;
public TextMesh timesuccess;
public TextMesh timefail;
	public static bool adschkr = true;
	int [] timeToCompleteLevels = {0, 0,0,10,160,140,120,100,120,130,145,150,165};


	public TextMesh tmcash;
	void Start()
	{
		// adschkr is static, so it keeps its value across scene loads; resetting it here lets
		// ShowAdd show one interstitial again after each load.
		adschkr = true;
	  
		// Static like adschkr, so it is cleared on load; only the refill button sets it true.
		refillChecker = false;
		// Time.timeScale is global and survives a scene load, so a scene left while paused would
		// otherwise start frozen.
		Time.timeScale = 1f;

		// GameObject.Find returns null when the object is missing or inactive; ShowAdd checks for
		// that before hiding it.
		btn_Paused = GameObject.Find ("controllers/pause");

	// GetInt returns 0 when the key has never been saved.
	tmcash.text =PlayerPrefs.GetInt("myCash").ToString();
	
	}
	public GameObject btn_Paused;


public static bool ads; 
	public static bool restartcar;
	public Camera Cam;
	private RaycastHit hit;
	void Update()
	{

		// Cleared every frame, so the true set by Btn_Restart lasts only until the first Update
		// after the reload.
		restartcar =false;
		Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
		// The name checks below are separate ifs, so every branch whose name matches the hit
		// collider runs.
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) )
		{
			// Resumes time and raises refillChecker, but hides no dialog here.
			if(hit.collider.gameObject.name=="Button_refill")
			{
			bar.gamepaused =false;
				Time.timeScale = 1f;
				refillChecker = true;
				print("refill");
				TimeController.isGamePaused = false;

				}
			if(hit.collider.gameObject.name=="Button_resume")
			{
				// Dia_Paused(false) pauses, mutes and disables the character radar, so the lines
				// after it must undo each of those; the radar turned back on depends on sniper
				// mode.
				GetComponent<TimeController>().enabled =true;
				Dia_Paused(false);
				if(!TimeController.isSniper)
				{
					character.GetComponent<RadarSystem>().enabled = true;
				}
				if(TimeController.isSniper)
				{
					sniper.transform.GetChild(0).GetComponent<RadarSystem>().enabled = true;
				}
				TimeController.isGamePaused = false;
				bar.gamepaused =false;
				Time.timeScale = 1f;
				AudioListener.volume = 1f;
			}
			if(hit.collider.gameObject.name=="Button_restart")
			{
				AudioListener.volume = 1f;

				Application.LoadLevel(Application.loadedLevel);
			}
			if(hit.collider.gameObject.name=="Button_main")
			{
				AudioListener.volume = 1f;

				Application.LoadLevel(0);
			}
			if (hit.collider.gameObject.name=="Button_next")
			{
				AudioListener.volume = 1f;

					// loadedLevel + 1 requires a scene after this one in the build list.
					loading.SetActive(true);
				Application.LoadLevel(Application.loadedLevel+1);
				}
				if(hit.collider.gameObject.name=="Button_Exit")
				{
				AudioListener.volume = 1f;

					// WaitForSeconds in Delay runs on scaled time, so with timeScale at 0 the quit
					// would never come.
					Time.timeScale = 1f;
				print("ssssssssss");
					Dia_exit.SetActive(false);
					StartCoroutine("Delay");
				}
			
			if(hit.collider.gameObject.name=="play")
			{
				// These scene indices get the basic controls; scenes 10, 12 and 13 each add one
				// more button (key, hammer, stick), and any other index does nothing.
				if (Application.loadedLevel == 3 ||Application.loadedLevel == 4 ||Application.loadedLevel == 5 ||Application.loadedLevel == 6 ||Application.loadedLevel == 7||Application.loadedLevel == 8 ||Application.loadedLevel == 9 ||Application.loadedLevel == 11||Application.loadedLevel == 14||Application.loadedLevel == 15||Application.loadedLevel == 16||Application.loadedLevel == 17)
				{
					Player.SetActive(true);
					health.SetActive(true);
					pause.SetActive(true);
					AudioListener.volume = 1f;
					MD.SetActive(false);
						GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled =true;
						joyStick.SetActive(true);
					btn_Punch.SetActive(true);
					btn_kick.SetActive(true);
				}
				if (Application.loadedLevel == 10)
				{
					Player.SetActive(true);
					health.SetActive(true);
					pause.SetActive(true);
					AudioListener.volume = 1f;

					MD.SetActive(false);
					GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled =true;
						joyStick.SetActive(true);
					btn_Punch.SetActive(true);
					btn_kick.SetActive(true);
					btn_key.SetActive(true);
				}
				if (Application.loadedLevel == 12)
				{
					Player.SetActive(true);
					health.SetActive(true);
					pause.SetActive(true);
					AudioListener.volume = 1f;
					MD.SetActive(false);
					GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled =true;
						joyStick.SetActive(true);
					btn_Punch.SetActive(true);
					btn_kick.SetActive(true);
					btn_hammer.SetActive(true);
				}
				if (Application.loadedLevel == 13)
				{
					Player.SetActive(true);
					health.SetActive(true);
					pause.SetActive(true);
					AudioListener.volume = 1f;
					MD.SetActive(false);
					GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled =true;
						joyStick.SetActive(true);
					btn_Punch.SetActive(true);
					btn_kick.SetActive(true);
					btn_stick.SetActive(true);
				}
			
				
			}
			if(hit.collider.gameObject.name== "home")
			{
				AudioListener.volume = 1f;

				Application.LoadLevel(0);
			}
		}
	}
	
	public void ShowAdd()
    {
	// Only the first call after Start shows an ad; the pause button is hidden on every call
	// whenever it was found.
	if (adschkr){
		AdMob.showInterstitial();
		        adschkr = false;
}
		if(btn_Paused)
		{
			btn_Paused.SetActive(false);
		}
	}
	public void Dia_Success()
	{
		AudioListener.volume = 0f;

		TimeController.isGamePaused = true;
	// tmcash is not refreshed here, so the shown cash stays as it was at Start.
	PlayerPrefs.SetInt("myCash", PlayerPrefs.GetInt("myCash")+500);

		success.SetActive(true);
		character.GetComponent<RadarSystem>().enabled = false;
		allBG.SetActive(true);
		DisableVehControls(false);
		ShowAdd();

		// Stores scene index minus one only when it is higher, so finishing scene 5 stores 4, and
		// a replayed earlier level never lowers it.
		if(PlayerPrefs.GetInt("LevelOpen")< Application.loadedLevel - 1)
		{
			PlayerPrefs.SetInt ("LevelOpen" , Application.loadedLevel-1);
		}

		print ("LevelOpen..... = "+PlayerPrefs.GetInt("LevelOpen"));
	}

	public void Dia_Failed()
	{
		AudioListener.volume = 0f;

		TimeController.isGamePaused = true;
		character.GetComponent<RadarSystem>().enabled = false;

		failed.SetActive(true);
		allBG.SetActive(true);
		DisableVehControls(false);
		ShowAdd();
	}
	
	public void Dia_Paused(bool show)
	{
		// Even with show false this sets timeScale to 0, sets bar.gamepaused and disables the
		// character radar, so any caller that resumes must restore all three afterwards.
		AudioListener.volume = 0f;

		bar.gamepaused =true;
		Time.timeScale =0;
		character.GetComponent<RadarSystem>().enabled = false;
		paused.SetActive(show);
		allBG.SetActive(show);
		// With show true the controls are hidden behind the dialog; with show false they are set
		// active.
		DisableVehControls(!show);
	}
	
	public void Dia_GameOver()
	{
		AudioListener.volume = 0f;

		TimeController.isGamePaused = true;

		gameover.SetActive(true);
		allBG.SetActive(true);
		DisableVehControls(false);
		ShowAdd();
	}
	
	public void Dia_TimesUp()
	{
		AudioListener.volume = 0f;

		TimeController.isGamePaused = true;
		timesup.SetActive(true);
		character.GetComponent<RadarSystem>().enabled = false;
		allBG.SetActive(true);
		DisableVehControls(false);
		ShowAdd();
	}
	/// <summary>
	/// In sniper mode the joystick is skipped, since btn_Sniper already hid it; Player may be the
	/// sniper after a switch.
	/// </summary>
	public void DisableVehControls(bool active)
	{
		Player.SetActive(active);
	    if(!TimeController.isSniper)
		{
	joyStick.SetActive(active);
		}
		Btns.SetActive(active);
	}


	public void Btn_Main()
	{
		Application.LoadLevel(0);
	}
	public void Btn_Restart()
	{
		// Static, so it outlives the reload until the next Update clears it.
		restartcar = true;
			Application.LoadLevel(Application.loadedLevel);
	

		loading.SetActive(true);
	}
	public GameObject loading;
	
	public void Btn_Next()
	{
				// Always loads scene 2, unlike the Button_next collider, which loads the following
				// index.
				Application.LoadLevel(2);
		print ("Application");
	}
	IEnumerator Delay()
	{
		// A short wait after the exit dialog closes, then the game ends.
		yield return new WaitForSeconds(0.5f);
		Application.Quit();
	}
	public void Btn_Resume()
	{
		// Must run before the lines below, which undo the pause flag, the timeScale of 0, the mute
		// and the radar shutdown it leaves behind.
		Dia_Paused(false);
		
			if(!TimeController.isSniper)
			{
				character.GetComponent<RadarSystem>().enabled = true;
			}
			TimeController.isGamePaused = false;
			bar.gamepaused =false;
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
	}
	public static bool refillChecker;
	/// <summary>
	/// Places the sniper at sniperPos, hides the character and the joystick, and turns on the radar
	/// of the sniper's first child. Reassigning Player makes later DisableVehControls calls toggle
	/// the sniper instead of the character.
	/// </summary>
	public void btn_Sniper()
	{
		TimeController.isSniper = true;
		distanceMeter.isSniper = true;
		Btn_Sniper.SetActive(false);
		Btn_character.SetActive(true);
		// Position and rotation are copied before activation, so the sniper never appears at its
		// old pose.
		sniper.transform.position = sniperPos.transform.position;
		sniper.transform.rotation = sniperPos.transform.rotation;
		character.SetActive(false);
		joyStick.SetActive(false);
		sniper.transform.GetChild(0).GetComponent<RadarSystem>().enabled = true;
		sniper.SetActive(true);
		Player = sniper;
		btn_Punch = Btn_character;
	}
	/// <summary>
	/// Reverses btn_Sniper and points btn_Punch at Btn_Sniper; both isSniper flags must change
	/// together, since TimeController and distanceMeter each read their own.
	/// </summary>
	public void btn_Chracter()
	{
		TimeController.isSniper = false;
		distanceMeter.isSniper = false;
		Btn_Sniper.SetActive(true);
		Btn_character.SetActive(false);
		sniper.SetActive(false);
		character.SetActive(true);
		character.GetComponent<RadarSystem>().enabled = true;
		joyStick.SetActive(true);
		Player = character;
		btn_Punch = Btn_Sniper;
		
	}

}
