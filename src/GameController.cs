/*
 * Runs one play session of a wave-based game. The SpawnWaves coroutine spawns hazardCount hazards
 * per wave. Before each spawn, GameObjSceneControl picks a prefab index and screen for the current
 * level, and LevelControl tunes that prefab's speed, fire rate and spawn gap. Other components
 * report kills through addScore and lost ships through GameOver. At each wave end, the share of
 * kills decides whether the level rises (95% or more) and whether a ship is added (100%). Update
 * handles Escape, the delayed return after a game over, and the respawn grace period. The score,
 * level, ship count and firstState are static, and the high score is kept in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The Text and screen fields are used without null checks, so each one must be assigned before
/// Start runs.
/// </summary>
public class GameController : MonoBehaviour
{
		/// <summary>
		/// Written to by LevelControl before each clone is made, so a value set on an entry also
		/// carries into later clones of that entry.
		/// </summary>
		public GameObject[] hazards;
	/// <summary>
	/// Hazards spawn at a random x between -spawnValue.x and +spawnValue.x, with y and z fixed; for
	/// example, x = 6 gives -6 to 6.
	/// </summary>
	public Vector3 spawnValue;
	/// <summary>
	/// Number of spawns per wave, and also the denominator of the kill percentage per.
	/// </summary>
	public int hazardCount;
	/// <summary>
	/// LevelControl overwrites this before every spawn at levels 1 to 33, so the assigned value
	/// matters only at other levels.
	/// </summary>
	public float spawnWait;
	public float startWait;
	/// <summary>
	/// Pause between a wave's last spawn and its scoring; a GameOver during this pause is still
	/// seen before the scoring runs.
	/// </summary>
	public float waveWait;

	public Text scoreText;
	/// <summary>
	/// Shows the ship count ("Ship: n"), not a restart prompt.
	/// </summary>
	public Text restartText;
	public Text levelText;
	/// <summary>
	/// Shared by the wave results, the game-over text and the win text; SpawnWaves clears it after
	/// every wave.
	/// </summary>
	public Text gameOverText;
	public GameObject screen1;
	public GameObject screen2;
	
	/// <summary>
	/// Set by SpawnWaves once Over is seen at a wave end; Update then loads the android_ui scene
	/// after restartTime.
	/// </summary>
	private bool restart;
	/// <summary>
	/// Set when the last ship is lost or level 33 is reached; it stops spawning at the next check.
	/// </summary>
	private bool Over;
	
	/// <summary>
	/// PlayerPrefs key under which the high score is stored.
	/// </summary>
	private string nameOfFile = "Sp_Hi_Scodiem";

	/// <summary>
	/// Ships left. Being static, it survives scene loads, and Start resets it to 4 only when
	/// firstState is false.
	/// </summary>
	public static int count=0;

 
	public static int score;
	public static int lev ;

		/// <summary>
		/// Start resets lev, score and count only when this is false; GameOver, Escape and the
		/// level-33 win all set it false.
		/// </summary>
		public static bool firstState;
	/// <summary>
	/// Kills in the current wave, counted by addScore and reset to 0 after each wave.
	/// </summary>
	private int destroy;
	private int hazardMax;
	private int hazardMin;
	private float restartTime;
	private float restartDelay=2f;
	/// <summary>
	/// While true, GameOver returns at once; Update clears it 4 seconds after respawnTime.
	/// </summary>
	private bool once;
	/// <summary>
	/// Set by CreateShip; the start time of the grace period.
	/// </summary>
	private float respawnTime;
	
		
		/// <summary>
		/// Read once in Start and compared with score before each save.
		/// </summary>
		private  int highScore;
	
		/// <summary>
		/// Chosen by GameObjSceneControl and then read by SpawnWaves and LevelControl within the
		/// same spawn step.
		/// </summary>
		int randomNumber ;
		
		/// <summary>
		/// Kill percentage of the last scored wave; it is kept after the wave so the lev%4 check
		/// still sees it.
		/// </summary>
		double per ;
	
		Translate changeLanguage;

	/// <summary>
	/// StartCoroutine runs SpawnWaves up to its first yield immediately, so the first hazard is
	/// spawned during Start, before the high score is read.
	/// </summary>
	void Start()
	{
		// keepWeapon is set true on every scene start; GameOver and Escape clear it before leaving.
		PlayerController.keepWeapon=true; 
		restart = false;
		Over = false;
		restartText.text = string.Empty;
		gameOverText.text = string.Empty;
		// Fresh game: level 1, score 0 and four ships. Otherwise the static values from the
		// previous scene are kept.
		if (firstState == false) 
		{
			//here is firstStart
			lev = 1; 
			score = 0;
			count = 4;
		}
			changeLanguage = new Translate ();
	
			destroy = 0;
			updateScore ();
			updateLevel ();
			StartCoroutine (SpawnWaves ());
	
		// When no key exists, 0 is stored and highScore keeps its default of 0.
		if(!(PlayerPrefs.HasKey(nameOfFile)))
		{
			PlayerPrefs.SetInt(nameOfFile,0);
		}
		else
		{
			highScore= PlayerPrefs.GetInt(nameOfFile);
		}
	}


	
	void Update ()
	{
			
			// Saves the score if it beats the stored high score, then clears firstState and
			// keepWeapon so the next Start begins a fresh game.
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				if(highScore < score)
				{
					PlayerPrefs.SetInt(nameOfFile, score);
					PlayerPrefs.Save();
				}
				firstState=false;
				PlayerController.keepWeapon=false;
			Application.LoadLevel("android_ui");
			}
			// Set every frame, so full screen is turned off again whenever anything else turns it
			// on.
			Screen.fullScreen = false;
			if (restart==true)
		{
			// Example: Over is seen at time 100, so restartTime is 102, and the first frame after
			// 102 loads the scene.
			if (Time.time > restartTime)
			{
					Application.LoadLevel("android_ui");
				}
				
		}
			// GameOver is ignored while once is true. This clears it 4 seconds after the last
			// respawn, giving a window where repeated hits cost only one ship.
			if(Time.time-respawnTime > 4.0f)
			{
				once=false;
			}
	}
	
		/// <summary>
		/// Each pass of the while loop is one wave: spawn, pause, score, show the result for 3
		/// seconds, then possibly load scene 2. The loop ends only through the break once Over is
		/// seen after a wave.
		/// </summary>
		IEnumerator SpawnWaves ()
	{
	while(true)
	{
			for (int i = 0; i < hazardCount; i++) 
			{		
				// Checked before every spawn, so a game over or win cuts the current wave short.
				if(Over==true)
				{
					break;
				}

				// Must run before indexing hazards: it sets randomNumber to Random.Range(hazardMin,
				// hazardMax), whose int upper bound is exclusive, so hazards needs at least
				// hazardMax entries (up to 10) or the index throws.
				GameObjSceneControl();

				GameObject hazard = hazards [randomNumber];
				// Runs after the index is chosen so it tunes the same prefab that is about to be
				// cloned, and sets the spawnWait used a few lines below.
				LevelControl();

				Vector3 spawnPosition = new Vector3 (Random.Range (-spawnValue.x, spawnValue.x), spawnValue.y, spawnValue.z);
				Quaternion spawnRotation = Quaternion.identity;
			
				Instantiate (hazard, spawnPosition, spawnRotation);
				yield return new WaitForSeconds (spawnWait);
		
			}
	
		
		
			// Game over detected at wave end: restart lets Update send the player back to the menu
			// once restartTime (now + restartDelay seconds) has passed.
			if(Over==true)
			{
				restart=true;
				restartTime = restartDelay + Time.time;
				break;
			}
			
			yield return new WaitForSeconds (waveWait);
			
			if(Over==false)
			{

				// Example with hazardCount 20: destroy 19 gives 95, so the level rises but no ship
				// is added; destroy 20 gives 100, so the level rises and count goes up by one;
				// destroy 18 gives 90, which means the same level and a shortfall of 5.
				per= ((float)destroy/hazardCount)*100f;
				per = System.Math.Round(per);
				// destroy counts addScore calls rather than spawns, so it can exceed hazardCount;
				// the cap keeps the shown value at 100 or less.
				if(per>100)
				{
					per=100;
				}
				if(per>=95.0f)
				{
					lev=lev+1;
					if(per>=100)
					{
						// The text is picked by comparing the SystemLanguage enum name, and any
						// unmatched language falls through to English. Every branch builds the
						// same parts: percentage, praise, new level and extra ship.
						if (Application.systemLanguage.ToString() == "Vietnamese") {
							gameOverText.text = "Hủy hoại: " + per.ToString ("n0") + "%.\n" + "Xuất sắc! " + "Level " + lev + "\nThêm Ship!";
						} else if (Application.systemLanguage.ToString () == "ChineseSimplified") {
							gameOverText.text = "毁灭： " + per.ToString ("n0") + "%.\n" + "优秀！ " + "Level " + lev + "\n额外 Ship!";
						} else if (Application.systemLanguage.ToString () == "ChineseTraditional") {
							gameOverText.text = "毀滅： " + per.ToString ("n0") + "%.\n" + "優秀！ " + "Level " + lev + "\n額外 Ship!";
						} else if (Application.systemLanguage.ToString () == "Chinese") {
							gameOverText.text = "毀滅： " + per.ToString ("n0") + "%.\n" + "優秀！ " + "Level " + lev + "\n額外 Ship!";
						} else if (Application.systemLanguage.ToString () == "Arabic") {
							gameOverText.text = "تدمير: " + per.ToString ("n0") + "%.\n" + "ممتاز! " + "Level " + lev + "\nإضافي Ship!";
						} else if (Application.systemLanguage.ToString () == "Japanese") {
							gameOverText.text = "破壊： " + per.ToString ("n0") + "%.\n" + "優れた！ " + "Level " + lev + "\n余分な Ship!";
						} else if (Application.systemLanguage.ToString () == "French") {
							gameOverText.text = "Détruire: " + per.ToString ("n0") + "%.\n" + "Excellent! " + "Level " + lev + "\nPrime Ship!";
						} else if (Application.systemLanguage.ToString () == "German") {
							gameOverText.text = "Zerstören: " + per.ToString ("n0") + "%.\n" + "Ausgezeichnet! " + "Level " + lev + "\nExtra Ship!";
						} else if (Application.systemLanguage.ToString () == "Spanish") {
							gameOverText.text = "Destruir: " + per.ToString ("n0") + "%.\n" + "Excelente! " + "Level " + lev + "\nExtra Ship!";
						} else if (Application.systemLanguage.ToString () == "Russian") {
							gameOverText.text = "уничтожить: " + per.ToString ("n0") + "%.\n" + "Отлично! " + "Level " + lev + "\nдобавочный Ship!";
						} else if (Application.systemLanguage.ToString () == "Portuguese") {
							gameOverText.text = "Destruição: " + per.ToString ("n0") + "%.\n" + "Excelente! " + "Level " + lev + "\nExtra Ship!";
						} else if (Application.systemLanguage.ToString () == "Thai") {
							gameOverText.text = "การทำลาย: " + per.ToString ("n0") + "%.\n" + "ยอดเยี่ยม! " + "Level " + lev + "\nพิเศษ Ship!";
						} else if (Application.systemLanguage.ToString () == "Indonesian") {
							gameOverText.text = "Penghancuran: " + per.ToString ("n0") + "%.\n" + "Sangat baik! " + "Level " + lev + "\nTambahan Ship!";
						} else {
							gameOverText.text = "Destruction: " + per.ToString ("n0") + "%.\n" + "Excellent! " + "Level " + lev + "\nExtra Ship!";

						}
							// An extra ship is granted only on a full 100%.
							count++;
							restartText.text = "Ship: "+count;
					}
					else
					{
						// Same language choice for 95% to 99%: percentage, praise and new level,
						// with no ship.
						if (Application.systemLanguage.ToString () == "Vietnamese") {
							gameOverText.text = "Hủy hoại: " + per.ToString ("n0") + "%.\n" + "Tốt! " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "ChineseSimplified") {
							gameOverText.text = "毁灭： " + per.ToString ("n0") + "%.\n" + "好！ " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "ChineseTraditional") {
							gameOverText.text = "毀滅： " + per.ToString ("n0") + "%.\n" + "好！ " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "Chinese") {
							gameOverText.text = "毀滅： " + per.ToString ("n0") + "%.\n" + "好！ " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "Arabic") {
							gameOverText.text = "تدمير: " + per.ToString ("n0") + "%.\n" + "جيد! " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "Japanese") {
							gameOverText.text = "破壊： " + per.ToString ("n0") + "%.\n" + "良い！ " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "French") {
							gameOverText.text = "Détruire: " + per.ToString ("n0") + "%.\n" + "Bien! " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "German") {
							gameOverText.text = "Zerstören: " + per.ToString ("n0") + "%.\n" + "Gut! " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "Spanish") {
							gameOverText.text = "Destruir: " + per.ToString ("n0") + "%.\n" + "Bueno! " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "Russian") {
							gameOverText.text = "уничтожить: " + per.ToString ("n0") + "%.\n" + "Хорошо! " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "Portuguese") {
							gameOverText.text = "Destruição: " + per.ToString ("n0") + "%.\n" + "Boa! " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "Thai") {
							gameOverText.text = "การทำลาย: " + per.ToString ("n0") + "%.\n" + "ดี! " + "Level " + lev;
						} else if (Application.systemLanguage.ToString () == "Indonesian") {
							gameOverText.text = "Penghancuran: " + per.ToString ("n0") + "%.\n" + "Baik! " + "Level " + lev;
						} else {
							gameOverText.text = "Destruction: " + per.ToString ("n0") + "%.\n" + "Good! " + "Level " + lev;
						}
						
						}
					
					// The level label is refreshed only when the level actually changes.
					updateLevel();															
				}
				else
				{
						// Points still missing to reach 95; for example, per 80 gives 15.
						double shortfall = 95d-per;
						if(Application.systemLanguage.ToString()=="Vietnamese")
						{
							gameOverText.text = "Hủy hoại: " +per.ToString("n0")+"%. "+ "Cần: "+shortfall.ToString("n0")+"% thêm.\n" + "Hủy hoại thêm! "+ "Không đổi Level.";
						}
						else if(Application.systemLanguage.ToString()=="ChineseSimplified")
						{
							gameOverText.text = "毁灭：" +per.ToString("n0")+"%. "+ "需要： "+shortfall.ToString("n0")+"% 更多。\n" + "摧毁更多！"+ "相同 Level.";
						}
						else if(Application.systemLanguage.ToString()=="ChineseTraditional")
						{
							gameOverText.text = "毀滅：" +per.ToString("n0")+"%. "+ "需要： "+shortfall.ToString("n0")+"% 更多。\n" + "摧毀更多！"+ "相同 Level.";
						}
						else if(Application.systemLanguage.ToString()=="Chinese")
						{
							gameOverText.text = "毀滅：" +per.ToString("n0")+"%. "+ "需要： "+shortfall.ToString("n0")+"% 更多。\n" + "摧毀更多！"+ "相同 Level.";
						}
						else if(Application.systemLanguage.ToString()=="Arabic")
						{
							gameOverText.text = "تدمير: " +per.ToString("n0")+"%. "+ "بحاجة إلى: "+shortfall.ToString("n0")+"% أكثر من.\n" + "تدمير أكثر! "+ "نفسه Level.";
						}
						else if(Application.systemLanguage.ToString()=="Japanese")
						{
							gameOverText.text = "破壊：" +per.ToString("n0")+"%. "+ "必要： "+shortfall.ToString("n0")+"% もっと。\n" + "もっと破壊する！"+ "同じ Level.";
						}
						else if(Application.systemLanguage.ToString()=="French")
						{
							gameOverText.text = "Détruire: " +per.ToString("n0")+"%. "+ "Nécessiter: "+shortfall.ToString("n0")+"% plus.\n" + "Détruisez plus! "+ "Même Level.";
						}
						else if(Application.systemLanguage.ToString()=="German")
						{
							gameOverText.text = "Zerstören: " +per.ToString("n0")+"%. "+ "Benötigen: "+shortfall.ToString("n0")+"% mehr.\n" + "Zerstören mehr! "+ "Dasselbe Level.";
						}
						else if(Application.systemLanguage.ToString()=="Spanish")
						{
							gameOverText.text = "Destruir: " +per.ToString("n0")+"%. "+ "Necesitar: "+shortfall.ToString("n0")+"% más.\n" + "Destruye más! "+ "Mismo Level.";
						}
						else if(Application.systemLanguage.ToString()=="Russian")
						{
							gameOverText.text = "уничтожить: " +per.ToString("n0")+"%. "+ "Нужно: "+shortfall.ToString("n0")+"% больше.\n" + "уничтожить более! "+ "Тот же Level.";
						}
						else if(Application.systemLanguage.ToString()=="Portuguese")
						{
							gameOverText.text = "Destruição: " +per.ToString("n0")+"%. "+ "Necessidade: "+shortfall.ToString("n0")+"% mais.\n" + "Destruir mais! "+ "Mesmo Level.";
						}
						else if(Application.systemLanguage.ToString()=="Thai")
						{
							gameOverText.text = "การทำลาย: " +per.ToString("n0")+"%. "+ "จำเป็นต้อง: "+shortfall.ToString("n0")+"% มากกว่า.\n" + "ทำลายมากขึ้น! "+ "เหมือนกัน Level.";
						}
						else if(Application.systemLanguage.ToString()=="Indonesian")
						{
							gameOverText.text = "Penghancuran: " +per.ToString("n0")+"%. "+ "Perlu: "+shortfall.ToString("n0")+"% lebih.\n" + "Hancurkan lebih banyak! "+ "Sama Level.";
						}
						else
						{
							gameOverText.text = "Destruction: " +per.ToString("n0")+"%. "+ "Need: "+shortfall.ToString("n0")+"% more.\n" + "Destroy more! "+ "Same Level.";
						}
				}
			}
			// Keeps the result readable for 3 seconds. When Over became true during waveWait, both
			// the scoring and this pause are skipped, and the next pass leaves the for loop at
			// once and reaches the restart branch.
			if(Over==false)
			{
				yield return new WaitForSeconds (3f);
			}

			gameOverText.text = string.Empty;
		
			destroy = 0;
			// per keeps its value from the last scored wave. Every fourth level (4, 8, 12...)
			// reached by passing loads scene index 2 with keepWeapon set.
			if(per>=95)
			{
					if(lev%4==0)
					{
						PlayerController.keepWeapon=true;
						Application.LoadLevel(2);
						yield return new WaitForSeconds(1f);
					}
			}


	}
	}
	
	/// <summary>
	/// Points above 5 count as a kill for the wave percentage: addScore(10) adds 10 points and one
	/// kill, while addScore(5) adds points only.
	/// </summary>
	public void addScore (int newScore)
	{
			
			score += newScore;
			if(newScore>5)
			{
				destroy=destroy+1;
			}
		updateScore ();
	}
	
	/// <summary>
	/// Also refreshes the ship count, so any change to count shows up on the next score update.
	/// </summary>
	void updateScore ()
	{
			scoreText.text = "Score: " + score;
			restartText.text = "Ship: " + count;
	}
	void updateLevel()
	{
			levelText.text = "Level: "+lev;
	}
	
	/// <summary>
	/// Example: with count at 4, a hit drops it to 3 and respawns a ship. The hit that brings count
	/// to 0 or below saves the high score, shows the game-over text and sets Over.
	/// </summary>
	public void GameOver ()
	{
			if(once==true)
			{
				return;
			}
				count--;
				if(count <= 0)
				{
					
						if(highScore < score)
						{
							PlayerPrefs.SetInt(nameOfFile, score);
							PlayerPrefs.Save();
						}
					
					// The text comes from Translate, and the wave loop reacts to Over.
					gameOverText.text = changeLanguage.TranslateGameOver();
					Over = true;
					firstState=false;
				PlayerController.keepWeapon=false;
					
				}
				
				else
				{
					CreateShip();
				}
				// Set on both paths; only CreateShip moves respawnTime, which starts the 4-second
				// countdown in Update.
				once=true;
	}

	/// <summary>
	/// Clones whatever object currently has the Player tag and places it at the origin with no
	/// rotation. If none is found, no ship appears, although count was already reduced and
	/// respawnTime still restarts the grace period.
	/// </summary>
	void CreateShip()
	{
			respawnTime = Time.time;
		GameObject ship = GameObject.FindWithTag("Player");
		
			Vector3 spawnPosition = new Vector3 (0,0,0);
			Quaternion spawnRotation = Quaternion.identity;
		
		if(ship!=null)
		{
			Instantiate (ship, spawnPosition, spawnRotation);
		}
	}
	
		/// <summary>
		/// Tunes the chosen hazard entry for the current level and sets spawnWait. mover has no
		/// null check in cases 1 to 32, so every hazard that can be picked at those levels needs a
		/// Mover; the weapon components are optional.
		/// </summary>
		void LevelControl()
		{
				Mover mover = hazards[randomNumber].gameObject.GetComponent<Mover>();
				EnemyWeaponController weapon = hazards[randomNumber].gameObject.GetComponent<EnemyWeaponController>();
				EnemyWeaponContro delayedWeapon = hazards[randomNumber].gameObject.GetComponent<EnemyWeaponContro>();
				EnemyWeap3Shot threeShotWeapon = hazards[randomNumber].gameObject.GetComponent<EnemyWeap3Shot>();


			// Levels with no case for delayedWeapon or threeShotWeapon leave whatever values an
			// earlier level wrote onto that prefab.
			switch (lev) {
			case 1:
				// Across the levels, speed goes from -1.5 at level 1 to -5 at levels 31 and 32,
				// while spawnWait shrinks from 1.5 to 0.5 seconds.
				mover.speed = -1.5f;
				spawnWait = 1.5f;
				if(weapon!=null)
				{weapon.fireRate = 2f;}
				break;

			case 2:
				mover.speed = -1.5f;
				spawnWait = 1.5f;
				if(weapon!=null)
				{weapon.fireRate = 2f;}
				if(delayedWeapon!=null)
				{delayedWeapon.delay = 1f;}
				break;

			case 3:
				mover.speed = -1.5f;
				spawnWait = 1.5f;
				if(weapon!=null)
				{weapon.fireRate = 1.75f;}
				if(delayedWeapon!=null)
				{delayedWeapon.delay = 1f;}
				break;

			case 4:
				mover.speed = -1.5f;
				spawnWait = 1.5f;
				if(weapon!=null)
				{weapon.fireRate = 1.5f;}
				if(delayedWeapon!=null)
				{delayedWeapon.delay = 1f;}
				break;

			case 5:
				mover.speed = -2f;
				spawnWait = 1f;
				if(weapon!=null)
				{weapon.fireRate = 1.25f;}
				if(delayedWeapon!=null)
				{delayedWeapon.delay = 1f;}
				break;

			case 6:
				mover.speed = -2f;
				spawnWait = 1f;
				if(weapon!=null)
				{weapon.fireRate = 1.25f;}
				if(delayedWeapon!=null)
				{delayedWeapon.delay = 1f;}
				break;
			
			case 7:
				mover.speed = -2f;
				spawnWait = 1f;
				if(weapon!=null)
				{weapon.fireRate = 1f;}
				if(delayedWeapon!=null)
				{delayedWeapon.delay = 1f;}
				if(threeShotWeapon!=null)
				{threeShotWeapon.fireRate = 1f;}
				break;

			case 8:
				mover.speed = -2f;
				spawnWait = 1f;
				if(weapon!=null)
				{weapon.fireRate = 1f;}
				if(delayedWeapon!=null)
				{delayedWeapon.delay = 1f;}
				break;

			case 9:
				mover.speed = -2.3f;
				spawnWait = 1f;
				if(weapon!=null)
				{weapon.fireRate = 1f;}
				break;

			case 10:
				mover.speed = -2.3f;
				spawnWait = 1f;
				if(weapon!=null)
				{weapon.fireRate = 0.91f;}
				if(delayedWeapon!=null)
				{
						// From level 10 on, the delay on this component is set to 0 wherever the
						// component is tuned.
						delayedWeapon.delay = 0;
						delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 11:
				mover.speed = -2.3f;
				spawnWait = 1f;
				if(weapon!=null)
				{weapon.fireRate = 0.91f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 12:
				mover.speed = -2.5f;
				spawnWait = 1f;
				if(weapon!=null)
				{weapon.fireRate = 0.91f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 13:
				mover.speed = -2.8f;
				spawnWait = 1f;
				if(weapon!=null)
				{weapon.fireRate = 0.91f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}

				break;

			case 14:
				mover.speed = -3.0f;
				spawnWait = 0.9f;
				if(weapon!=null)
				{weapon.fireRate = 0.91f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 15:
				mover.speed = -3.2f;
				spawnWait = 0.9f;
				if(weapon!=null)
				{weapon.fireRate = 0.91f;}
				if(threeShotWeapon!=null)
					{threeShotWeapon.fireRate = 0.9f;}

				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 16:
				mover.speed = -3.4f;
				spawnWait = 0.8f;
				if(weapon!=null)
				{weapon.fireRate = 0.91f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 17:
				mover.speed = -3.6f;
				spawnWait = 0.8f;
				if(weapon!=null)
				{weapon.fireRate = 0.9f;}
				break;

			case 18:
				mover.speed = -3.6f;
				spawnWait = 0.8f;
				if(weapon!=null)
				{weapon.fireRate = 0.9f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 19:
				mover.speed = -3.8f;
				spawnWait = 0.7f;
				if(weapon!=null)
				{weapon.fireRate = 0.9f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 20:
				mover.speed = -3.8f;
				spawnWait = 0.7f;
				if(weapon!=null)
				{weapon.fireRate = 0.9f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 21:
				mover.speed = -4f;
				spawnWait = 0.7f;
				if(weapon!=null)
				{weapon.fireRate = 0.9f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 22:
				mover.speed = -4f;
				spawnWait = 0.7f;	
				if(weapon!=null)
				{weapon.fireRate = 0.9f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 23:
				mover.speed = -4.2f;
				spawnWait = 0.6f;	
				if(weapon!=null)
				{weapon.fireRate = 0.9f;}
				if(threeShotWeapon!=null)
				{threeShotWeapon.fireRate = 0.9f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 24:
				mover.speed = -4.2f;
				spawnWait = 0.6f;	
				if(weapon!=null)
				{weapon.fireRate = 0.9f;}
				break;

			case 25:
				mover.speed = -4.4f;
				spawnWait = 0.6f;	
				if(weapon!=null)
				{weapon.fireRate = 0.8f;}
				break;

			case 26:
				mover.speed = -4.4f;
				spawnWait = 0.6f;	
				if(weapon!=null)
				{weapon.fireRate = 0.8f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 27:
				mover.speed = -4.6f;
				spawnWait = 0.6f;
				if(weapon!=null)
				{weapon.fireRate = 0.8f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				if(threeShotWeapon!=null)
				{threeShotWeapon.fireRate = 0.9f;}
				
				
				break;
				
			case 28:
				mover.speed = -4.6f;
				spawnWait = 0.6f;	
				if(weapon!=null)
				{weapon.fireRate = 0.75f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 29:
				mover.speed = -4.8f;
				spawnWait = 0.6f;	
				if(weapon!=null)
				{weapon.fireRate = 0.7f;}
				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				break;

			case 30:
				mover.speed = -4.8f;
				spawnWait = 0.6f;	
				if(weapon!=null)
				{weapon.fireRate = 0.6f;}

				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}

				if(threeShotWeapon!=null)
				{threeShotWeapon.fireRate = 0.9f;}
				break;
				
				
				
			case 31:
				mover.speed = -5f;
				spawnWait = 0.5f;	
				if(weapon!=null)
				{weapon.fireRate = 0.6f;}

				if(delayedWeapon!=null)
				{
					delayedWeapon.delay = 0;
					delayedWeapon.fireRate = 0.9f;
				}
				if(threeShotWeapon!=null)
				{threeShotWeapon.fireRate = 0.9f;}
				break;

			case 32:
				mover.speed = -5f;
				spawnWait = 0.5f;	
				if(weapon!=null)
				{weapon.fireRate = 0.6f;}
				if(threeShotWeapon!=null)
				{threeShotWeapon.fireRate = 0.9f;}
				break;

			// Win: Over stops spawning after this hazard, and the wave end then takes the restart
			// path. GameObjSceneControl has already run its own level-33 case for this spawn.
			case 33:
				mover.speed = -1.5f;
				spawnWait = 1.5f;
				gameOverText.text = "Congratulation! You won!";
				Over=true;
				break;



			// Levels outside 1 to 33 leave every value as the last call set it.
			default:
				break;
			}
		}
		/// <summary>
		/// Sets the index range and the screen for the current level. Levels 1 to 32 mostly repeat
		/// one block of eight: two levels on screen1 with hazardMax 4 and 5, three on screen2 with
		/// 6 to 8, and three on screen3 with 9, 10 and then a narrow range. Levels 27, 30 and 31
		/// use 10.
		/// </summary>
		void GameObjSceneControl()
		{
				switch(lev)
				{
						case 1:
							hazardMax = 4;
				hazardMin =0;
							setScreen1();
				break;

					case 2:
				hazardMin =0;
							hazardMax = 5;
				setScreen1();
							break;

					case 3:
				hazardMin =0;
							hazardMax = 6;
				setScreen2();
							break;
				
					case 4:
				hazardMin =0;
							hazardMax = 7;
				setScreen2();
							break;

					case 5:
				hazardMin =0;
							hazardMax = 8;
				setScreen2();
							break;

					case 6:
				hazardMin =0;
							hazardMax = 9;
				setScreen3();
							break;

					case 7:
				hazardMin =0;
							hazardMax = 10;
				setScreen3();
							break;

					case 8:
				hazardMin =3;
							hazardMax = 5;
				setScreen3();
							break;

					case 9:
				hazardMax = 4;
				hazardMin =0;
				setScreen1();
							break;
					
					case 10:
				hazardMin =0;
							hazardMax = 5;
				setScreen1();
							break;
					
					case 11:
				hazardMin =0;
							hazardMax = 6;
				setScreen2();
							break;
				
					case 12:
				hazardMin =0;
							hazardMax = 7;
				setScreen2();
							break;
				
					case 13:
				hazardMin =0;
							hazardMax =8;
				setScreen2();
							break;
				
					case 14:
				hazardMin =0;
							hazardMax = 9;
				setScreen3();
							break;
				
					case 15:
				hazardMin =0;
							hazardMax = 10;
				setScreen3();
							break;

					case 16:
				hazardMin =5;
							hazardMax = 7;
				setScreen3();
							break;

					case 17:
				hazardMax = 4;
				hazardMin =0;
				setScreen1();
							break;
					
					case 18:
				hazardMin =0;
							hazardMax = 5;
				setScreen1();
							break;
					
					case 19:
				hazardMin =0;
							hazardMax = 6;
				setScreen2();
							break;
				
					case 20:
				hazardMin =0;
							hazardMax = 7;
				setScreen2();
							break;
				
					case 21:
				hazardMin =0;
							hazardMax = 8;
				setScreen2();
							break;
				
					case 22:
				hazardMin =0;
							hazardMax = 9;
				setScreen3();
							break;
				
					case 23:
				hazardMin =0;
							hazardMax = 10;
				setScreen3();
							break;

					case 24:
				hazardMin =6;
							hazardMax = 9;
				setScreen3();
							break;

					case 25:
				hazardMax = 4;
				hazardMin =0;
				setScreen1();
							break;
					
					case 26:
				hazardMin =0;
							hazardMax = 5;
				setScreen1();
							break;
					
					case 27:
				hazardMin =0;
							hazardMax = 10;
				setScreen2();
							break;
				
					case 28:
				hazardMin =0;
							hazardMax =7;
				setScreen2();
							break;
				
					case 29:
				hazardMin =0;
							hazardMax = 8;
				setScreen2();
							break;
				
					case 30:
				hazardMin =0;
							hazardMax = 10;
				setScreen3();
							break;
				
					case 31:
				hazardMin =0;
							hazardMax = 10;
				setScreen3();
							break;

					case 32:
				hazardMin =7;
							hazardMax = 10;
				setScreen3();
							break;

					// The win ends the run through the restart branch, not through GameOver, so
					// the high-score save and the clearing of firstState and keepWeapon are done
					// here.
					case 33:
				hazardMax = 3;
				hazardMin =0;
				setScreen3();
						if(highScore<score)
						{
							PlayerPrefs.SetInt(nameOfFile, score);
							PlayerPrefs.Save();
						}
				
				firstState=false;
				PlayerController.keepWeapon=false;
				
				
							break;


					default:
							break;
				}
				// Int Random.Range excludes the upper bound: level 8 gives 3..4, level 16 gives
				// 5..6, level 33 gives 0..2. For levels outside 1..33 the default case leaves
				// hazardMin and hazardMax from the previous call.
				randomNumber = Random.Range (hazardMin, hazardMax);
		}
		
		void setScreen1()
		{
			screen1.SetActive (true);
			screen2.SetActive (false);
		}
	
		void setScreen2()
		{
			screen1.SetActive (false);
			screen2.SetActive (true);
		}
		
		/// <summary>
		/// Hides both screens, so the third look is neither of them.
		/// </summary>
		void setScreen3()
		{
			screen1.SetActive (false);
			screen2.SetActive (false);
		}
	
}
