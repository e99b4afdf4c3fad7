/*
 * Keeps game progress and settings as string flags in Unity's PlayerPrefs: which of levels 2 to 6
 * are locked, whether the level 5 and 6 timers have started, which of the level 1 to 6 items are
 * locked, whether sound is on and whether ads are removed. Each property reads its key on every
 * get, first writing a default if the key is missing. Each set writes through to PlayerPrefs at
 * once, so the stored keys hold the real state and the fields only mirror them. The three unlock
 * methods write "False" in bulk through these setters, and UnlockAllLevels also updates the map
 * screen's timer visuals.
 */
using UnityEngine;

public class GameStats : MonoBehaviour
{
    /// <summary>
    /// Each field mirrors the last value its property read or wrote, and each getter overwrites it
    /// from PlayerPrefs, so a field can be stale until its property is read again.
    /// </summary>
    string isLevel2locked;
    string isLevel3locked;
    string isLevel4locked;
    string isLevel5locked;
    string isLevel6locked;

    /// <summary>
    /// Timer flags for levels 5 and 6 only; the other levels have no timer key here.
    /// </summary>
    string isLevel5TimerStarted;
    string isLevel6TimerStarted;

    /// <summary>
    /// Item lock flags run from level 1, while level lock flags start at level 2, so level 1 has no
    /// lock key.
    /// </summary>
    string level1ItemLocked;
    string level2ItemLocked;
    string level3ItemLocked;
    string level4ItemLocked;
    string level5ItemLocked;
    string level6ItemLocked;

    string isSoundOn;



    string adsRemoved;
    /// <summary>
    /// Values are the strings "True" and "False", not bools, so a comparison against them must
    /// match that exact spelling. A missing key reads as "True", so on a fresh install level 2
    /// reports locked.
    /// </summary>
    public string IsLevel2locked
    {

        get
        {

            // Writing the default on first read means the key exists from then on, so later reads
            // return the stored value and never depend on GetString's fallback.
            if (!PlayerPrefs.HasKey("IsLevel2locked"))
            {

                PlayerPrefs.SetString("IsLevel2locked", "True");
            }

            isLevel2locked = PlayerPrefs.GetString("IsLevel2locked");

            return isLevel2locked;
        }

        set
        {
            // The cache and the stored key are updated together, so a get right after this set
            // returns the same value.
            isLevel2locked = value;
            PlayerPrefs.SetString("IsLevel2locked", value);
        }
    }
    public string IsLevel3locked
    {

        get
        {

            if (!PlayerPrefs.HasKey("IsLevel3locked"))
            {

                PlayerPrefs.SetString("IsLevel3locked", "True");
            }

            isLevel3locked = PlayerPrefs.GetString("IsLevel3locked");

            return isLevel3locked;
        }

        set
        {
            isLevel3locked = value;
            PlayerPrefs.SetString("IsLevel3locked", value);
        }
    }
    public string IsLevel4locked
    {

        get
        {

            if (!PlayerPrefs.HasKey("IsLevel4locked"))
            {

                PlayerPrefs.SetString("IsLevel4locked", "True");
            }

            isLevel4locked = PlayerPrefs.GetString("IsLevel4locked");

            return isLevel4locked;
        }

        set
        {
            isLevel4locked = value;
            PlayerPrefs.SetString("IsLevel4locked", value);
        }
    }
    public string IsLevel5locked
    {

        get
        {

            if (!PlayerPrefs.HasKey("IsLevel5locked"))
            {

                PlayerPrefs.SetString("IsLevel5locked", "True");
            }

            isLevel5locked = PlayerPrefs.GetString("IsLevel5locked");

            return isLevel5locked;
        }

        set
        {
            isLevel5locked = value;
            PlayerPrefs.SetString("IsLevel5locked", value);
        }
    }
    public string IsLevel6locked
    {

        get
        {

            if (!PlayerPrefs.HasKey("IsLevel6locked"))
            {

                PlayerPrefs.SetString("IsLevel6locked", "True");
            }

            isLevel6locked = PlayerPrefs.GetString("IsLevel6locked");

            return isLevel6locked;
        }

        set
        {
            isLevel6locked = value;
            PlayerPrefs.SetString("IsLevel6locked", value);
        }
    }

    /// <summary>
    /// Defaults to "False", the opposite of the lock flags, so on a fresh install the timer counts
    /// as not started.
    /// </summary>
    public string IsLevel5TimerStarted
    {

        get
        {

            if (!PlayerPrefs.HasKey("IsLevel5TimerStarted"))
            {

                PlayerPrefs.SetString("IsLevel5TimerStarted", "False");
            }

            isLevel5TimerStarted = PlayerPrefs.GetString("IsLevel5TimerStarted");

            return isLevel5TimerStarted;
        }

        set
        {
            isLevel5TimerStarted = value;
            PlayerPrefs.SetString("IsLevel5TimerStarted", value);
        }
    }
    public string IsLevel6TimerStarted
    {

        get
        {

            if (!PlayerPrefs.HasKey("IsLevel6TimerStarted"))
            {

                PlayerPrefs.SetString("IsLevel6TimerStarted", "False");
            }

            isLevel6TimerStarted = PlayerPrefs.GetString("IsLevel6TimerStarted");

            return isLevel6TimerStarted;
        }

        set
        {
            isLevel6TimerStarted = value;
            PlayerPrefs.SetString("IsLevel6TimerStarted", value);
        }
    }

    /// <summary>
    /// Defaults to "True", so each level's item starts locked until UnlockAllDecorations or
    /// UnlockEverything sets it to "False" or a caller sets it directly.
    /// </summary>
    public string Level1ItemLocked
    {

        get
        {

            if (!PlayerPrefs.HasKey("Level1ItemLocked"))
            {

                PlayerPrefs.SetString("Level1ItemLocked", "True");
            }

            level1ItemLocked = PlayerPrefs.GetString("Level1ItemLocked");

            return level1ItemLocked;
        }

        set
        {
            level1ItemLocked = value;
            PlayerPrefs.SetString("Level1ItemLocked", value);
        }
    }
    public string Level2ItemLocked
    {

        get
        {

            if (!PlayerPrefs.HasKey("Level2ItemLocked"))
            {

                PlayerPrefs.SetString("Level2ItemLocked", "True");
            }

            level2ItemLocked = PlayerPrefs.GetString("Level2ItemLocked");

            return level2ItemLocked;
        }

        set
        {
            level2ItemLocked = value;
            PlayerPrefs.SetString("Level2ItemLocked", value);
        }
    }
    public string Level3ItemLocked
    {

        get
        {

            if (!PlayerPrefs.HasKey("Level3ItemLocked"))
            {

                PlayerPrefs.SetString("Level3ItemLocked", "True");
            }

            level3ItemLocked = PlayerPrefs.GetString("Level3ItemLocked");

            return level3ItemLocked;
        }

        set
        {
            level3ItemLocked = value;
            PlayerPrefs.SetString("Level3ItemLocked", value);
        }
    }
    public string Level4ItemLocked
    {

        get
        {

            if (!PlayerPrefs.HasKey("Level4ItemLocked"))
            {

                PlayerPrefs.SetString("Level4ItemLocked", "True");
            }

            level4ItemLocked = PlayerPrefs.GetString("Level4ItemLocked");

            return level4ItemLocked;
        }

        set
        {
            level4ItemLocked = value;
            PlayerPrefs.SetString("Level4ItemLocked", value);
        }
    }
    public string Level5ItemLocked
    {

        get
        {

            if (!PlayerPrefs.HasKey("Level5ItemLocked"))
            {

                PlayerPrefs.SetString("Level5ItemLocked", "True");
            }

            level5ItemLocked = PlayerPrefs.GetString("Level5ItemLocked");

            return level5ItemLocked;
        }

        set
        {
            level5ItemLocked = value;
            PlayerPrefs.SetString("Level5ItemLocked", value);
        }
    }
    public string Level6ItemLocked
    {

        get
        {

            if (!PlayerPrefs.HasKey("Level6ItemLocked"))
            {

                PlayerPrefs.SetString("Level6ItemLocked", "True");
            }

            level6ItemLocked = PlayerPrefs.GetString("Level6ItemLocked");

            return level6ItemLocked;
        }

        set
        {
            level6ItemLocked = value;
            PlayerPrefs.SetString("Level6ItemLocked", value);
        }
    }
    /// <summary>
    /// Defaults to "True", so sound counts as on until something stores "False".
    /// </summary>
    public string IsSoundOn
    {

        get
        {

            if (!PlayerPrefs.HasKey("IsSoundOn"))
            {

                PlayerPrefs.SetString("IsSoundOn", "True");
            }

            isSoundOn = PlayerPrefs.GetString("IsSoundOn");

            return isSoundOn;
        }

        set
        {
            isSoundOn = value;
            PlayerPrefs.SetString("IsSoundOn", value);
        }
    }
    /// <summary>
    /// Defaults to "False", so ads count as not removed until something stores "True".
    /// </summary>
    public string AdsRemoved
    {

        get
        {

            if (!PlayerPrefs.HasKey("AdsRemoved"))
            {

                PlayerPrefs.SetString("AdsRemoved", "False");
            }

            adsRemoved = PlayerPrefs.GetString("AdsRemoved");

            return adsRemoved;
        }

        set
        {
            adsRemoved = value;
            PlayerPrefs.SetString("AdsRemoved", value);
        }
    }


    public void UnlockAllLevels()
    {
        // Every level lock flag is cleared through its setter, so each one is written to
        // PlayerPrefs, not just cached.
        IsLevel2locked = "False";
        IsLevel3locked = "False";
        IsLevel4locked = "False";
        IsLevel5locked = "False";
        IsLevel6locked = "False";

        // Both timer flags are reset to "False" as well, so the unlocked levels 5 and 6 no longer
        // report a running timer.
        IsLevel5TimerStarted = "False";
        IsLevel6TimerStarted = "False";

        // set timer images to unlocked level image

        if (FindObjectOfType<MapScreenH2>().level5TimerText.gameObject.activeInHierarchy)
        {
            // This runs only while the level 5 timer text is active in the hierarchy; if it is
            // already hidden, the sprite is left as it is. Each FindObjectOfType call searches the
            // scene again, and the member access needs a MapScreenH2 to exist in the scene.
            FindObjectOfType<MapScreenH2>().level5TimerText.gameObject.SetActive(false);
            // Index 4 of levels is the fifth entry, which matches level 5 in this pairing; it is
            // given the map screen's unlockImage in place of the timer display.
            FindObjectOfType<MapScreenH2>().levels[4].sprite = FindObjectOfType<MapScreenH2>().unlockImage;
        }

        if (FindObjectOfType<MapScreenH2>().level6TimerText.gameObject.activeInHierarchy)
        {
            // The same check and swap for level 6, which uses index 5 of levels.
            FindObjectOfType<MapScreenH2>().level6TimerText.gameObject.SetActive(false);
            FindObjectOfType<MapScreenH2>().levels[5].sprite = FindObjectOfType<MapScreenH2>().unlockImage;
        }

    }
    public void UnlockAllDecorations()
    {
        // Only the item flags change here; level locks, timers and map sprites keep their current
        // values.
        Level1ItemLocked = "False";
        Level2ItemLocked = "False";
        Level3ItemLocked = "False";
        Level4ItemLocked = "False";
        Level5ItemLocked = "False";
        Level6ItemLocked = "False";
    }
    public void UnlockEverything()
    {
        // Level and item flags are cleared together, but unlike UnlockAllLevels this leaves the
        // timer flags and the map screen's timer text and sprites unchanged.
        IsLevel2locked = "False";
        IsLevel3locked = "False";
        IsLevel4locked = "False";
        IsLevel5locked = "False";
        IsLevel6locked = "False";

        Level1ItemLocked = "False";
        Level2ItemLocked = "False";
        Level3ItemLocked = "False";
        Level4ItemLocked = "False";
        Level5ItemLocked = "False";
        Level6ItemLocked = "False";
    }
}
