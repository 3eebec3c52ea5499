using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Collision detection follows the static uncloak flag every frame, so it turns back on in the
/// frame after uncloak is set.
/// </summary>
public class TurnCollision : MonoBehaviour
{
    void Update()
    {
      if(EnemyWeaponConCombat.uncloak == true)
        {
            GetComponent<Rigidbody>().detectCollisions = true; //tranh cirle to circle ko
        }
      else
        {
            GetComponent<Rigidbody>().detectCollisions = false; //tranh cirle to circle ko
        }
    }
}
