using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Runs the combat stage. Score, ships left and level live in static GameController fields, so they
/// carry over when scenes load.
/// </summary>
public class GameControllerCombat : MonoBehaviour
{
	public GameObject[] hazards;
	public GameObject Leave;
	public Vector3 spawnValue;
	public int hazardCount;
	public float startWait;
	public float waveWait;
	public Text scoreText;
	public Text restartText;
	public Text levelText;
	public Text gameOverText;
	private bool restart;
	private bool Over;
	int destroy;
	int hazardMax;
	int hazardMin;

	float restartTime;
	bool once;
	float respawnTime;

	string nameOfFile = "Sp_Hi_Scodiem";
	int highScore;
	int hazardNumber; 
	public static bool toLeave;

	Translate changeLanguage;

	/// <summary>
	/// ChooseNumber must run before StartCoroutine, because the coroutine's spawn loop runs at
	/// once, before its first yield, and reads hazardNumber.
	/// </summary>
	void Start ()      
	{
		// While keepWeapon is true, PlayerController.Start keeps the current weapon instead of picking
		// a random one.
		PlayerController.keepWeapon = true;
		toLeave = false;
		restartText.text = string.Empty;
		gameOverText.text = string.Empty;
		destroy = 0;
		updateScore ();
		updateLevel ();
        changeLanguage = new  Translate();

		ChooseNumber ();
		StartCoroutine (SpawnWaves ());
        
        // On the first run the key is created as 0 and highScore stays at its default 0.
        if (!PlayerPrefs.HasKey(nameOfFile))
        {
            PlayerPrefs.SetInt(nameOfFile, 0);
        }
        else
        {
            highScore = PlayerPrefs.GetInt(nameOfFile);
        }

    }

	void  Update()
	{
		// The high score is written only when beaten. Clearing keepWeapon makes the next ship pick a
		// new weapon.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
            Application.LoadLevel("android_ui");
            if (highScore < GameController.score)
            {
                PlayerPrefs.SetInt(nameOfFile, GameController.score);
                PlayerPrefs.Save();
            }
            GameController.firstState = false;
            PlayerController.keepWeapon = false;

            Application.LoadLevel (0);
		}
		// Hits within 4 seconds of a respawn cost no extra ship.
		if (Time.time - respawnTime > 4)
		{
			once = false;
		}
		// toLeave is static and set elsewhere. While it is true, Leave is re-enabled every frame.
		if(toLeave )
		{
			Leave.SetActive (true);   

		}
		Screen.fullScreen = false;
	}


	/// <summary>
	/// Spawns hazardCount copies of hazards[hazardNumber], all at once at the origin. A count of 0
	/// spawns none.
	/// </summary>
	IEnumerator SpawnWaves()
	{
		for (int i = 0; i < hazardCount; i++)
		{

			GameObject hazard = hazards [hazardNumber];

			Vector3 spawnPosition = new Vector3(0, 0, 0);
			Quaternion spawnRotation = Quaternion.identity;
			Instantiate (hazard, spawnPosition, spawnRotation);
		}
		yield return new WaitForSeconds(waveWait);
	}

	/// <summary>
	/// Only awards above 5 count toward destroy. addScore(10) counts one; addScore(5) does not.
	/// </summary>
	public void addScore(int newScore)
	{
		GameController.score += newScore;

		if (newScore > 5)
		{
			destroy ++;
		}
		updateScore ();
	}

	void updateScore()
	{
		scoreText.text = "Score: " + GameController.score;
		// restartText is reused to show ships left.
		restartText.text = "Ship: " + GameController.count;
	}

	void updateLevel()
	{
		levelText.text = "Combat";
	}

	/// <summary>
	/// Takes at most one ship per 4-second window. At 0 or fewer it saves the high score and
	/// returns to scene 0.
	/// </summary>
	public void GameOver()
	{
		if (once)
			return;
		GameController.count -- ;
		if (GameController.count <= 0)
		{
            if (highScore < GameController.score)
            {
                PlayerPrefs.SetInt(nameOfFile, GameController.score);
                PlayerPrefs.Save();
            }

            gameOverText.text = changeLanguage.TranslateGameOver();
            GameController.firstState = false;
            PlayerController.keepWeapon = false;

            Application.LoadLevel (0);

		}
		else
		{
			CreateShip ();
		}

		once = true;
		
	}

	/// <summary>
	/// Clones whatever object is tagged Player. If none is found, nothing spawns, but the 4-second
	/// window still starts.
	/// </summary>
	void CreateShip()
	{
		respawnTime = Time.time; 
		GameObject ship = GameObject.FindWithTag("Player");
		Vector3 spawnPosition = new Vector3(0, 0, 0);
		Quaternion spawnRotation = Quaternion.identity;

		if (ship != null) 
		{ 
			Instantiate (ship, spawnPosition, spawnRotation);
		}

	}


	/// <summary>
	/// Only levels 4, 8 … 32 map to hazard indexes 0–7, for example level 12 gives 2. Every other
	/// level uses 0. Level 32 needs at least 8 hazards.
	/// </summary>
	void ChooseNumber()
	{
		switch (GameController.lev) 
		{
		case 4:
			hazardNumber = 0;
			break;
		case 8:
			hazardNumber = 1;
			break;
		case 12:
			hazardNumber = 2;
			break;
		case 16:
			hazardNumber = 3;
			break;
		case 20:
			hazardNumber = 4;
			break;
		case 24:
			hazardNumber = 5;
			break;
		case 28:
			hazardNumber = 6;
			break;
		case 32:
			hazardNumber = 7;
			break;
		default:
			hazardNumber = 0;
			break;

		}


	}


}
