using UnityEngine;

/// <summary>
/// Coin pickup. When the car touches it, the score scripts count it on their next Update, and it
/// destroys itself.
/// </summary>
public class CoinDest : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "car")
        {
            ScoreDisplay.scorebool = true;
            Score_Script.scorebool = true;
            Destroy(gameObject);
        }
    }
}
