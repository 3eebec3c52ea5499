/*
 * Moves the player's ship from axis or touch input inside a Boundary box, fires weapons at a fixed
 * rate, and makes the ship untouchable for a short time after it spawns. The chosen weapon index
 * is static and shared by every instance, so respawned copies keep it while keepWeapon is set.
 * From level 17 on, shots fan out from three spawn points and the ship stops tilting.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Boundary
{
	public float xMin , xMax , zMin , zMax;
}

public class PlayerController : MonoBehaviour
{
	public float speed;
	public float tilt;
	public Boundary boundary;
    //bien mang
    public GameObject[] shot;
	public Transform[]  shotSpawn;
    //bien ngau nhien
    static int weaponNumber = 0;

    public float fireRate;
	private float nextFire;
	
	public Shader shaderOld;
	public Shader shaderNew;
	
	public Renderer  firstRender; 
	public Renderer  secondRender; 
    public static bool keepWeapon;
    void Update ()
	{
		// With fireRate 0.25, a shot at time 10 blocks the next shot until after time 10.25.
		if (Input.GetButton("Fire1") && Time.time > nextFire)
		{
            //hien tinh toc do ban 
			nextFire = Time.time + fireRate;

            //vu khi tao trong bộ sưu tập
            shotSpawn[0].rotation = Quaternion.identity;
            Instantiate(shot[weaponNumber], shotSpawn[0].position, shotSpawn[0].rotation);

			// From level 17 on, shotSpawn needs at least three entries; the side shots turn 10
			// degrees either way.
			if(GameController.lev >= 17)
			{
				shotSpawn[1].rotation =  Quaternion.Euler(0, -10, 0);
				Instantiate(shot[weaponNumber], shotSpawn[1].position, shotSpawn[1].rotation);

				shotSpawn[2].rotation =  Quaternion.Euler(0, 10, 0);
				Instantiate(shot[weaponNumber], shotSpawn[2].position, shotSpawn[2].rotation);
			}
			GetComponent<AudioSource>().Play();
		}

	}

	void FixedUpdate ()
	{
		float moveHorizontal = Input.GetAxis ("Horizontal");
		float moveVertical = Input.GetAxis ("Vertical");

		Vector3 movement;
		//dieu khien dt

		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
		{
			// The touch drag's per-frame delta becomes the velocity, clamped to length 6 and
			// scaled by speed and TouchAdj.remSpeed, which stays 0 until a TouchAdj has started.
			Vector2 delta = Input.GetTouch(0).deltaPosition;
			movement = new Vector3(delta.x, 0.0f, delta.y);
			GetComponent<Rigidbody>().velocity = Vector3.ClampMagnitude(movement, 6.0f) *speed* TouchAdj.remSpeed;
		}
		else
		{
			movement = new Vector3 (moveHorizontal, 0.0f, moveVertical);
			GetComponent<Rigidbody>().velocity = movement *speed;

		}

		// Position is clamped after velocity is set, so the ship stops at the box edge, and its
		// height is pinned to 0.
		GetComponent<Rigidbody>().position = new Vector3
		(
			Mathf.Clamp (GetComponent< Rigidbody >().position.x, boundary.xMin, boundary.xMax),
			0.0f, 
			Mathf.Clamp (GetComponent< Rigidbody >().position.z, boundary.zMin, boundary.zMax)
		);
		// Banking is proportional to sideways velocity: with tilt 4 and an x velocity of 5, the
		// roll is -20 degrees.
		if (GameController.lev < 17)
		{
			//xoay tau 
			GetComponent< Rigidbody >().rotation = Quaternion.Euler (0.0f, 0.0f, GetComponent< Rigidbody >().velocity.x*-tilt);
		}
		else
		{
			GetComponent< Rigidbody >().rotation = Quaternion.Euler (0.0f, 0.0f, GetComponent< Rigidbody >().velocity.x*(0.0f));
		}
	}

    /// <summary>
    /// weaponNumber is static, so respawned clones keep the weapon unless keepWeapon is false.
    /// </summary>
    void Start()
    {
       
        if (!keepWeapon)
        {
            weaponNumber = Random.Range(0, shot.Length);
        }
        StartCoroutine(SpawnProtection());
    }

    /// <summary>
    /// Collisions stay off for 5.7 seconds in all: the transparent shader shows for 5 seconds, then
    /// 0.7 more pass with the normal shader.
    /// </summary>
    IEnumerator SpawnProtection()
    {
        GetComponent<Rigidbody>().detectCollisions = false;

        firstRender = gameObject.GetComponent<Renderer>();
		shaderNew = Shader.Find ("Legacy Shaders/Transparent/Diffuse");
        shaderOld = Shader.Find ("Legacy Shaders/Bumped Diffuse");
        
        firstRender.material.shader = shaderNew;
        yield return new WaitForSeconds(5);       
        firstRender.material.shader = shaderOld;

        yield return new WaitForSeconds(0.7f);
        GetComponent<Rigidbody>().detectCollisions = true;
    }

}
