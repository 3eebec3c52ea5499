/*
 * Each frame, turns this rigidbody's collisions on only while EnemyWeaponConCombatOneShot.uncloak
 * is true, and off otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurnCollisionOneShot : MonoBehaviour
{
    void Update()
    {
      if(EnemyWeaponConCombatOneShot.uncloak == true)
        {
            GetComponent<Rigidbody>().detectCollisions = true;
        }
      else
        {
            GetComponent<Rigidbody>().detectCollisions = false;
        }
    }
}
