using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager;

// Plays animation at random sync.
public class randomFrame : MonoBehaviour {
    public int _layerIndex; //base layer, layer that contains the animation that should be desynced

    void Start() {
        var anim = GetComponent<Animator>();
        var state = anim.GetCurrentAnimatorStateInfo(_layerIndex);
        // Restarts the current state at a random normalized time from 0 to 1, so copies of the
        // object are out of step.
        anim.Play(state.fullPathHash, -1, Random.Range(0f, 1f));
    }
}
