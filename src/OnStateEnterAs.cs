/*
 * Each time the animator enters this state machine, sets IdleIndex randomly from four choices.
 */
using UnityEngine;

public class OnStateEnterAs : StateMachineBehaviour {

	public override void OnStateMachineEnter (Animator animator, int stateMachinePathHash)
	{
		// The integer Random.Range leaves out its upper bound, so 4 gives at most 3.
		int index = Random.Range (0, 4); // 取得亂數 0, 1, 2, 3
		animator.SetInteger ("IdleIndex", index);
	}

}
