using UnityEngine;

public class showUpgradesAvailable : MonoBehaviour {
}
