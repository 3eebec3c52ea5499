using UnityEngine;

/// <summary>
/// One-shot boss weapon of the combat stage.
/// </summary>
public class EnemyWeaponConCombatOneShot : MonoBehaviour
{
	// TurnCollisionOneShot turns the boss's collisions on while this is true.
	public static bool uncloak;
}
