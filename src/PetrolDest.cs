/*
 * A fuel pickup that, when a car-tagged collider enters its trigger, refills the shared fuel,
 * plays a sound, starts its animation, and then slides toward target02 until it is close enough to
 * be destroyed.
 */
using UnityEngine;

public class PetrolDest : MonoBehaviour
{

    Animator anim;
    Transform target01;
    public Transform target02;
    private float speed = 0.4f;
    private float startTime;
    private float journeyLength;
    public bool petrolbool;
    int cnt = 0;

    void Start()
    {
        target01 = transform;
        anim = GetComponent<Animator>();
        anim.enabled = false;
        // The distance is measured once, but target01 is this object's own transform, so the lerp
        // starts from the current position each frame.
        journeyLength = Vector3.Distance(target01.position, target02.position);
        anim = GetComponent<Animator>();
    }
    void Update()
    {
        float distCovered = (Time.time - startTime) * speed;


        float fracJourney = distCovered / journeyLength;


        if (petrolbool == true)
        {
            transform.position = Vector3.Lerp(target01.position, target02.position, fracJourney);


            if (transform.position.y > target02.position.y - 0.5f)
            {
                Destroy(gameObject);
            }
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "car")
        {
            petrolbool = true;
            startTime = Time.time;
            anim.enabled = true;
            ProgressBar_petrol.yakit = 114.95f;
            AudioManager.instance1.Audio();
        }
    }

}
