/*
 * Runs the car-selection screen for six cars: car 1 is free, and cars 2–6 are bought with the coin
 * total saved under the PlayerPrefs key "highscore7". Start loads that total and each car's saved
 * ownership value, then draws the UI with car 1 selected. Each carNselect method, wired to a
 * button, first resets every widget to its locked look and then restores the unlocked look for
 * every owned car. Each BuyN method subtracts the price, saves the new total and the ownership
 * value, and unlocks the car in place. All methods share the in-memory checker fields, so later
 * select calls see a purchase without rereading PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarSelectionController : MonoBehaviour
{
    /// <summary>
    /// Start reassigns this from the AudioSource on this same GameObject, replacing anything set in
    /// the inspector. The GameObject must carry one, because Start mutes it at once and Down plays
    /// it.
    /// </summary>
    public AudioSource audio;
    /// <summary>
    /// The coin total, used both as the spending balance and for display. Start loads it from
    /// "highscore7", which gives 0 when the key is absent. Each successful purchase lowers it and
    /// writes it back to the same key.
    /// </summary>
    public int highscore;
    public Text highscoreText;

    /// <summary>
    /// Per-car "selected" markers; at most one is active after a select call. Car 1's marker is
    /// switched sometimes through its Button component's enabled flag and sometimes through its
    /// GameObject, and these two switches are independent of each other.
    /// </summary>
    public Button slectbutton1;
    public Button slectbutton2;
    public Button slectbutton3;
    public Button slectbutton4;
    public Button slectbutton5;
    public Button slectbutton6;

    /// <summary>
    /// Car pictures shown on the road. Each select method enables exactly the one for the chosen
    /// car, whether or not it is owned, so a locked car can still be previewed.
    /// </summary>
    public Image SelectcarOnRoad1;
    public Image SelectcarOnRoad2;
    public Image SelectcarOnRoad3;
    public Image SelectcarOnRoad4;
    public Image SelectcarOnRoad5;
    public Image SelectcarOnRoad6;

    /// <summary>
    /// Dialog-box images. The select methods always enable car 1's, and enable each other car's
    /// only while that car counts as owned.
    /// </summary>
    public Image SelectCaronDialogeBox1;
    public Image SelectCaronDialogeBox2;
    public Image SelectCaronDialogeBox3;
    public Image SelectCaronDialogeBox4;
    public Image SelectCaronDialogeBox5;
    public Image SelectCaronDialogeBox6;

    /// <summary>
    /// Lock overlays for cars 2–6, enabled by default and disabled for owned cars. The lockedcarN
    /// images below play the same role but are toggled through their GameObjects rather than the
    /// Image component.
    /// </summary>
    public Image Lockcar2;
    public Image Lockcar3;
    public Image Lockcar4;
    public Image Lockcar5;
    public Image Lockcar6;

    public Image lockedcar2;
    public Image lockedcar3;
    public Image lockedcar4;
    public Image lockedcar5;
    public Image lockedcar6;

    /// <summary>
    /// Price labels for cars 2–6. Each is hidden, together with the matching coin icon, once its
    /// car is owned.
    /// </summary>
    public Text Text2;
    public Text Text3;
    public Text Text4;
    public Text Text5;
    public Text Text6;

    public Image coin2;
    public Image coin3;
    public Image coin4;
    public Image coin5;
    public Image coin6;

    public int carsel;

    /// <summary>
    /// Ownership values read from PlayerPrefs. Car 2 counts as owned when its value is 2, and cars
    /// 3–6 when theirs is 1. Buy2 stores 2 and Buy3–Buy6 store 1, so each purchase writes the value
    /// its check looks for. The value 0, which PlayerPrefs returns for a missing key, means locked
    /// for every car.
    /// </summary>
    int car2Checker;
    int car3Checker;
    int car4Checker;
    int car5Checker;
    int car6Checker;

    /// <summary>
    /// Prices are assigned in Start rather than at declaration, so they stay 0 until Start has run.
    /// Cars 2–6 then cost 1000, 2000, 3000, 4000 and 5000.
    /// </summary>
    int car2Price;
    int car3Price;
    int car4Price;
    int car5Price;
    int car6Price;

    bool car2boolcheck;
    bool car3boolcheck;
    bool car4boolcheck;
    bool car5boolcheck;
    bool car6boolcheck;

    /// <summary>
    /// Buy buttons. A select method activates only the chosen car's button, and that car's owned
    /// branch deactivates it again, so a buy button remains visible only while a locked car is
    /// being viewed.
    /// </summary>
    public Button buy2;
    public Button buy3;
    public Button buy4;
    public Button buy5;
    public Button buy6;

    /// <summary>
    /// The play button, which calls play() to load the game scene. It is hidden when a locked car
    /// is chosen, and the owned branches show it again.
    /// </summary>
    public Button play1;
    public Button Backbutton;

    /// <summary>
    /// Flags saved under the keys "check1"–"check6". On every load, Start writes 1 for car 1 and 0
    /// for the rest. Selecting or buying an owned car writes 1 for that car. Nothing after Start
    /// sets a flag back to 0, so several flags can be 1 at once.
    /// </summary>
    public int check1;
    public int check2;
    public int check3;
    public int check4;
    public int check5;
    public int check6;


    // Start is called before the first frame update
    void Start()
    {
        // This must run before carHighScoreText, which only formats the current value of the
        // field.
        highscore=PlayerPrefs.GetInt("highscore7");
        carHighScoreText();

        slectbutton1.gameObject.SetActive(true);

        // The mute that follows keeps the screen silent until Down applies the sound setting.
        audio = GetComponent<AudioSource>();

        audio.mute = true;

        // Car 1 is the default selection, so its marker, road picture and dialog box are shown.
        // Cars 2–6 start from the locked look until their saved values are checked further down.
        slectbutton1.enabled = true;
        slectbutton2.gameObject.SetActive(false);
        slectbutton3.gameObject.SetActive(false);
        slectbutton4.gameObject.SetActive(false);
        slectbutton5.gameObject.SetActive(false);
        slectbutton6.gameObject.SetActive(false);

        SelectcarOnRoad1.enabled = true;
        SelectcarOnRoad2.enabled = false;
        SelectcarOnRoad3.enabled = false;
        SelectcarOnRoad4.enabled = false;
        SelectcarOnRoad5.enabled = false;
        SelectcarOnRoad6.enabled = false;

        SelectCaronDialogeBox1.enabled = true;
        SelectCaronDialogeBox2.enabled = false;
        SelectCaronDialogeBox3.enabled = false;
        SelectCaronDialogeBox4.enabled = false;
        SelectCaronDialogeBox5.enabled = false;
        SelectCaronDialogeBox6.enabled = false;

        // The locked look for cars 2–6 consists of the lock overlay, the locked image, the price
        // label and the coin icon, all switched on.
        Lockcar2.enabled = true;
        Lockcar3.enabled = true;
        Lockcar4.enabled = true;
        Lockcar5.enabled = true;
        Lockcar6.enabled = true;

        lockedcar2.gameObject.SetActive(true);
        lockedcar3.gameObject.SetActive(true);
        lockedcar4.gameObject.SetActive(true);
        lockedcar5.gameObject.SetActive(true);
        lockedcar6.gameObject.SetActive(true);

        Text2.enabled = true;
        Text3.enabled = true;
        Text4.enabled = true;
        Text5.enabled = true;
        Text6.enabled = true;

        coin2.enabled = true;
        coin3.enabled = true;
        coin4.enabled = true;
        coin5.enabled = true;
        coin6.enabled = true;

        play1.gameObject.SetActive(true);

        // No buy button is shown at load, because car 1 is free and is the car selected.
        buy2.gameObject.SetActive(false);
        buy3.gameObject.SetActive(false);
        buy4.gameObject.SetActive(false);
        buy5.gameObject.SetActive(false);
        buy6.gameObject.SetActive(false);

        car2Price = 1000;
        car3Price = 2000;
        car4Price = 3000;
        car5Price = 4000;
        car6Price = 5000;

        // The selection flags are reset on every visit: check1 becomes 1 and check2–check6 become
        // 0, each written to PlayerPrefs immediately.
        check1 = 1;
        PlayerPrefs.SetInt("check1", check1);

        check2 = 0;
       PlayerPrefs.SetInt("check2", check2);
        check3 = 0;
        PlayerPrefs.SetInt("check3", check3);
        check4 = 0;
        PlayerPrefs.SetInt("check4", check4);
        check5 = 0;
        PlayerPrefs.SetInt("check5", check5);
        check6 = 0;
        PlayerPrefs.SetInt("check6", check6);




        // Each car's saved ownership value is loaded here. If the value marks the car owned, its
        // price label, coin and lock visuals are hidden and its dialog box is shown. Its select
        // marker stays inactive, because only car 1 is selected at load.
        car2Checker = PlayerPrefs.GetInt("car2Checker23");
      
            // Only car 2 is compared with 2, which matches the value Buy2 saves under
            // "car2Checker23".
            if (car2Checker == 2)
            {
                Text2.enabled = false;
                coin2.enabled = false;
                play1.gameObject.SetActive(true);
                buy2.gameObject.SetActive(false);
                Lockcar2.enabled = false;
                SelectCaronDialogeBox2.enabled = true;
                lockedcar2.gameObject.SetActive(false);
        }
        // Cars 3–6 follow the same pattern, checking for the value 1, each under its own key.
        car3Checker = PlayerPrefs.GetInt("car3Checker9");

        if (car3Checker == 1)
        {
            Text3.enabled = false;
            coin3.enabled = false;
            play1.gameObject.SetActive(true);
            buy3.gameObject.SetActive(false);
            Lockcar3.enabled = false;
            SelectCaronDialogeBox3.enabled = true;
            lockedcar3.gameObject.SetActive(false);
        }
        car4Checker = PlayerPrefs.GetInt("car4Checker7");

        if (car4Checker == 1)
        {
            Text4.enabled = false;
            coin4.enabled = false;
            play1.gameObject.SetActive(true);
            buy4.gameObject.SetActive(false);
            Lockcar4.enabled = false;
            SelectCaronDialogeBox4.enabled = true;
            lockedcar4.gameObject.SetActive(false);
        }
        car5Checker = PlayerPrefs.GetInt("car5Checker4");

        if (car5Checker == 1)
        {
            Text5.enabled = false;
            coin5.enabled = false;
            play1.gameObject.SetActive(true);
            buy5.gameObject.SetActive(false);
            Lockcar5.enabled = false;
            SelectCaronDialogeBox5.enabled = true;
            lockedcar5.gameObject.SetActive(false);
        }
        car6Checker = PlayerPrefs.GetInt("car6Checker5");

        if (car6Checker == 1)
        {
            Text6.enabled = false;
            coin6.enabled = false;
            play1.gameObject.SetActive(true);
            buy6.gameObject.SetActive(false);
            Lockcar6.enabled = false;
            SelectCaronDialogeBox6.enabled = true;
            lockedcar6.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// When the balance is below 5, this clears all five in-memory ownership values to 0, so later
    /// select calls draw cars 2–6 as locked. The saved PlayerPrefs values are left untouched, so
    /// the next Start restores ownership from them.
    /// </summary>
    public void highscorechecker()
    {
        if (highscore<5)
        {
            
                car2Checker = 0;
                car3Checker = 0;
                car4Checker = 0;
                car5Checker = 0;
                car6Checker = 0;
        }
    
    }
    /// <summary>
    /// Shows the balance as plain digits. Concatenating with string.Empty turns the int into text,
    /// so 2500 becomes "2500".
    /// </summary>
    public void carHighScoreText()
    {
        highscoreText.text = string.Empty + highscore;

    }
    /// <summary>
    /// Selects the free car. Unlike the other select methods, it calls Down unconditionally because
    /// car 1 never needs buying, and it never activates a buy button.
    /// </summary>
    public void car1select()
    {
        Down();

        slectbutton1.gameObject.SetActive(true);
        slectbutton2.gameObject.SetActive(false);
        slectbutton3.gameObject.SetActive(false);
        slectbutton4.gameObject.SetActive(false);
        slectbutton5.gameObject.SetActive(false);
        slectbutton6.gameObject.SetActive(false);

        SelectcarOnRoad1.enabled = true;
        SelectcarOnRoad2.enabled = false;
        SelectcarOnRoad3.enabled = false;
        SelectcarOnRoad4.enabled = false;
        SelectcarOnRoad5.enabled = false;
        SelectcarOnRoad6.enabled = false;

        SelectCaronDialogeBox1.enabled = true;
        SelectCaronDialogeBox2.enabled = false;
        SelectCaronDialogeBox3.enabled = false;
        SelectCaronDialogeBox4.enabled = false;
        SelectCaronDialogeBox5.enabled = false;
        SelectCaronDialogeBox6.enabled = false;

        Lockcar2.enabled = true;
        Lockcar3.enabled = true;
        Lockcar4.enabled = true;
        Lockcar5.enabled = true;
        Lockcar6.enabled = true;

        Text2.enabled = true;
        Text3.enabled = true;
        Text4.enabled = true;
        Text5.enabled = true;
        Text6.enabled = true;
          
        coin2.enabled = true;
        coin3.enabled = true;
        coin4.enabled = true;
        coin5.enabled = true;
        coin6.enabled = true;

        play1.gameObject.SetActive(true);


        buy2.gameObject.SetActive(false);
        buy3.gameObject.SetActive(false);
        buy4.gameObject.SetActive(false);
        buy5.gameObject.SetActive(false);
        buy6.gameObject.SetActive(false);


        lockedcar2.gameObject.SetActive(true);
        lockedcar3.gameObject.SetActive(true);
        lockedcar4.gameObject.SetActive(true);
        lockedcar5.gameObject.SetActive(true);
        lockedcar6.gameObject.SetActive(true);

        // Records car 1 as selected in PlayerPrefs. Flags set earlier for other cars are left as
        // they were.
        check1 = 1;
        PlayerPrefs.SetInt("check1", check1);

        // The ownership checks below only restore each owned car's unlocked look. They never
        // activate that car's marker, so car 1 stays the only marked car. Here play1's Button
        // component is enabled, while its GameObject was already activated above.
        if (car4Checker == 1)
        {
            Text4.enabled = false;
            coin4.enabled = false;
            play1.enabled =true;
            buy4.gameObject.SetActive(false);
            Lockcar4.enabled = false;
            SelectCaronDialogeBox4.enabled = true;
            lockedcar4.gameObject.SetActive(false);
        }
        if (car3Checker == 1)
        {
            Text3.enabled = false;
            coin3.enabled = false;
            play1.enabled = true;
            buy3.gameObject.SetActive(false);
            Lockcar3.enabled = false;
            SelectCaronDialogeBox3.enabled = true;
            lockedcar3.gameObject.SetActive(false);

            SelectcarOnRoad4.enabled = false;
            SelectcarOnRoad2.enabled = false;
            SelectcarOnRoad5.enabled = false;
            SelectcarOnRoad6.enabled = false;
        }
        if (car2Checker == 2 )
        {
            Text2.enabled = false;
            coin2.enabled = false;
            play1.enabled = true;
            buy2.gameObject.SetActive(false);
            Lockcar2.enabled = false;
            SelectCaronDialogeBox2.enabled = true;
            lockedcar2.gameObject.SetActive(false);
        }
        if (car5Checker == 1)
        {
            Text5.enabled = false;
            coin5.enabled = false;
            play1.enabled = true;
            buy5.gameObject.SetActive(false);
            Lockcar5.enabled = false;
            SelectCaronDialogeBox5.enabled = true;
            lockedcar5.gameObject.SetActive(false);
        }
        if (car6Checker == 1)
        {
            Text6.enabled = false;
            coin6.enabled = false;
            play1.enabled = true;
            buy6.gameObject.SetActive(false);
            Lockcar6.enabled = false;
            SelectCaronDialogeBox6.enabled = true;
            lockedcar6.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Previews car 2. The shared reset draws everything as locked, shows car 2 on the road with
    /// its buy button, and hides play. The checks that follow unlock the owned cars. If car 2
    /// itself is owned, its marker and play come back and its buy button is hidden again.
    /// </summary>
    public void car2select()
    {
        // This disables the Button component of car 1's marker without deactivating its
        // GameObject. If car 2 turns out to be owned, the car 2 branch deactivates the GameObject
        // as well.
        slectbutton1.enabled = false;
        slectbutton2.gameObject.SetActive(false);
        slectbutton3.gameObject.SetActive(false);
        slectbutton4.gameObject.SetActive(false);
        slectbutton5.gameObject.SetActive(false);
        slectbutton6.gameObject.SetActive(false);

        SelectcarOnRoad1.enabled = false;
        SelectcarOnRoad2.enabled = true;
        SelectcarOnRoad3.enabled = false;
        SelectcarOnRoad4.enabled = false;
        SelectcarOnRoad5.enabled = false;
        SelectcarOnRoad6.enabled = false;

        // Car 1's dialog box is always on. The others stay off until an ownership check enables
        // them.
        SelectCaronDialogeBox1.enabled = true;
        SelectCaronDialogeBox2.enabled = false;
        SelectCaronDialogeBox3.enabled = false;
        SelectCaronDialogeBox4.enabled = false;
        SelectCaronDialogeBox5.enabled = false;
        SelectCaronDialogeBox6.enabled = false;

        Lockcar2.enabled = true;
        Lockcar3.enabled = true;
        Lockcar4.enabled = true;
        Lockcar5.enabled = true;
        Lockcar6.enabled = true;

        
        Text2.enabled = true;
        Text3.enabled = true;
        Text4.enabled = true;
        Text5.enabled = true;
        Text6.enabled = true;

        coin2.enabled = true;
        coin3.enabled = true;
        coin4.enabled = true;
        coin5.enabled = true;
        coin6.enabled = true;
   
          

        // Play stays hidden for a locked car, so only the buy button is offered.
        play1.gameObject.SetActive(false);

        // The chosen car's buy button is shown before its ownership is known. The car 2 check
        // below hides it again if the car has already been bought.
        buy2.gameObject.SetActive(true);
        buy3.gameObject.SetActive(false);
        buy4.gameObject.SetActive(false);
        buy5.gameObject.SetActive(false);
        buy6.gameObject.SetActive(false);

        lockedcar2.gameObject.SetActive(true);
        lockedcar3.gameObject.SetActive(true);
        lockedcar4.gameObject.SetActive(true);
        lockedcar5.gameObject.SetActive(true);
        lockedcar6.gameObject.SetActive(true);

        // Owned cars other than the chosen one are drawn unlocked but unmarked, so the player
        // still sees which cars they own.
        if (car4Checker == 1)
        {
            Text4.enabled = false;
            coin4.enabled = false;
            play1.gameObject.SetActive(true);
            buy4.gameObject.SetActive(false);
            Lockcar4.enabled = false;
            SelectCaronDialogeBox4.enabled = true;
            lockedcar4.gameObject.SetActive(false);
        }
         if (car3Checker == 1)
        {
            Text3.enabled = false;
            coin3.enabled = false;
            play1.enabled = true;
            buy3.gameObject.SetActive(false);
            Lockcar3.enabled = false;
            SelectCaronDialogeBox3.enabled = true;
            lockedcar3.gameObject.SetActive(false);
        }
         // This runs only when car 2 is owned: the click sound plays, car 2 becomes the marked car
         // and check2 is saved as 1. In this method Down is reached only here, so selecting a
         // locked car makes no sound.
         if (car2Checker == 2)
        {
            Down();
            slectbutton2.gameObject.SetActive(true);
            slectbutton1.gameObject.SetActive(false);
            Text2.enabled = false;
            coin2.enabled = false;
            play1.gameObject.SetActive(true);
            buy2.gameObject.SetActive(false);
            Lockcar2.enabled = false;
            SelectCaronDialogeBox2.enabled = true;
            lockedcar2.gameObject.SetActive(false);
            SelectcarOnRoad3.enabled = false;
            SelectcarOnRoad4.enabled = false;
            SelectcarOnRoad3.enabled = false;
            SelectcarOnRoad5.enabled = false;
            SelectcarOnRoad6.enabled = false;
            // Car 2 is recorded in PlayerPrefs at the moment it is selected; a locked car 2 writes
            // nothing.
            check2 = 1;
            PlayerPrefs.SetInt("check2", check2);
        }
        if (car5Checker == 1)
        {
            Text5.enabled = false;
            coin5.enabled = false;
            play1.enabled = true;
            buy5.gameObject.SetActive(false);
            Lockcar5.enabled = false;
            SelectCaronDialogeBox5.enabled = true;
            lockedcar5.gameObject.SetActive(false);
        }
        if (car6Checker == 1)
        {
            Text6.enabled = false;
            coin6.enabled = false;
            play1.enabled = true;
            buy6.gameObject.SetActive(false);
            Lockcar6.enabled = false;
            SelectCaronDialogeBox6.enabled = true;
            lockedcar6.gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// Follows the same steps as car2select, for car 3: preview, buy button, then unlock the owned
    /// cars. The car 3 branch marks the car, plays the click through Down and saves check3.
    /// </summary>
    public void car3select()
    {
        slectbutton1.enabled = false;
        slectbutton2.gameObject.SetActive(false);
        slectbutton3.gameObject.SetActive(false);
        slectbutton4.gameObject.SetActive(false);
        slectbutton5.gameObject.SetActive(false);
        slectbutton6.gameObject.SetActive(false);

        SelectcarOnRoad1.enabled = false;
        SelectcarOnRoad2.enabled = false;
        SelectcarOnRoad3.enabled = true;
        SelectcarOnRoad4.enabled = false;
        SelectcarOnRoad5.enabled = false;
        SelectcarOnRoad6.enabled = false;

        SelectCaronDialogeBox1.enabled = true;
        SelectCaronDialogeBox2.enabled = false;
        SelectCaronDialogeBox3.enabled = false;
        SelectCaronDialogeBox4.enabled = false;
        SelectCaronDialogeBox5.enabled = false;
        SelectCaronDialogeBox6.enabled = false;

        Lockcar2.enabled = true;
        Lockcar3.enabled = true;
        Lockcar4.enabled = true;
        Lockcar5.enabled = true;
        Lockcar6.enabled = true;

        Text2.enabled = true;
        Text3.enabled = true;
        Text4.enabled = true;
        Text5.enabled = true;
        Text6.enabled = true;

        coin2.enabled = true;
        coin3.enabled = true;
        coin4.enabled = true;
        coin5.enabled = true;
        coin6.enabled = true;

        play1.gameObject.SetActive(false);

        buy2.gameObject.SetActive(false);
        buy3.gameObject.SetActive(true);
        buy4.gameObject.SetActive(false);
        buy5.gameObject.SetActive(false);
        buy6.gameObject.SetActive(false);

        lockedcar2.gameObject.SetActive(true);
        lockedcar3.gameObject.SetActive(true);
        lockedcar4.gameObject.SetActive(true);
        lockedcar5.gameObject.SetActive(true);
        lockedcar6.gameObject.SetActive(true);

        if (car4Checker == 1)
        {
            Text4.enabled = false;
            coin4.enabled = false;
            play1.enabled = true;
            buy4.gameObject.SetActive(false);
            Lockcar4.enabled = false;
            SelectCaronDialogeBox4.enabled = true;
            lockedcar4.gameObject.SetActive(false);
        }
        // car3Checker equals 1 once Buy3 has run, either in this session or in an earlier one
        // whose value Start read back.
        if (car3Checker == 1)
        {
            Down();

            slectbutton3.gameObject.SetActive(true);
            slectbutton1.gameObject.SetActive(false);
            Text3.enabled = false;
            coin3.enabled = false;
            play1.gameObject.SetActive(true);
            buy3.gameObject.SetActive(false);
            Lockcar3.enabled = false;
            SelectCaronDialogeBox3.enabled = true;
            lockedcar3.gameObject.SetActive(false);
            SelectcarOnRoad4.enabled = false;
            SelectcarOnRoad2.enabled = false;
            SelectcarOnRoad5.enabled = false;
            SelectcarOnRoad6.enabled = false;
            check3 = 1;
            PlayerPrefs.SetInt("check3", check3);
        }
        if (car2Checker == 2)
        {
            Text2.enabled = false;
            coin2.enabled = false;
            play1.enabled = true;
            buy2.gameObject.SetActive(false);
            Lockcar2.enabled = false;
            SelectCaronDialogeBox2.enabled = true;
            lockedcar2.gameObject.SetActive(false);
        }
        if (car5Checker == 1)
        {
            Text5.enabled = false;
            coin5.enabled = false;
            play1.enabled = true;
            buy5.gameObject.SetActive(false);
            Lockcar5.enabled = false;
            SelectCaronDialogeBox5.enabled = true;
            lockedcar5.gameObject.SetActive(false);
        }
        if (car6Checker == 1)
        {
            Text6.enabled = false;
            coin6.enabled = false;
            play1.enabled = true;
            buy6.gameObject.SetActive(false);
            Lockcar6.enabled = false;
            SelectCaronDialogeBox6.enabled = true;
            lockedcar6.gameObject.SetActive(false);
        }

    }
        /// <summary>
        /// Follows the same steps as car2select, for car 4. Here car 4's own branch runs first, and
        /// the checks for cars 3, 2, 5 and 6 after it only restore those cars' unlocked visuals.
        /// </summary>
        public void car4select()
    {
        slectbutton1.enabled = false;
        slectbutton2.gameObject.SetActive(false);
        slectbutton3.gameObject.SetActive(false);
        slectbutton4.gameObject.SetActive(false);
        slectbutton5.gameObject.SetActive(false);
        slectbutton6.gameObject.SetActive(false);

        SelectcarOnRoad1.enabled = false;
        SelectcarOnRoad2.enabled = false;
        SelectcarOnRoad3.enabled = false;
        SelectcarOnRoad4.enabled = true;
        SelectcarOnRoad5.enabled = false;
        SelectcarOnRoad6.enabled = false;

        SelectCaronDialogeBox1.enabled = true;
        SelectCaronDialogeBox2.enabled = false;
        SelectCaronDialogeBox3.enabled = false;
        SelectCaronDialogeBox4.enabled = false;
        SelectCaronDialogeBox5.enabled = false;
        SelectCaronDialogeBox6.enabled = false;

        Lockcar2.enabled = true;
        Lockcar3.enabled = true;
        Lockcar4.enabled = true;
        Lockcar5.enabled = true;
        Lockcar6.enabled = true;

        Text2.enabled = true;
        Text3.enabled = true;
        Text4.enabled = true;
        Text5.enabled = true;
        Text6.enabled = true;

        coin2.enabled = true;
        coin3.enabled = true;
        coin4.enabled = true;
        coin5.enabled = true;
        coin6.enabled = true;

        play1.gameObject.SetActive(false);

        buy2.gameObject.SetActive(false);
        buy3.gameObject.SetActive(false);
        buy4.gameObject.SetActive(true);
        buy5.gameObject.SetActive(false);
        buy6.gameObject.SetActive(false);

        lockedcar2.gameObject.SetActive(true);
        lockedcar3.gameObject.SetActive(true);
        lockedcar4.gameObject.SetActive(true);
        lockedcar5.gameObject.SetActive(true);
        lockedcar6.gameObject.SetActive(true);

        // Runs only when car 4 is owned: it plays the click, moves the marker from car 1 to car 4,
        // shows play and saves check4 as 1.
        if (car4Checker == 1)
        {
            Down();

            slectbutton4.gameObject.SetActive(true);
            slectbutton1.gameObject.SetActive(false);
            Text4.enabled = false;
            coin4.enabled = false;
            play1.gameObject.SetActive(true);
            buy4.gameObject.SetActive(false);
            Lockcar4.enabled = false;
            SelectCaronDialogeBox4.enabled = true;
            lockedcar4.gameObject.SetActive(false);
            SelectcarOnRoad3.enabled = false;
            SelectcarOnRoad2.enabled = false;
            SelectcarOnRoad5.enabled = false;
            SelectcarOnRoad6.enabled = false;
            check4 = 1;
            PlayerPrefs.SetInt("check4", check4);
        }
        if (car3Checker == 1)
        {
            Text3.enabled = false;
            coin3.enabled = false;
            play1.enabled = true;
            buy3.gameObject.SetActive(false);
            Lockcar3.enabled = false;
            SelectCaronDialogeBox3.enabled = true;
            lockedcar3.gameObject.SetActive(false);
        }
        if (car2Checker == 2)
        {
            Text2.enabled = false;
            coin2.enabled = false;
            play1.enabled = true;
            buy2.gameObject.SetActive(false);
            Lockcar2.enabled = false;
            SelectCaronDialogeBox2.enabled = true;
            lockedcar2.gameObject.SetActive(false);
            SelectcarOnRoad3.enabled = false;
        }
        if (car5Checker == 1)
        {
            Text5.enabled = false;
            coin5.enabled = false;
            play1.enabled = true;
            buy5.gameObject.SetActive(false);
            Lockcar5.enabled = false;
            SelectCaronDialogeBox5.enabled = true;
            lockedcar5.gameObject.SetActive(false);
        }
        if (car6Checker == 1)
        {
            Text6.enabled = false;
            coin6.enabled = false;
            play1.enabled = true;
            buy6.gameObject.SetActive(false);
            Lockcar6.enabled = false;
            SelectCaronDialogeBox6.enabled = true;
            lockedcar6.gameObject.SetActive(false);
        }

    }
        /// <summary>
        /// Follows the same steps as car2select, for car 5, with its own branch placed after the
        /// checks for cars 4, 3 and 2.
        /// </summary>
        public void car5select()
    {
        slectbutton1.enabled = false;
        slectbutton2.gameObject.SetActive(false);
        slectbutton3.gameObject.SetActive(false);
        slectbutton4.gameObject.SetActive(false);
        slectbutton5.gameObject.SetActive(false);
        slectbutton6.gameObject.SetActive(false);

        SelectcarOnRoad1.enabled = false;
        SelectcarOnRoad2.enabled = false;
        SelectcarOnRoad3.enabled = false;
        SelectcarOnRoad4.enabled = false;
        SelectcarOnRoad5.enabled = true;
        SelectcarOnRoad6.enabled = false;

        SelectCaronDialogeBox1.enabled = true;
        SelectCaronDialogeBox2.enabled = false;
        SelectCaronDialogeBox3.enabled = false;
        SelectCaronDialogeBox4.enabled = false;
        SelectCaronDialogeBox5.enabled = false;
        SelectCaronDialogeBox6.enabled = false;

        Lockcar2.enabled = true;
        Lockcar3.enabled = true;
        Lockcar4.enabled = true;
        Lockcar5.enabled = true;
        Lockcar6.enabled = true;

        Text2.enabled = true;
        Text3.enabled = true;
        Text4.enabled = true;
        Text5.enabled = true;
        Text6.enabled = true;

        coin2.enabled = true;
        coin3.enabled = true;
        coin4.enabled = true;
        coin5.enabled = true;
        coin6.enabled = true;

        play1.gameObject.SetActive(false);

        buy2.gameObject.SetActive(false);
        buy3.gameObject.SetActive(false);
        buy4.gameObject.SetActive(false);
        buy5.gameObject.SetActive(true);
        buy6.gameObject.SetActive(false);

        lockedcar2.gameObject.SetActive(true);
        lockedcar3.gameObject.SetActive(true);
        lockedcar4.gameObject.SetActive(true);
        lockedcar5.gameObject.SetActive(true);
        lockedcar6.gameObject.SetActive(true);


        if (car4Checker == 1)
        {
            Text4.enabled = false;
            coin4.enabled = false;
            play1.gameObject.SetActive(false);
            buy4.gameObject.SetActive(false);
            Lockcar4.enabled = false;
            SelectCaronDialogeBox4.enabled = true;
            lockedcar4.gameObject.SetActive(false);
        }
        if (car3Checker == 1)
        {
            Text3.enabled = false;
            coin3.enabled = false;
            play1.enabled = true;
            buy3.gameObject.SetActive(false);
            Lockcar3.enabled = false;
            SelectCaronDialogeBox3.enabled = true;
            lockedcar3.gameObject.SetActive(false);
        }
        if (car2Checker == 2)
        {
            Text2.enabled = false;
            coin2.enabled = false;
            play1.enabled = true;
            buy2.gameObject.SetActive(false);
            Lockcar2.enabled = false;
            SelectCaronDialogeBox2.enabled = true;
            lockedcar2.gameObject.SetActive(false);
            SelectcarOnRoad3.enabled = false;
        }
        // Runs only when car 5 is owned: it plays the click, marks car 5, brings play back and
        // saves check5 as 1. It runs after the car 4 check, so the play state it sets replaces any
        // set there.
        if (car5Checker == 1)
        {
            Down();
            slectbutton5.gameObject.SetActive(true);
            slectbutton1.gameObject.SetActive(false);
            Text5.enabled = false;
            coin5.enabled = false;
            play1.gameObject.SetActive(true);
            buy5.gameObject.SetActive(false);
            Lockcar5.enabled = false;
            SelectCaronDialogeBox5.enabled = true;
            lockedcar5.gameObject.SetActive(false);
            SelectcarOnRoad4.enabled = false;
            SelectcarOnRoad2.enabled = false;
            SelectcarOnRoad3.enabled = false;
            SelectcarOnRoad6.enabled = false;
            check5 = 1;
            PlayerPrefs.SetInt("check5", check5);
        }
        if (car6Checker == 1)
        {
            Text6.enabled = false;
            coin6.enabled = false;
            play1.enabled = true;
            buy6.gameObject.SetActive(false);
            Lockcar6.enabled = false;
            SelectCaronDialogeBox6.enabled = true;
            lockedcar6.gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// Follows the same steps as car2select, for car 6.
    /// </summary>
    public void car6select()
    {
        slectbutton1.enabled = false;
        slectbutton2.gameObject.SetActive(false);
        slectbutton3.gameObject.SetActive(false);
        slectbutton4.gameObject.SetActive(false);
        slectbutton5.gameObject.SetActive(false);
        slectbutton6.gameObject.SetActive(false);

        SelectcarOnRoad1.enabled = false;
        SelectcarOnRoad2.enabled = false;
        SelectcarOnRoad3.enabled = false;
        SelectcarOnRoad4.enabled = false;
        SelectcarOnRoad5.enabled = false;
        SelectcarOnRoad6.enabled = true;

        SelectCaronDialogeBox1.enabled = true;
        SelectCaronDialogeBox2.enabled = false;
        SelectCaronDialogeBox3.enabled = false;
        SelectCaronDialogeBox4.enabled = false;
        SelectCaronDialogeBox5.enabled = false;
        SelectCaronDialogeBox6.enabled = false;

        Lockcar2.enabled = true;
        Lockcar3.enabled = true;
        Lockcar4.enabled = true;
        Lockcar5.enabled = true;
        Lockcar6.enabled = true;

        Text2.enabled = true;
        Text3.enabled = true;
        Text4.enabled = true;
        Text5.enabled = true;
        Text6.enabled = true;

        coin2.enabled = true;
        coin3.enabled = true;
        coin4.enabled = true;
        coin5.enabled = true;
        coin6.enabled = true;

        play1.gameObject.SetActive(false);

        buy2.gameObject.SetActive(false);
        buy3.gameObject.SetActive(false);
        buy4.gameObject.SetActive(false);
        buy5.gameObject.SetActive(false);
        buy6.gameObject.SetActive(true);

        lockedcar2.gameObject.SetActive(true);
        lockedcar3.gameObject.SetActive(true);
        lockedcar4.gameObject.SetActive(true);
        lockedcar5.gameObject.SetActive(true);
        lockedcar6.gameObject.SetActive(true);

        if (car4Checker == 1)
        {
            Text4.enabled = false;
            coin4.enabled = false;
            play1.enabled = true;
            buy4.gameObject.SetActive(false);
            Lockcar4.enabled = false;
            SelectCaronDialogeBox4.enabled = true;
            lockedcar4.gameObject.SetActive(false);
        }
        if (car3Checker == 1)
        {
            Text3.enabled = false;
            coin3.enabled = false;
            play1.enabled = true;
            buy3.gameObject.SetActive(false);
            Lockcar3.enabled = false;
            SelectCaronDialogeBox3.enabled = true;
            lockedcar3.gameObject.SetActive(false);
        }
        if (car2Checker == 2)
        {
            Text2.enabled = false;
            coin2.enabled = false;
            play1.enabled = true;
            buy2.gameObject.SetActive(false);
            Lockcar2.enabled = false;
            SelectCaronDialogeBox2.enabled = true;
            lockedcar2.gameObject.SetActive(false);
            SelectcarOnRoad3.enabled = false;
        }
        if (car5Checker == 1)
        {
            Text5.enabled = false;
            coin5.enabled = false;
            play1.enabled = true;
            buy5.gameObject.SetActive(false);
            Lockcar5.enabled = false;
            SelectCaronDialogeBox5.enabled = true;
            lockedcar5.gameObject.SetActive(false);
        }
        // Car 6's branch is the last check, so its road-picture hiding and marker activation are
        // final for this call. check6 is saved as 1.
        if (car6Checker == 1)
        {
            Down();
            slectbutton6.gameObject.SetActive(true);
            slectbutton1.gameObject.SetActive(false);
            Text6.enabled = false;
            coin6.enabled = false;
            play1.gameObject.SetActive(true);
            buy6.gameObject.SetActive(false);
            Lockcar6.enabled = false;
            SelectCaronDialogeBox6.enabled = true;
            lockedcar6.gameObject.SetActive(false);
            SelectcarOnRoad4.enabled = false;
            SelectcarOnRoad2.enabled = false;
            SelectcarOnRoad5.enabled = false;
            SelectcarOnRoad3.enabled = false;
            check6 = 1;
            PlayerPrefs.SetInt("check6", check6);
        }

    }
    /// <summary>
    /// Leaves this screen for the scene named "BackGroundSelect". The name must match a scene
    /// included in the build. MainMenuBack goes to the same scene.
    /// </summary>
    public void back()
    {
        Application.LoadLevel("BackGroundSelect");
    }

   
    /// <summary>
    /// Buys car 2 for car2Price. The balance must be strictly greater than the price, so with 1000
    /// coins nothing happens, and with 1500 the balance drops to 500. A refused purchase changes
    /// nothing and gives no feedback.
    /// </summary>
    public void Buy2()//1000
     {
        if (highscore>car2Price)
        {
            // The new balance is saved under the same key Start reads, so the spend persists
            // across a reload, and the label is refreshed right after.
            highscore -= car2Price;
            PlayerPrefs.SetInt("highscore7", highscore);
            carHighScoreText();
            // A purchase also acts as a selection: the car's marker and play appear, and its buy
            // button is hidden. The road picture was already switched by car2select when that buy
            // button became visible.
            slectbutton2.gameObject.SetActive(true);
            Text2.enabled = false;
            coin2.enabled = false;
            play1.gameObject.SetActive(true);
            buy2.gameObject.SetActive(false);
            Lockcar2.enabled = false;
            SelectCaronDialogeBox2.enabled = true;
            lockedcar2.gameObject.SetActive(false);
            // Stored as 2 under "car2Checker23". Start and the select methods treat car 2 as owned
            // only when this value is 2.
            car2Checker = 2;
            PlayerPrefs.SetInt("car2Checker23", car2Checker);
            check2 = 1;
            PlayerPrefs.SetInt("check2", check2);
        }
     }

    /// <summary>
    /// Takes the same steps as Buy2, for car 3 at 2000. For example, 2500 coins leave 500, while
    /// exactly 2000 is refused.
    /// </summary>
    public void Buy3()//2000
    {
        if (highscore > car3Price)
        {
            highscore -= car3Price;
            PlayerPrefs.SetInt("highscore7", highscore);
            carHighScoreText();

            slectbutton3.gameObject.SetActive(true);
            Text3.enabled = false;
            coin3.enabled = false;
            play1.gameObject.SetActive(true);
            buy3.gameObject.SetActive(false);
            Lockcar3.enabled = false;
            SelectCaronDialogeBox3.enabled = true;
            lockedcar3.gameObject.SetActive(false);
            // Cars 3–6 store 1, which is the value their checks expect.
            car3Checker = 1;
            PlayerPrefs.SetInt("car3Checker9", car3Checker);
            check3 =1;      
            PlayerPrefs.SetInt("check3", check3);
        }
    }

    /// <summary>
    /// Car 4 costs 3000, so 3001 is the smallest balance that succeeds, leaving 1.
    /// </summary>
    public void Buy4()//3000
    {
        if (highscore > car4Price)
        {
            highscore -= car4Price;
            PlayerPrefs.SetInt("highscore7", highscore);
            carHighScoreText();
            slectbutton4.gameObject.SetActive(true);
            Text4.enabled = false;
            coin4.enabled = false;
            play1.gameObject.SetActive(true);
            buy4.gameObject.SetActive(false);
            Lockcar4.enabled = false;
            SelectCaronDialogeBox4.enabled = true;
            lockedcar4.gameObject.SetActive(false);
            car4Checker = 1;
            PlayerPrefs.SetInt("car4Checker7", car4Checker);
            check4 = 1;
            PlayerPrefs.SetInt("check4", check4);
        }
    }

    /// <summary>
    /// Car 5 costs 4000, and its ownership is saved under "car5Checker4".
    /// </summary>
    public void Buy5()//4000
    {
        if (highscore > car5Price)
        {
            highscore -= car5Price;
            PlayerPrefs.SetInt("highscore7", highscore);
            carHighScoreText();
            slectbutton5.gameObject.SetActive(true);
            Text5.enabled = false;
            coin5.enabled = false;
            play1.gameObject.SetActive(true);
            buy5.gameObject.SetActive(false);
            Lockcar5.enabled = false;
            SelectCaronDialogeBox5.enabled = true;
            lockedcar5.gameObject.SetActive(false);
            car5Checker = 1;
            PlayerPrefs.SetInt("car5Checker4", car5Checker);
            check5 = 1;
            PlayerPrefs.SetInt("check5", check5);
        }
    }

    /// <summary>
    /// Car 6 costs 5000. For example, 7200 coins leave 2200, which is saved to "highscore7".
    /// </summary>
    public void Buy6()//5000
    {
        if (highscore > car6Price)
        {
            highscore -= car6Price;
            PlayerPrefs.SetInt("highscore7", highscore);
            carHighScoreText();
            slectbutton6.gameObject.SetActive(true);
            Text6.enabled = false;
            coin6.enabled = false;
            play1.gameObject.SetActive(true);
            buy6.gameObject.SetActive(false);
            Lockcar6.enabled = false;
            SelectCaronDialogeBox6.enabled = true;
            lockedcar6.gameObject.SetActive(false);
            car6Checker = 1;
            PlayerPrefs.SetInt("car6Checker5", car6Checker);
            check6 = 1;
            PlayerPrefs.SetInt("check6", check6);
        }
    }
    /// <summary>
    /// Goes to the same scene as back.
    /// </summary>
    public void MainMenuBack()
    {
        Application.LoadLevel("BackGroundSelect");
    }

    /// <summary>
    /// Applies the sound setting read from MainMenuController1.soundclick. A value of 0 mutes this
    /// screen's AudioSource, and 1 unmutes it and plays its clip from the start. Any other value
    /// leaves mute and playback as they were. The select methods call this when a car becomes the
    /// marked one.
    /// </summary>
    public void Down()
    {
        if (MainMenuController1.soundclick == 0)
        {
            audio.mute = true;
        }
        else if (MainMenuController1.soundclick == 1)
        {
            audio.mute = false;
            audio.Play();
        }
    }

    /// <summary>
    /// Loads the scene named "Update", which must be in the build. This method passes nothing
    /// itself; the choice is left in the PlayerPrefs check flags written above.
    /// </summary>
    public void play()
    {
        Application.LoadLevel("Update");
    }
}
