using UnityEngine;

/// <summary>
/// The game's shared state, on the object named "Controller" in each scene. Statics outlive scene
/// loads, so Start begins each run and reads the saved progress back.
/// </summary>
public class Controller : MonoBehaviour {
	
	public static bool canPlay;
	public static bool paused;
	public static bool finished;
	public static bool giro;
	public static bool magnet;
	public static bool police;
	public static bool showingQuestion;
	
	public static int level = 1;
	public static int Player = 1;
	public static int lives = 3;
	public static int showedCrossPromotion;
	
	// Unlock flags: 1 means the level is open.
	public static int level_02;
	public static int level_03;
	public static int level_04;
	public static int level_05;
	public static int level_06;
	public static int level_07;
	public static int level_08;
	public static int level_09;
	public static int level_10;
	public static int level_11;
	public static int level_12;
	
	public static float score;
	/// <summary>
	/// The score multiplier: every score line multiplies by it.
	/// </summary>
	public static float times = 1;
	public static float distance;
	public static float highspeed;
	public static float policescape;
	public static float objective;
	public static float time;
	public static float total;
	public static float totalAmount;
	
	public static float level_01_price = 0;
	public static float level_02_price = 1000;
	public static float level_03_price = 2000;
	public static float level_04_price = 3000;
	public static float level_05_price = 4000;
	public static float level_06_price = 5000;
	public static float level_07_price = 6000;
	public static float level_08_price = 7000;
	public static float level_09_price = 8000;
	public static float level_10_price = 9000;
	public static float level_11_price = 10000;
	public static float level_12_price = 11000;
	
	public static string music = "ON";
	public static string controls = "Tilt the device to steer.";
	
	// Use this for initialization
	void Start () {
		
		// A new run; the level is a selection, not saved progress, so it is left as chosen.
		canPlay = false;
		finished = false;
		score = 0;
		distance = 0;
		highspeed = 0;
		policescape = 0;
		police = false;
		
		level_02 = PlayerPrefs.GetInt("level_02");
		level_03 = PlayerPrefs.GetInt("level_03");
		level_04 = PlayerPrefs.GetInt("level_04");
		level_05 = PlayerPrefs.GetInt("level_05");
		level_06 = PlayerPrefs.GetInt("level_06");
		level_07 = PlayerPrefs.GetInt("level_07");
		level_08 = PlayerPrefs.GetInt("level_08");
		level_09 = PlayerPrefs.GetInt("level_09");
		level_10 = PlayerPrefs.GetInt("level_10");
		level_11 = PlayerPrefs.GetInt("level_11");
		level_12 = PlayerPrefs.GetInt("level_12");
		total = PlayerPrefs.GetFloat("total");
		music = PlayerPrefs.GetString("music", music);
		
		if (music == "ON")
			audio.Play();
		
	}
	
	/// <summary>
	/// Sent by ScoreTable_Button_Next once it has advanced the level and set its unlock flag.
	/// </summary>
	void SetInt () {
		
		total += score;
		Save();
		
	}
	
	/// <summary>
	/// Sent by Config_Button_Reset: locks levels 2 to 12 again and clears the total.
	/// </summary>
	void ResetInt () {
		
		level_02 = 0;
		level_03 = 0;
		level_04 = 0;
		level_05 = 0;
		level_06 = 0;
		level_07 = 0;
		level_08 = 0;
		level_09 = 0;
		level_10 = 0;
		level_11 = 0;
		level_12 = 0;
		total = 0;
		level = 1;
		Save();
		
	}
	
	void Save () {
		
		PlayerPrefs.SetInt("level_02", level_02);
		PlayerPrefs.SetInt("level_03", level_03);
		PlayerPrefs.SetInt("level_04", level_04);
		PlayerPrefs.SetInt("level_05", level_05);
		PlayerPrefs.SetInt("level_06", level_06);
		PlayerPrefs.SetInt("level_07", level_07);
		PlayerPrefs.SetInt("level_08", level_08);
		PlayerPrefs.SetInt("level_09", level_09);
		PlayerPrefs.SetInt("level_10", level_10);
		PlayerPrefs.SetInt("level_11", level_11);
		PlayerPrefs.SetInt("level_12", level_12);
		PlayerPrefs.SetFloat("total", total);
		
	}
	
	// Sent by Config_Button_Music after it has flipped Controller.music.
	void MusicOn () {
		audio.Play();
		PlayerPrefs.SetString("music", music);
	}
	
	void MusicOff () {
		audio.Stop();
		PlayerPrefs.SetString("music", music);
	}
}
