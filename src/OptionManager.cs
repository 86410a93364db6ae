/*
 * Keeps the options screen's notification toggle and its pair of sound toggles in step with values
 * saved in PlayerPrefs, and flips those values when the buttons are used. The two sound toggles
 * are always set opposite each other. AudioListener.pause follows the saved mute value only when
 * MuteSound runs.
 */
using UnityEngine;

public class OptionManager : MonoBehaviour {

    public static int addTime;
    public UIToggle notificationButton;
    public UIToggle[] soundButton;

    private void Start()
    {
        Init();   
    }

    public void Init()
    {
        // A missing key reads as 0, so notifications show as off until 1 is saved.
        if (PlayerPrefs.GetInt("Notifications") == 1)
        {
            notificationButton.value = true;
        }
        else
        {
            notificationButton.value = false;
        }

        if (PlayerPrefs.GetInt("Mute") == 1)
        {
            soundButton[0].value = true;
            soundButton[1].value = false;
        }
        else
        {
            soundButton[0].value = false;
            soundButton[1].value = true;
        }
    }

    public void NotificationValue()
    {
        if (PlayerPrefs.GetInt("Notifications") == 1)
        {
            notificationButton.value = true;
        }
        else
        {
            notificationButton.value = false;
        }
    }

    /// <summary>
    /// Switching off also calls Controller.NotificationStop. Switching on only saves the flag and
    /// updates the toggle.
    /// </summary>
    public void Notification()
    {
        if (PlayerPrefs.GetInt("Notifications") == 1)
        {
            PlayerPrefs.SetInt("Notifications", 0);
            notificationButton.value = false;
            Controller.NotificationStop();
        }
        else
        {
            notificationButton.value = true;
            PlayerPrefs.SetInt("Notifications", 1);
        }
    }

    /// <summary>
    /// soundButton[0] marks muted and soundButton[1] unmuted, so the array needs at least two
    /// entries.
    /// </summary>
    public void MuteSound()
    {
        if (PlayerPrefs.GetInt("Mute") == 1)
        {
            PlayerPrefs.SetInt("Mute", 0);
            soundButton[0].value = false;
            soundButton[1].value = true;
            AudioListener.pause = false;
        }
        else
        {
            PlayerPrefs.SetInt("Mute", 1);
            soundButton[0].value = true;
            soundButton[1].value = false;
            AudioListener.pause = true;
        }
    }

    public void Policy()
    {
        Application.OpenURL("https://www.petstudio.example/Policy_EN.html");
    }

    public void Facebook()
    {
        float timeSinceLevelLoad = Time.timeSinceLevelLoad;
        Application.OpenURL("fb://page/100000000000000");
        // The web page opens only if at least five seconds of level time pass between the two
        // reads around the app-link call.
        if (Time.timeSinceLevelLoad - timeSinceLevelLoad >= 5f)
        {
            Application.OpenURL("http://www.facebook.com/ExampleStudioPage");
        }
    }

}
