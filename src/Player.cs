/*
 * Player script whose pause flag the tests see the tutorial clear.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public bool pause;
}
