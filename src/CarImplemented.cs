/*
 * Reads bgsel from the persistent CarHandler object; a value of 1 shows the first two backgrounds
 * and hides the third, and other values change nothing.
 */
using UnityEngine;

public class CarImplemented : MonoBehaviour
{
    public GameObject bacgroundbg1;
    public GameObject bacgroundbg2;
    public GameObject bacgroundbg3;

    public int carselected;
    void Start()
    {
        carselected = GameObject.Find("CarHandler").GetComponent<CarHandler>().bgsel;
       
        if (carselected ==1)
        {
            bacgroundbg1.SetActive(true);
            bacgroundbg2.SetActive(true);
            bacgroundbg3.SetActive(false);
        }
       
       
    }

}
