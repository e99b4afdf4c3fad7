using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The map screen. The scene's inspector fills these fields; GameStats.UnlockAllLevels reads them
/// to hide the level 5 and 6 timer texts and show the unlocked level image.
/// </summary>
public class MapScreenH2 : MonoBehaviour
{
    public Text level5TimerText;
    public Text level6TimerText;

    /// <summary>
    /// One image per level, zero-based: index 4 is level 5 and index 5 is level 6.
    /// </summary>
    public Image[] levels;

    public Sprite unlockImage;
}
