/*
 * Drains the shared fuel value every frame by an amount loaded from PlayerPrefs, sizes and colours
 * the bar to match, and reports level failure once the fuel runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressBar_petrol : MonoBehaviour
{
    public Image Yakitresim;
    public static float yakit;
    bool get;
    public float petrolempty1;
    public float fuelValue;
    public int fuelchecker;
    public int highscore;
    public Text fueltext;
    public Image fuel;
    // Use this for initialization
    void Start()
    {
        highscore= PlayerPrefs.GetInt("highscore6");
        yakit = 114.95f;
        fuelValue = PlayerPrefs.GetFloat("fuelValue");
        fuelchecker = PlayerPrefs.GetInt("fuelchecker");
        petrolempty1 = PlayerPrefs.GetFloat("petrolempty4");
        fueltext.enabled = false;
        fuel.enabled = false;
        // When fuelchecker is 1, the saved drain drops by fuelValue once, and the flag is cleared.
        // Example: 0.12 becomes 0.10.
        if (fuelchecker == 1)
        {
            petrolempty1 = petrolempty1 - fuelValue;
            PlayerPrefs.SetFloat("petrolempty4", petrolempty1);
            PlayerPrefs.SetInt("fuelchecker", 0);
        }
        // With a stored score below 5, the drain is forced back to 0.12 and saved, which overrides
        // any reduction made just above.
        if (highscore < 5)
        {
            petrolempty1 =0.12f;
            PlayerPrefs.SetFloat("petrolempty4", petrolempty1);
            petrolempty1 = PlayerPrefs.GetFloat("petrolempty4");
        }
    }
    public void StartGmae()
    {

    }
    // Update is called once per frame
    void Update()
    {
        if (yakit > 0 && !GameController.stopallwork)
        {
            // The bar width equals the fuel value, so a full 114.95 gives a bar 114.95 wide; the
            // drain is per frame and is not scaled by time.
            Yakitresim.rectTransform.sizeDelta = new Vector2(yakit, 100);
            yakit -= petrolempty1;

        }
        else if (yakit <= 0)
        {
            // LevelFailed is called again on every frame while the fuel stays at zero.
            yakit = 0;
            LevelFailedSound.instance.LevelFailed();
        }
        if (yakit > 30)
        {

            Yakitresim.color = Color.green;
            fueltext.enabled = false;
            fuel.enabled = false;
        }
        else if (yakit < 30 && yakit > 25)
        {

            // The warning turns on only strictly between 25 and 30; from 25 down to 1 the last
            // state stays as it was.
            Yakitresim.color = Color.red;
            fueltext.enabled = true;
            fuel.enabled = true;
        }
        else if (yakit < 1)
        {
            fueltext.enabled = false;
            fuel.enabled = false;
        }

    }
    public void soundOn()
    {

    }
}
