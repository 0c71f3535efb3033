using UnityEngine;
public class CarHandler : MonoBehaviour
{
    public int bgsel;

    void Awake()
    {
       // Kept across scene loads so the chosen background survives into the game scene.
       DontDestroyOnLoad(this.gameObject);
    }

    void Start()
    {
        // Start runs once, so later scenes keep the selection.
        bgsel = 1;
    }

    public void selectcar(int background)
    {
        bgsel = background;
    }

}
