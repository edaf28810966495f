/*
 * Animator state hook holding a character controller reference; entering a state runs no code.
 */
using UnityEngine;

public class DinoPlay_CharacterMachineBehaviour : StateMachineBehaviour {
	public DinoPlay_CharacterController characterController;
	public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
	}
}
