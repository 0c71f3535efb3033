/*
 * Runs a two-wheeled 2D car by setting WheelJoint2D motors from gas and brake input, after loading
 * its saved tuning. Start uses the stored highscore to choose one of two paths. Below 5, engine,
 * brake and suspension return to this car's base values; from 5 up, the stored values stay and any
 * flagged upgrade is added on top. The results are saved back and the flags cleared. The button
 * handlers set addforcebool and carstop, which FixedUpdate turns into motor speed and torque each
 * physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarController : MonoBehaviour
{


    /// <summary>
    /// Selects which wheels are driven; addforce and stopcar skip a wheel whose flag is false.
    /// </summary>
    public bool Tractionfront = true;
    public bool Tractionback = true;
    public WheelJoint2D frontwheel;
    public WheelJoint2D backwheel;
    /// <summary>
    /// Motor structs that are edited and then assigned whole to the joints, since a change reaches
    /// a joint only through that assignment.
    /// </summary>
    JointMotor2D motorfront;
    JointMotor2D motorback;
    public int speedb;
    /// <summary>
    /// Not assigned in this script; these cap the motor torque for gas and brake.
    /// </summary>
    public float torquef;
    public float torqueb;
    public Button gas;
    public Button gaspressed;
    public Button brake;
    public Button brakepressed;
    public bool carstop;

    public bool addforcebool;
    public int E_Upgrade_Price;
    public int speedf;

    public int enginechecker;

    public float suspensionvalue;

    public float suspension;

    public int updatespeed;
    public int highscore;

    /// <summary>
    /// Struct whose frequency and angle Start sets; its other fields stay zero.
    /// </summary>
    JointSuspension2D sus;

    public int suspensionchecker;

    public int updatedbrake;

    public int brakespeedcheck;




    public Transform EndPoint;

    public Transform car;




    private void Awake()
    {
        
    }



    // Start is called before the first frame update
    void Start()
    {
        // Runs game time, physics included, at twice real speed.
        Time.timeScale = 2f;

        // Each run starts from a score of zero in the static field ScoreDisplay holds.
        ScoreDisplay.score = 0;

        // A saved highscore of 5 or more keeps the saved upgrades; below it, they reset to this
        // car's base values.
        highscore = PlayerPrefs.GetInt("highscore6");
        // A missing highscore key reads as 0, which sends a first run down the reset path.
        if (highscore<5)
        {
            speedb = -800;
            PlayerPrefs.SetInt("speedb5", speedb);

            speedb = PlayerPrefs.GetInt("speedb5", speedb);
        }
        if (highscore < 5)
        {
            speedf = 1000;
            PlayerPrefs.SetInt("speedffront7", speedf);
            speedf = PlayerPrefs.GetInt("speedffront7");
        }
        if (highscore < 5)
        {
            // This car's base suspension frequency is 6.5, saved and read straight back.
            sus.frequency = 6.5f;
            sus.angle = 90;
            PlayerPrefs.SetFloat("suspension38", sus.frequency);
            sus.frequency = PlayerPrefs.GetFloat("suspension38");
        }

        updatespeed = PlayerPrefs.GetInt("updatespeed");
        // Read again after the reset so both paths continue from the stored value.
        speedf = PlayerPrefs.GetInt("speedffront7");
        enginechecker = PlayerPrefs.GetInt("enginechecker");
        if (enginechecker == 1)
        {
            // The sum is written back: 1000 + 200 = 1200.
            speedf = speedf + updatespeed;
            PlayerPrefs.SetInt("speedffront7", speedf);
        }

        suspensionvalue = PlayerPrefs.GetFloat("suspensionvalue8");
        sus.frequency = PlayerPrefs.GetFloat("suspension38");

        // An angle of 90 degrees points the suspension travel vertically.
        sus.angle = 90;
        // JointSuspension2D is a struct, so the wheels get a copy; with the suspension upgrade
        // they get the reduced one below.
        frontwheel.suspension = sus;
        backwheel.suspension = sus;
        suspensionchecker = PlayerPrefs.GetInt("suspensionchecker1");
        if (suspensionchecker == 1)
        {
            suspensionvalue = PlayerPrefs.GetFloat("suspensionvalue8");
            sus.angle = 90;
            // Lower frequency means softer springs: 6.5 minus a suspensionvalue of 0.5 gives 6,
            // which is saved as the new starting point.
            sus.frequency = sus.frequency - suspensionvalue;
            frontwheel.suspension = sus;
            backwheel.suspension = sus;

            PlayerPrefs.SetFloat("suspension38", sus.frequency);


        }


        updatedbrake = PlayerPrefs.GetInt("updatedbrake3");
        // The second argument is returned only when no brake speed was ever saved.
        speedb = PlayerPrefs.GetInt("speedb5", speedb);
        brakespeedcheck = PlayerPrefs.GetInt("brakespeedcheck");

        if (brakespeedcheck == 1)
        {
            // speedb grows more negative, e.g. -800 minus 100 gives -900, so stopcar drives at
            // 900.
            speedb = speedb - updatedbrake;
            PlayerPrefs.SetInt("speedb5", speedb);
        }
        // Past the resets above, the saved values now hold the bought upgrades, so each flag is
        // cleared and the upgrade is not added again on the next Start.
        if (highscore >= 5)
        {
            PlayerPrefs.SetInt("enginechecker", 0);
            PlayerPrefs.SetInt("suspensionchecker1", 0);
            PlayerPrefs.SetInt("brakespeedcheck", 0);
        }
    }

    public void startGame()
    {

    }

    void FixedUpdate()
    {
        // Gas is tested before the brake, so holding both keeps driving forward.
        if (addforcebool == true)
        {
            addforce();
        }
        else if (carstop == true)
        {
            stopcar();
        }
        else
        {
            // Both motors are turned off when neither flag is set, letting the car roll.
            backwheel.useMotor = false;
            frontwheel.useMotor = false;
        }
        


    }

    public void addforce()
    {
        if (Tractionfront == true)
        {
            // The motor spins at negated speedf: the base 1000 gives -1000.
            motorfront.motorSpeed = speedf * -1;
            motorfront.maxMotorTorque = torquef;
            frontwheel.motor = motorfront;
        }
        if (Tractionback == true)
        {
            motorback.motorSpeed = speedf * -1;
            motorback.maxMotorTorque = torquef;
            backwheel.motor = motorback;
        }

    }

    public void stopcar()
    {
        if (Tractionfront == true)
        {
            // Negated speedb reverses the gas direction: -800 gives 800.
            motorfront.motorSpeed = speedb * -1;
            motorfront.maxMotorTorque = torqueb;
            frontwheel.motor = motorfront;
        }
        if (Tractionback == true)
        {
            motorback.motorSpeed = speedb * -1;
            motorback.maxMotorTorque = torqueb;
            backwheel.motor = motorback;
        }

    }

    public void addforceDown()
    {
        // Gas stays on until addforceUp clears this flag; the pressed image shows meanwhile.
        addforcebool = true;
        gas.image.enabled = false;
        gaspressed.image.enabled = true;

    }

    public void addforceUp()
    {
        addforcebool = false;
        gas.image.enabled = true;
        gaspressed.image.enabled = false;

    }

    public void StopCarDown()
    {
        carstop = true;
        brakepressed.image.enabled = true;
        brake.image.enabled = false;
        // addforcebool is left as it is, so a held gas still takes priority in FixedUpdate and
        // keeps its pressed image.
        gaspressed.image.enabled = addforcebool;
    }

    public void StopCarUp()
    {
        // Clearing the flag lets FixedUpdate fall back to gas or to coasting.
        carstop = false;
        brakepressed.image.enabled = false;
        brake.image.enabled = true;

    }

    public void suspensom()
    {
        JointSuspension2D sus = frontwheel.suspension;
    }
}
