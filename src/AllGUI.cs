/*
 * Handles clicks for many menu and in-game objects by branching on the clicked object's name, so
 * one script can be attached to each button. Clicks load scenes, store the level and input mode in
 * PlayerPrefs, toggle pause through Time.timeScale, or open web pages. Start seeds default
 * preferences, and Update wipes all of them while C is held.
 */
using UnityEngine;

public class AllGUI : MonoBehaviour {
	
	public GameObject StartButton;
	public GameObject PauseButton;
	public GameObject box;
	public GameObject startbutton;
	public GameObject settingbutton;
	
	void Start() {
		// Defaults are written only until "Init" reads "true", so after a DeleteAll the next Start
		// writes them again.
		if(PlayerPrefs.GetString("Init")!="true") {
			PlayerPrefs.SetString("isGravity", "false");
			PlayerPrefs.SetInt("level", 1);
			
			PlayerPrefs.SetString("Init", "true");
		}
	}
	
	void Update () {
		if (Input.GetKey(KeyCode.C)) {
			PlayerPrefs.DeleteAll();
			print("ddCC");
			
		}
	}
	
	void OnMouseDown() {
		if (gameObject.name == "StartGame") {
			
			// The scene name comes from the stored level, e.g. level 2 loads "Level2", and the
			// seeded default of 1 loads "Level1".
			Application.LoadLevel("Level"+PlayerPrefs.GetInt("level"));
		}
		if (gameObject.name == "setting") {
			Application.Quit();
		}
		if (gameObject.name == "back") {
			// Moves box to x=10 and puts both buttons back at fixed x positions, keeping each
			// object's current y.
			box.transform.position = new Vector3(10f,box.transform.position.y,0);
			settingbutton.transform.position = new Vector3(0.3587029f,settingbutton.transform.position.y,0);
			startbutton.transform.position = new Vector3(0.3733687f,startbutton.transform.position.y,0);
			print("ddd");
		}
		
		if (gameObject.name == "Level1") {
			PlayerPrefs.SetInt("level", 1);
		}
		if (gameObject.name == "Level2") {
			PlayerPrefs.SetInt("level", 2);
		}
		
		if (gameObject.name == "tilt") {
			PlayerPrefs.SetString("isGravity", "true");	
		}
		if (gameObject.name == "touch") {
			PlayerPrefs.SetString("isGravity", "false");	
		}
		
		
		if (gameObject.name == "Start") {
			
			print("sStarts");
			
			
			PauseButton.SetActive(true);
			StartButton.SetActive(false);
			
			
			// Resumes time-scaled motion that Pause froze with 0, and the two buttons swap
			// visibility so only the relevant one shows.
			Time.timeScale = 1;
		}
		if (gameObject.name == "Pause") {
			
			PauseButton.SetActive(false);
			StartButton.SetActive(true);
			
			Time.timeScale = 0;
		}
		if (gameObject.name == "Back") {
			Application.LoadLevel("Start");
		}
		
		
		if (gameObject.name == "Restart") 
			Application.LoadLevel(Application.loadedLevel);
		if (gameObject.name == "More") 
			Application.LoadLevel("More");
		if (gameObject.name == "Website") 
			Application.OpenURL("http://www.gamestudio.example/");
		if (gameObject.name == "Reviews") 
			Application.OpenURL("https://itunes.apple.com/en/app/line-down-fall-down/id882293274?l=zh&ls=1&mt=8"); 
	}
}
