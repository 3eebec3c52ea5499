using UnityEngine;

/// <summary>
/// Boss weapon of the combat stage.
/// </summary>
public class EnemyWeaponConCombat : MonoBehaviour
{
	// TurnCollision turns the boss's collisions on while this is true.
	public static bool uncloak;
}
