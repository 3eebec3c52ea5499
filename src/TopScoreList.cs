/*
 * Drives the menu. At start it scales the help and credit fonts to the screen, makes sure the
 * stored high-score key exists and appends its value to the TopScore label. Help and credits
 * toggle on alternate presses, Escape quits, and both load methods switch to the game scene, one
 * of them muting audio first.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopScoreList : MonoBehaviour
{
	public Text TopScore;
	public GUIText HelpText;
	public GUIText CreditText;
	public Text VerText;
	int countcredit;
	int counthelp;
	public string version;
	Translate changeLanguage;

    string nameOfFile = "Sp_Hi_Scodiem";

	// Use this for initialization
	void Start()
	{
		AudioListener.volume = 0.6f;
		// Both sides must exceed a threshold. For example, 1080x1920 fails the 2100 and 1400
		// checks but passes 1000, giving size 30. At 430 or below, the sizes stay as set in the
		// scene.
		if (Screen.height > 2100 && Screen.width > 2100)
		{
			HelpText.fontSize = 70;
			CreditText.fontSize = 70;
		}
		else if (Screen.height > 1400 && Screen.width > 1400)
		{
			HelpText.fontSize = 49;
			CreditText.fontSize = 49;
		}
		else if (Screen.height > 1000 && Screen.width > 1000)
		{
			HelpText.fontSize = 30;
			CreditText.fontSize = 30;
		}
		else if (Screen.height > 530 && Screen.width > 530)
		{
			HelpText.fontSize = 16;
			CreditText.fontSize = 16;
		}
		else if (Screen.height > 430 && Screen.width > 430)
		{
			HelpText.fontSize = 14;
			CreditText.fontSize = 14;
		}

        changeLanguage = new Translate();

		HelpText.text = string.Empty;
		CreditText.text = string.Empty;
		countcredit = 0;
		counthelp = 0;

        if (!PlayerPrefs.HasKey(nameOfFile))
        {
            PlayerPrefs.SetInt(nameOfFile, 0);
        }

        // Appends rather than replaces, so the label's scene text acts as the prefix.
        TopScore.text = TopScore.text+ " " +  PlayerPrefs.GetInt(nameOfFile).ToString();
	}

	public void DisplayHelp()
	{
		// Even press counts show the text and odd ones clear it; the version label keeps its text
		// once set.
		if (counthelp % 2 == 0) {
			HelpText.text = changeLanguage.TranslateHelp ();
			VerText.text = version;
		} else {
			HelpText.text = string.Empty;
		}
		counthelp ++;
	}

	public void DisplayCredit()
	{
        if (countcredit%2 == 0)
        {
            CreditText.text = "CREDITS:\n\n" + 
								"AUTHOR: Nova Team\n" + 
								"unity3d.com: Space Shooter, Unity Samples: UI, Vibrant Effect\n" +
								"Textures Sample, Droid Spacefigher, KY Magic Effects Free,\n" + 
								"Retro Sound Effects, HighRes Shuttle Class Starship, 3\n" + 
								"Skyboxes 2, Low Poly Starship SS01, Dark Future Music,\n" +
								"UET Particles Kit Mini, UAV Trident [FREE], Score Effect Script\n" + 
								"Image: 'world' pixabay.com\n\n";
			
        }
        else
        {
            CreditText.text = string.Empty;
        }

		countcredit ++;
    }
				
	void Update()
	{
		Screen.fullScreen = false;

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit ();
		}
	}

	public void LoadScence()
	{
		Handheld.StartActivityIndicator ();

        Application.LoadLevel("android_play_game");
    }

	public void LoadScenceNoSound()
	{
		// Only this menu's Start sets the volume back to 0.6.
		AudioListener.volume = 0.0f;
		Handheld.StartActivityIndicator ();
		
		Application.LoadLevel("android_play_game");
	}

}
