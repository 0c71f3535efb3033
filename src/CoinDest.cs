using UnityEngine;

/// <summary>
/// Coin pickup. When the car touches it, the score script that the scene holds counts it on its next
/// Update, and it destroys itself.
/// </summary>
public class CoinDest : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "car")
        {
            if (FindObjectOfType<ScoreDisplay>() != null)
            {
                ScoreDisplay.scorebool = true;
            }
            if (FindObjectOfType<Score_Script>() != null)
            {
                Score_Script.scorebool = true;
            }
            Destroy(gameObject);
        }
    }
}
