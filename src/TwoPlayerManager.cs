using UnityEngine;

public class TwoPlayerManager : MonoBehaviour
{
    public Player player1;
    public bool goEnded;

    public void StopGame()
    {
        // Play waits for the next go, so the go that ended is taken only once.
        goEnded = false;
    }
}
