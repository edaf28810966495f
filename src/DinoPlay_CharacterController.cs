using UnityEngine;

/// <summary>
/// The player's dinosaur in the mission scene; the action labels and the animator hook refer to it.
/// </summary>
public class DinoPlay_CharacterController : MonoBehaviour {
}
