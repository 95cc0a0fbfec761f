/*
 * Runs a step-by-step tutorial over a TwoPlayerManager. The game is stopped at start. Each time
 * the manager reports goEnded, player1 is unpaused, the game is stopped again, and the next block
 * is shown in place of the previous one.
 */
using UnityEngine;
using UnityEngine.UI;
public class Learn : MonoBehaviour
{
    GameObject myCamera;
    Animator camAnimator;

    public TwoPlayerManager manager;
    public GameObject[] blocks;
    public GameObject player;
    /// <summary>
    /// Starts at 1 because blocks[0] is the block shown first, and each step hides blocks[index -
    /// 1].
    /// </summary>
    int index = 1;
    void Start()
    {
        manager.StopGame();
    }

    private void Update()
    {
        CheckGone();
    }

    public void ShowBlock(GameObject block)
    {
        block.SetActive(true);
    }

    public void HideBlock(GameObject block)
    {
        block.SetActive(false);
    }

    public void PlayCameraAnimation()
    {
        FindObjectOfType<CameraStander>().ForseMoveCameraToMainPlayer(player);
    }

    void CheckGone()
    {
        if (manager.goEnded)
        {
            if (index < blocks.Length)
            {
                manager.player1.pause = false;
                manager.StopGame();
                ShowBlock(blocks[index]);
                HideBlock(blocks[index - 1]);
                index++;
            }
            else
            {
                // After the last block, the "Learning" flag is saved as 1.
                PlayerPrefs.SetInt("Learning", 1);
            }
        }
    }
}
