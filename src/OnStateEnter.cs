/*
 * Each time the animator enters this state machine, sets its IdleIndex integer parameter to a
 * random value.
 */
using UnityEngine;

public class OnStateEnter : StateMachineBehaviour {

	public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
	{
		
		int index = Random.Range (0, 2); // 取得亂數 0 或 1
		animator.SetInteger ("IdleIndex", index);
	}
}
