using UnityEngine;
using UnityEngine.UI;

public class Sound_Music_Controller : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        
    }


    // Update is called once per frame
    void Update()
    {
      
    }
    /// <summary>
    /// OnMouseDown needs a collider on the object to fire, and here it does nothing.
    /// </summary>
    void OnMouseDown()
    {

    }
}
