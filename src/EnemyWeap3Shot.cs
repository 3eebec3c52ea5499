using UnityEngine;

/// <summary>
/// Enemy weapon firing three shots. GameController.LevelControl sets fireRate on the prefab.
/// </summary>
public class EnemyWeap3Shot : MonoBehaviour
{
	public float fireRate;
}
