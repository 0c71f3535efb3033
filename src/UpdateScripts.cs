/*
 * Runs an upgrade shop in which the saved score (highscore7) is spent on four car upgrades:
 * engine, suspension, fuel and brake. Each upgrade has a saved price that rises by 500 with every
 * purchase. Start loads the score and prices from PlayerPrefs, and Update redraws the price texts
 * and level labels every frame from those fields, so a purchase method only changes and saves the
 * fields. Each purchase also adds to a saved stat value and sets a saved flag. Other buttons open
 * a level-select or car-selection scene or replay a click sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UpdateScripts : MonoBehaviour {
	public AudioSource audio;

	public Text scoreText;   
	public Text Engine_Text;
	public Text Sus_Text; 
	public Text Fuel_Text;
	public Text Brake_Text;

	public Button Engine_coin;   
	public Button Suspension_coin;
	public Button Fuel_coin;
	public Button Brake_coin;



	public  string Upgrade_Level_1="Upgrade 1/4";   
	public  string Upgrade_Level_2="Upgrade 2/4";
	public  string Upgrade_Level_3="Upgrade 3/4";
	public  string Upgrade_Level_4="Upgraded";


	public int enginechecker,suspensionchecker;
	public int highscore;

	public int E_Upgrade_Price;   
	public int S_Upgrade_Price;
	public int F_Upgrade_Price;
	public int B_Upgrade_Price;

	public Text E_Upgrade_Lvl;   
	public Text S_Upgrade_Lvl;
	public Text F_Upgrade_Lvl;
	public Text B_Upgrade_Lvl;

	public int updatespeed;  
	public float suspensionvalue; 
	public int updatedbrake;
	public int brakespeedcheck;
	public int fuelchecker = 0;
	public float fuelValue;
	public int carselected;

	public GameObject bacgroundbg1;
	public GameObject bacgroundbg2;
	public GameObject bacgroundbg3;

	public int bgcheck1;
	public int bgcheck2;
	public int bgcheck3;
	public int bg2checker;
	/// <summary>
	/// The score, prices and scene choice are read from PlayerPrefs, where a missing key gives 0,
	/// so a fresh save starts every price at 0; that matches no level label until the first
	/// purchase raises it to 500.
	/// </summary>
	void Start()
	{
		bg2checker = PlayerPrefs.GetInt ("bg2checker");
		audio = GetComponent<AudioSource> ();
		highscore = PlayerPrefs.GetInt ("highscore7");  
		scoreshow ();
		E_Upgrade_Price = PlayerPrefs.GetInt ("E_Upgrade_Price39");
		// Prices here only move from 0 in steps of 500, so a price above 1500 means the 2000 cap
		// is reached and the buy button is hidden.
		if (E_Upgrade_Price > 1500) 
		{
			Engine_coin.gameObject.SetActive (false);
		}
		S_Upgrade_Price = PlayerPrefs.GetInt ("S_Upgrade_Price30");
		if (S_Upgrade_Price > 1500) 
		{
			Suspension_coin.gameObject.SetActive (false);
		}
		F_Upgrade_Price = PlayerPrefs.GetInt ("F_Upgrade_Price8");
		if (F_Upgrade_Price == 2000) {
			Fuel_coin.gameObject.SetActive (false);
		}
		B_Upgrade_Price = PlayerPrefs.GetInt ("B_Upgrade_Price7");
		if (B_Upgrade_Price > 1500) 
		{
			Brake_coin.gameObject.SetActive (false);
		}
		if (highscore < 10) {
			UpgradeShow ();
		}
		UpgradePriceShow ();
		UpgradeShow ();

		// The four purchase flags are cleared and saved on each start, so a stored 1 under these
		// keys only marks an upgrade bought since this screen was last opened.
		enginechecker = 0;
		PlayerPrefs.SetInt ("enginechecker",enginechecker);
		suspensionchecker = 0;
		PlayerPrefs.SetInt("suspensionchecker1",suspensionchecker);
		brakespeedcheck = 0;
		PlayerPrefs.SetInt("brakespeedcheck",brakespeedcheck);
		fuelchecker = 0;
		PlayerPrefs.SetInt("fuelchecker",fuelchecker);
		bgcheck1 = PlayerPrefs.GetInt ("bgcheck1");
		bgcheck2 = PlayerPrefs.GetInt ("bgcheck2");
		bgcheck3 = PlayerPrefs.GetInt ("bgcheck3");
	}

	/// <summary>
	/// Redrawing every frame keeps the price texts and level labels in step with the fields after
	/// any purchase; the score text is refreshed separately through scoreshow.
	/// </summary>
	void Update()
	{
		UpgradeShow ();
		UpgradePriceShow ();
	}
	/// <summary>
	/// Chooses the level-select scene from bg2checker: the value loaded in Start decides whether
	/// LevelPage is requested, while 1 and 2, read again from PlayerPrefs first, request LevelPage2
	/// and LevelPage3.
	/// </summary>
	public void play()
	{
		if (bg2checker == 0) 
		{
			Application.LoadLevel ("LevelPage");
		}
		bg2checker = PlayerPrefs.GetInt ("bg2checker");
		if (bg2checker == 1) 
		{
			Application.LoadLevel ("LevelPage2");
		} 
		else if (bg2checker == 2)
	{
			Application.LoadLevel ("LevelPage3");

}
	}

	public void scoreshow()
	{   
		// Concatenating with an empty string turns the int into its decimal text, so 1200 shows as
		// "1200".
		scoreText.text = string.Empty + highscore; 
	}

	public void UpgradePriceShow()
	{
		// At the 2000 cap the price text is left as it is, and UpgradeShow disables it instead.
		if (E_Upgrade_Price != 2000) {
			Engine_Text.text = string.Empty + E_Upgrade_Price;
		}
		if (S_Upgrade_Price != 2000) {
			Sus_Text.text = string.Empty + S_Upgrade_Price;
		}
		if (F_Upgrade_Price != 2000) {
			Fuel_Text.text = string.Empty + F_Upgrade_Price;
		}
		if (B_Upgrade_Price != 2000) {
			Brake_Text.text = string.Empty + B_Upgrade_Price;
		}

	}

	/// <summary>
	/// Maps each price to a level label: 500, 1000 and 1500 show levels 1 to 3 of 4, and 2000 or
	/// more shows Upgraded and hides that upgrade's button and price text. A price of 0 matches no
	/// branch, so the label keeps its scene text.
	/// </summary>
	public void UpgradeShow()
	{    
		//Upgrade Shows
		if (E_Upgrade_Price == 500) {
			E_Upgrade_Lvl.text = Upgrade_Level_1; 
		}
		if (S_Upgrade_Price == 500) {
			S_Upgrade_Lvl.text = Upgrade_Level_1; 
		}
		if (F_Upgrade_Price == 500) {
			F_Upgrade_Lvl.text = Upgrade_Level_1; 
		}
		if (B_Upgrade_Price == 500) {
			B_Upgrade_Lvl.text = Upgrade_Level_1; 
		}
		//Upgrade Shows
		if (E_Upgrade_Price == 1000) {
			E_Upgrade_Lvl.text = Upgrade_Level_2; 
		}
		if (S_Upgrade_Price == 1000) {
			S_Upgrade_Lvl.text = Upgrade_Level_2; 
		}
		if (F_Upgrade_Price == 1000) {
			F_Upgrade_Lvl.text = Upgrade_Level_2; 
		}
		if (B_Upgrade_Price == 1000) {
			B_Upgrade_Lvl.text = Upgrade_Level_2; 
		}
		//Upgrade Shows
		if (E_Upgrade_Price == 1500) {
			E_Upgrade_Lvl.text = Upgrade_Level_3; 
		}
		if (S_Upgrade_Price == 1500) {
			S_Upgrade_Lvl.text = Upgrade_Level_3; 
		}
		if (F_Upgrade_Price == 1500) {
			F_Upgrade_Lvl.text = Upgrade_Level_3; 
		}
		if (B_Upgrade_Price == 1500) {
			B_Upgrade_Lvl.text = Upgrade_Level_3; 
		}
		//Upgrade Shows
		if (E_Upgrade_Price >= 2000) {
			E_Upgrade_Lvl.text = Upgrade_Level_4;
			Engine_coin.gameObject.SetActive (false);
			Engine_Text.enabled = false;  
		}
		if (S_Upgrade_Price >= 2000) {
			S_Upgrade_Lvl.text = Upgrade_Level_4; 
			Suspension_coin.gameObject.SetActive (false);
			Sus_Text.enabled = false; 
		}
		if (F_Upgrade_Price >= 2000) {
			F_Upgrade_Lvl.text = Upgrade_Level_4; 
			Fuel_coin.gameObject.SetActive (false);
			Fuel_Text.enabled = false; 
		}
		if (B_Upgrade_Price >= 2000) {
			B_Upgrade_Lvl.text = Upgrade_Level_4;
			Brake_coin.gameObject.SetActive (false);
			Brake_Text.enabled = false; 
		}
	}

	/// <summary>
	/// Buys one engine level only when the score is strictly greater than the price. For example,
	/// score 1200 and price 1000 leave score 200 and price 1500, add 200 to updatespeed and save
	/// all three. A score equal to the price does not buy.
	/// </summary>
	public void EngineUpdateWork()
	{
		// No purchase happens once the price has reached 2000, the Upgraded level.
		if (E_Upgrade_Price != 2000) {
			if (highscore > E_Upgrade_Price) {
				highscore = highscore - E_Upgrade_Price;
				PlayerPrefs.SetInt ("highscore7", highscore);  
				scoreshow ();
				E_Upgrade_Price = E_Upgrade_Price + 500;
				PlayerPrefs.SetInt ("E_Upgrade_Price39", E_Upgrade_Price);
				updatespeed = updatespeed + 200;
				enginechecker = 1;
				PlayerPrefs.SetInt ("enginechecker", enginechecker);
				PlayerPrefs.SetInt ("updatespeed", updatespeed);
			}
		}

	}

	/// <summary>
	/// Follows the same purchase rule as the engine, but each level adds 0.75 to suspensionvalue,
	/// which is saved as a float under suspensionvalue8.
	/// </summary>
	public void SuspensionUpdateWork()
	{
		if (S_Upgrade_Price != 2000) {
			if (highscore > S_Upgrade_Price) {
				highscore = highscore - S_Upgrade_Price;
				PlayerPrefs.SetInt ("highscore7", highscore);  
				scoreshow ();
				S_Upgrade_Price = S_Upgrade_Price + 500;
				PlayerPrefs.SetInt ("S_Upgrade_Price30", S_Upgrade_Price);
				suspensionchecker = 1;
				PlayerPrefs.SetInt ("suspensionchecker1", suspensionchecker);

				suspensionvalue = suspensionvalue + 0.75f;
				PlayerPrefs.SetFloat ("suspensionvalue8", suspensionvalue);
			}
		}
	}
	/// <summary>
	/// Follows the same purchase rule; each level adds 0.02 to fuelValue and saves it as a float.
	/// </summary>
	public void FuelUpdateWork()
	{
		if (F_Upgrade_Price != 2000) {
			if (highscore > F_Upgrade_Price) {
				highscore = highscore - F_Upgrade_Price;
				PlayerPrefs.SetInt ("highscore7", highscore);  
				scoreshow ();
				F_Upgrade_Price = F_Upgrade_Price + 500;
				PlayerPrefs.SetInt ("F_Upgrade_Price8", F_Upgrade_Price);
				fuelchecker = 1;
				PlayerPrefs.SetInt ("fuelchecker", fuelchecker);

				fuelValue = fuelValue + 0.02f;
				PlayerPrefs.SetFloat ("fuelValue", fuelValue);
			}
		}
	}
	/// <summary>
	/// Follows the same purchase rule; each level adds 100 to updatedbrake, which is saved under
	/// updatedbrake3.
	/// </summary>
	public void BrakeUpdateWork()
	{
		if (B_Upgrade_Price != 2000) {
			if (highscore > B_Upgrade_Price) {
				highscore = highscore - B_Upgrade_Price;
				PlayerPrefs.SetInt ("highscore7", highscore);  
				scoreshow ();
				B_Upgrade_Price = B_Upgrade_Price + 500;
				PlayerPrefs.SetInt ("B_Upgrade_Price7", B_Upgrade_Price);
				brakespeedcheck = 1;
				PlayerPrefs.SetInt ("brakespeedcheck", brakespeedcheck);
				updatedbrake = updatedbrake + 100;
				PlayerPrefs.SetInt ("updatedbrake3", updatedbrake);
			}
		}
	}   
	/// <summary>
	/// Loads the CarSelection scene by name.
	/// </summary>
	public void BackClick()
	{
		Application.LoadLevel ("CarSelection");
	}
	/// <summary>
	/// Works the same as SoundChecker.Down: 0 mutes this object's AudioSource, 1 unmutes and plays
	/// it, and any other value leaves it unchanged.
	/// </summary>
	public void Down()
	{
		if (MainMenuController1.soundclick == 0) {
			audio.mute = true;
		} else if (MainMenuController1.soundclick == 1) {
			audio.mute = false;
			audio.Play ();
		}

	}
}
