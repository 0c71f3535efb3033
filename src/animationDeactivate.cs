/*
 * Turns the attached Animator on at start and off when click is called.
 */
using UnityEngine;

public class animationDeactivate : MonoBehaviour
{
    Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
        anim.enabled = true;
    }

    void Update()
    {
        
    }

    public void click()
    {
        // Nothing in this class turns the Animator back on.
        anim.enabled = false;
    }
}
