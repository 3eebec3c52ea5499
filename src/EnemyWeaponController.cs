using UnityEngine;

/// <summary>
/// Enemy weapon on wave hazards. GameController.LevelControl sets fireRate on the prefab.
/// </summary>
public class EnemyWeaponController : MonoBehaviour
{
	public float fireRate;
}
