/*
 * Moves the camera over a player's x and y, keeping its own depth.
 */
using UnityEngine;

public class CameraStander : MonoBehaviour
{
    public void ForseMoveCameraToMainPlayer(GameObject player)
    {
        Vector3 target = player.transform.position;
        transform.position = new Vector3(target.x, target.y, transform.position.z);
    }
}
