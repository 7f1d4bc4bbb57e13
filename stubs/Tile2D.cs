// Stand-in for the tile map plugin's tile: the name of the sprite that the tile uses.
using UnityEngine;

public class Tile2D : MonoBehaviour
{
    public string tileSprite;
}
