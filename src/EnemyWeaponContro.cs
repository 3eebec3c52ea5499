using UnityEngine;

/// <summary>
/// Enemy weapon that waits delay seconds before it starts. GameController.LevelControl sets both.
/// </summary>
public class EnemyWeaponContro : MonoBehaviour
{
	public float delay;
	public float fireRate;
}
