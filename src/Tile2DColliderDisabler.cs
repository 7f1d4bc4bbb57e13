/*
 * On Awake, turns off the object's Collider2D when its Tile2D's tileSprite equals any entry in
 * disableColliderOnTileTypes.
 */
using UnityEngine;

public class Tile2DColliderDisabler : MonoBehaviour {
	
	[Tooltip("Disables default box collider on Awake if a tile uses a specific tile.\nUseful for example on top down games where C tiles are ground without colliders.")]
	public string[] disableColliderOnTileTypes;
	
	void Awake () {
		DisableCollider();
	}
	
	// Disable collider if tile is of a type in disableColliderOnTileTypes
	void DisableCollider() {
		// Matching is by exact string; a duplicate entry just disables the collider again.
		for(int i=0; i< disableColliderOnTileTypes.Length; i++) {
			if(GetComponent<Tile2D>().tileSprite == disableColliderOnTileTypes[i]) {
				GetComponent<Collider2D>().enabled = false;
			}
		}
	}
}
