/*
 * Level grid of dots, indexed [x, y], with y rising from the bottom row.
 */
using UnityEngine;

public class Map : MonoBehaviour
{
    public int xlen;
    public int ylen;
    public Dot[,] dotMap;
}
