using UnityEngine;
using UnityEngine.UI;
public class Car4Test : MonoBehaviour
{
    // <summary>
    // wheel joints
    // </summary>
    public WheelJoint2D frontwheel;
    public WheelJoint2D backwheel;
    // <summary>
    // JointMotors
    // </summary>
    private JointMotor2D motorfront;
    private JointMotor2D motorback;
    //<summary>
    // speed, torque and suspension
    // </summary>
    public int speedb;
    public float torquef;
    public float torqueb;
    // <summary>
    // Buttons
    // </summary>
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
    JointSuspension2D sus;
    public int suspensionchecker;
    public int updatedbrake;
    public int brakespeedcheck;
    public Transform EndPoint;
    public Transform car;
    public bool Tractionfront = true;
    public bool Tractionback = true;

    void Awake()
    {
        
    }
    void Start()
    {
        // This also doubles how often FixedUpdate runs per real second.
        Time.timeScale = 2;//en ganska hög hastighet i spelet
        ScoreDisplay.score = 0;//nollställer poängen i spelet
        // A saved highscore of 5 or more keeps the saved upgrades; below it, they reset to this
        // car's base values.
        highscore = PlayerPrefs.GetInt("highscore6");
        if(highscore < 5){//om highscore är mindre än 5 kommer de nollställa variabeln
            speedb = -800;
            
            PlayerPrefs.SetInt("speedb5", speedb);
            speedb = PlayerPrefs.GetInt("speedb5",speedb);
        }
        if(highscore < 5){
            speedf = 1000;
            PlayerPrefs.SetInt("speedffront7", speedf);
            speedf = PlayerPrefs.GetInt("speedffront7");
        }
        if(highscore < 5){
            sus.frequency = PlayerPrefs.GetFloat("suspension38");
            sus.frequency = 5;
            sus.angle = 90;
            PlayerPrefs.SetFloat("suspension38",sus.frequency);
        }
         updatespeed = PlayerPrefs.GetInt("updatespeed");
         speedf = PlayerPrefs.GetInt("speedffront7");
         enginechecker = PlayerPrefs.GetInt("enginechecker");
        if (enginechecker == 1)
        {
            // The result is saved back: 1000 + 200 gives 1200.
            speedf = speedf + updatespeed;
            PlayerPrefs.SetInt("speedffront7", speedf);
        }
         //<summary>
         //for the suspension
         //</summary>
        suspensionvalue = PlayerPrefs.GetFloat("suspensionvalue8");
        sus.frequency = PlayerPrefs.GetFloat("suspension38");
        sus.angle = 90;
        // JointSuspension2D is a struct, so each wheel gets its own copy of sus as it is now, with
        // the frequency read just above, or the reduced one below with the suspension upgrade.
        frontwheel.suspension = sus;
        backwheel.suspension = sus;
        suspensionchecker = PlayerPrefs.GetInt("suspensionchecker1");
        if(suspensionchecker == 1)
        {
            suspensionvalue = PlayerPrefs.GetFloat("suspensionvalue8");
            sus.angle = 90;
            sus.frequency = sus.frequency - suspensionvalue;
            frontwheel.suspension = sus;
            backwheel.suspension =  sus;
            PlayerPrefs.SetFloat("suspension38", sus.frequency);
        }
        updatedbrake = PlayerPrefs.GetInt("updatedbrake3");
        speedb = PlayerPrefs.GetInt("speedb5",speedb);
        brakespeedcheck = PlayerPrefs.GetInt("brakespeedcheck");
        if (brakespeedcheck == 1)
        {
            // speedb is negative, so subtracting makes reverse stronger: -800 - 100 gives -900,
            // which becomes motor speed 900.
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
    public void startGame(){
        
    }
    void FixedUpdate()
    {
        
        // Gas wins when both buttons are held; with neither held the motors are off and the wheels
        // roll freely.
        if (addforcebool == true)
        {
            addforce();
            //<summary>
            //if addforcebool is true and the gaspedal is pressed the vehicle kan move forward with motor.
            //</summary>
        }
        else if (carstop == true)
        {
           stopcar();
           //<summary>
          //if carstop is true and the brakepedal is pressed the vehicle can move backwards with motor.
          //</summary>
        }
        else
        {
            backwheel.useMotor = false;
            frontwheel.useMotor = false;
        }
    }

    public void addforce()
    {
        // A wheel with its traction flag off keeps whatever motor it last got.
        if (Tractionfront == true)
        {
            // The sign is flipped for the motor, so speedf 1000 gives -1000 while speedb -800
            // gives 800, turning the wheels the other way.
            motorfront.motorSpeed = (speedf * -1);
            motorfront.maxMotorTorque = torquef;
            frontwheel.motor = motorfront;
        }
        if (Tractionback == true)
        {
            motorback.motorSpeed = (speedf * -1);
            motorback.maxMotorTorque = torquef;
            backwheel.motor = motorback;
        }
    }
    public void stopcar()
    {
        if (Tractionfront == true)
        {
             motorfront.motorSpeed =(speedb * -1);
            motorfront.maxMotorTorque = torqueb;
            frontwheel.motor = motorfront;
        }
     if(Tractionback == true)
        {
            motorback.motorSpeed = (speedb * -1);
            motorback.maxMotorTorque = torqueb;
            backwheel.motor = motorback;
        }
    }

 
 
    public void addforceDown()
    {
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
    }
    public void StopCarUp()
    {
        carstop = false;
        brakepressed.image.enabled = false;
        brake.image.enabled = true;
    }
    public void suspensom()
    {
        JointSuspension2D sus = frontwheel.suspension;
    }
}
