/*
 * Shows and changes one of two static volume levels from a menu row. Each frame it hides its two
 * arrows. Only while its ListElement is the navigator's selected element does it read joystick X
 * axes and the A/D keys, step the volume by 0.1 through AdjustVolume, and show the arrows again.
 * It then rewrites its TextMesh label with the volume as a whole number from 0 to 10.
 */
using UnityEngine;

public class VolumeAdjuster : MonoBehaviour
{
    public enum VolumeType
    {
        MUSIC,
        EFFECTS
    }

    /// <summary>
    /// new VolumeType() yields the enum's zero value, which is MUSIC.
    /// </summary>
    public VolumeType volumeType=new VolumeType();
    public GameObject leftArrow;
    public GameObject rightArrow;


    void Update()
    {
        // The arrows are hidden each frame and shown again only while this row is selected.
        leftArrow.SetActive(false);
        rightArrow.SetActive(false);

        if (GetComponent<ListElement>() == MenuGlobals.menuManager.menuNavigator.selectedElement)
        {
            // Indices run from 1 to numControllers - 1, so axis names start at "Joystick1X_P1" and
            // index 0 is never polled.
            for (int i = 1; i < MenuControllers.numControllers; i++)
            {         
                // A push past 0.6 gives one step and sets the xAxis flag. The flag clears only
                // once the stick drops below 0.4, so a held stick steps once, and readings between
                // 0.4 and 0.6 change nothing.
                if (Mathf.Abs(Input.GetAxis("Joystick1X_P" + i.ToString())) > 0.6f)
                {
                    if (!MenuControllers.axisMotions[i].xAxis)
                    {
                        MenuControllers.axisMotions[i].xAxis = true;
                        if (Input.GetAxis("Joystick1X_P" + i.ToString()) < 0)
                        {
                            AdjustVolume(-0.1f);
                        }
                        else if (Input.GetAxis("Joystick1X_P" + i.ToString()) > 0)
                        {
                            AdjustVolume(0.1f);
                        }
                    }
                }
                else if (Mathf.Abs(Input.GetAxis("Joystick1X_P" + i.ToString())) < 0.4f)
                {
                    MenuControllers.axisMotions[i].xAxis = false;
                }                    
            }
            if (Input.GetKeyDown(KeyCode.A))
            {
                AdjustVolume(-0.1f);
            }
            if (Input.GetKeyDown(KeyCode.D))
            {
                AdjustVolume(0.1f);
            }
            leftArrow.SetActive(true);
            rightArrow.SetActive(true);
        }
        if (volumeType == VolumeType.EFFECTS)
        {
            // Example: an effectsVolume of 0.7 shows "Effects   7". A value of 1.0 rounds to 10,
            // which moves the right arrow to 32.5 instead of 31.
            GetComponent<TextMesh>().text = "Effects   "+(Mathf.RoundToInt(VolumeManager.effectsVolume * 10)).ToString();
            Vector3 newPos = rightArrow.transform.localPosition;
            if (Mathf.RoundToInt(VolumeManager.effectsVolume * 10) == 10)
            {
                newPos.x = 32.5f;
            }
            else
            {
                newPos.x = 31;
            }
            rightArrow.transform.localPosition = newPos;
        }
        else if (volumeType == VolumeType.MUSIC)
        {
            GetComponent<TextMesh>().text = "Music     "+(Mathf.RoundToInt(VolumeManager.musicVolume * 10)).ToString();
            Vector3 newPos = rightArrow.transform.localPosition;
            if (Mathf.RoundToInt(VolumeManager.musicVolume * 10) == 10)
            {
                newPos.x = 32.5f;
            }
            else
            {
                newPos.x = 31;
            }
            rightArrow.transform.localPosition = newPos;
        }
    }

    public void AdjustVolume(float amount)
    {
        if (volumeType == VolumeType.EFFECTS)
        {
            VolumeManager.effectsVolume += amount;
            // The sound plays for every effects step, even when clamping leaves the value
            // unchanged.
            MenuGlobals.menuManager.menuNavigator.nextMenuSound.Play();
        }
        else if (volumeType == VolumeType.MUSIC)
        {
            VolumeManager.musicVolume += amount;
        }

        // Both volumes are clamped to 0–1 whichever one changed. For example, 0.95 + 0.1 = 1.05
        // becomes 1.
        VolumeManager.effectsVolume = Mathf.Clamp(VolumeManager.effectsVolume, 0, 1);
        VolumeManager.musicVolume = Mathf.Clamp(VolumeManager.musicVolume, 0, 1);

        // Zeroes currentSize on the arrow for the step's direction: left for negative amounts,
        // right for zero or positive ones.
        if (amount < 0)
        {
            leftArrow.GetComponent<PlayerBox_ScrollArrow>().currentSize = 0f;
        }
        else
        {
            rightArrow.GetComponent<PlayerBox_ScrollArrow>().currentSize = 0f;
        }
    }
}
