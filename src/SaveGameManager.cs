/*
 * Seeds default save values in PlayerPrefs the first time the game runs. On Start it checks twelve
 * keys one by one; a key that already exists is only read, so its stored value is kept, and a
 * missing key gets a default, which is 0 except for LevelSave and EnemyDestroiedSave. Other
 * scripts read and write these same key strings, so a key renamed here stops matching theirs.
 */
using UnityEngine;

public class SaveGameManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (PlayerPrefs.HasKey("TotalScoreSave"))
        {
            int TotalScoreLoad = PlayerPrefs.GetInt("TotalScoreSave");
        }
        else
        {
            // The score is seeded with zero only when no saved value exists, so an earlier total
            // survives restarts.
            PlayerPrefs.SetInt("TotalScoreSave", 0);
        }


        if (PlayerPrefs.HasKey("LevelSave"))
        {
            int LevelLoad = PlayerPrefs.GetInt("LevelSave");
        }
        else
        {
            // The level defaults to 1, not 0, on first run.
            PlayerPrefs.SetInt("LevelSave", 1);
        }

        if (PlayerPrefs.HasKey("EnemyDestroiedSave"))
        {
            int EnemyDestroiedLoad = PlayerPrefs.GetInt("EnemyDestroiedSave");
        }
        else
        {
            // This key starts at 3 rather than 0 when absent.
            PlayerPrefs.SetInt("EnemyDestroiedSave", 3);
        }

        if (PlayerPrefs.HasKey("TotalStarsSave"))
        {
            int TotalStarsLoad = PlayerPrefs.GetInt("TotalStarsSave");
        }
        else
        {
            // The purchase handler reads this same key and adds 100, 500, 1000 or 2500 stars to
            // it, so the spelling must match there exactly.
            PlayerPrefs.SetInt("TotalStarsSave", 0);
        }


        if (PlayerPrefs.HasKey("IceSave"))
        {
            int IceLoad = PlayerPrefs.GetInt("IceSave");
        }
        else
        {
            PlayerPrefs.SetInt("IceSave", 0);
        }

        if (PlayerPrefs.HasKey("LeaserSave"))
        {
            int LeaserLoad = PlayerPrefs.GetInt("LeaserSave");
        }
        else
        {
            PlayerPrefs.SetInt("LeaserSave", 0);
        }

        if (PlayerPrefs.HasKey("ShieldSave"))
        {
            int ShieldLoad = PlayerPrefs.GetInt("ShieldSave");
        }
        else
        {
            PlayerPrefs.SetInt("ShieldSave", 0);
        }

        if (PlayerPrefs.HasKey("ShotSave"))
        {
            int ShotLoad = PlayerPrefs.GetInt("ShotSave");
        }
        else
        {
            PlayerPrefs.SetInt("ShotSave", 0);
        }

        if (PlayerPrefs.HasKey("FirstTimeSave"))
        {
            int FirstTimeLoad = PlayerPrefs.GetInt("FirstTimeSave");
        }
        else
        {
            PlayerPrefs.SetInt("FirstTimeSave", 0);
        }

        if (PlayerPrefs.HasKey("ColorsSave"))
        {
            int ColorsLoad = PlayerPrefs.GetInt("ColorsSave");
        }
        else
        {
            PlayerPrefs.SetInt("ColorsSave", 0);
        }
        if (PlayerPrefs.HasKey("RemoveAdsSave"))
        {
            int RemoveAdsLoad = PlayerPrefs.GetInt("RemoveAdsSave");
        }
        else
        {
            // This starts at 0; the purchase handler sets the same key to 1 when the
            // non-consumable product is bought.
            PlayerPrefs.SetInt("RemoveAdsSave", 0);
        }

        if (PlayerPrefs.HasKey("LangugeSave"))
        {
            int LangugeLoad = PlayerPrefs.GetInt("LangugeSave");
        }
        else
        {
            // Any script reading this value must use this exact key string.
            PlayerPrefs.SetInt("LangugeSave", 0); 
        }
    }
	

}
