/*
 * Captures the screen with a name and border overlaid, shows the capture in a preview, and shares
 * it, with a one-time diamond reward for sharing tracked in PlayerPrefs. Screehshot sets up the
 * overlay and starts PostScreenshot. PostScreenshot stores the capture in the static tex that
 * Share later sends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EasyMobile;

public class PhotoManager : MonoBehaviour
{
    public UILabel username;
    public static Texture2D tex;
    public UITexture photo;
    public GameObject menu;
    public GameObject border;
    public GameObject menuPhoto;
    public static Transform container = null;
    public GameObject reward;

    void Awake()
    {
        // An unset key reads as 0, so the reward badge shows until ShareReward has paid out.
        if (PlayerPrefs.GetInt("Facebook_Share") == 0)
        {
            NGUITools.SetActive(reward, true);
        }
        else
        {
            NGUITools.SetActive(reward, false);
        }
    }

    public void Screehshot()
    {
	    NGUITools.SetActive(menu, false);
        NGUITools.SetActive(border, true);
        username.text = PlayerPrefs.GetString("UserName");

        StartCoroutine(PostScreenshot());
    }
	
	IEnumerator PostScreenshot()
	{
		// Waiting for the end of the frame lets the hidden menu and the shown border render before
		// the capture.
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		
		tex = Sharing.CaptureScreenshot();
		// The float cast avoids integer division: 1920 by 1080 gives about 1.78 instead of 1.
		photo.aspectRatio = (float)width/height;
		photo.mainTexture = tex;

		NGUITools.SetActive(menu, true);
        NGUITools.SetActive(border, false);

        NGUITools.SetActive(menuPhoto, true);
    }

    public void Share()
    {
        Sharing.ShareTexture2D(tex, "My Panda", "", "");
    }

    /// <summary>
    /// Sets "Facebook_Share" to 1, which hides the reward badge on the next Awake; a share after
    /// that pays nothing.
    /// </summary>
    public void ShareReward()
    {
        PlayerPrefs.SetInt("photographer", 1);
        if (PlayerPrefs.GetInt("Facebook_Share") == 1)
        {
            return;
        }
        Sound.sound.Bonus();
        Loader.diamondsAdd = 5;
        Loader.DiamondsImmediate();
        PlayerPrefs.SetInt("Facebook_Share", 1);
    }
}
