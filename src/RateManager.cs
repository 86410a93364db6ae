/*
 * Shows the store rating dialog with localized texts, either on demand through Rate or through the
 * static RatePrompt. RatePrompt asks only when the saved flag, the store review service and the
 * age setting all allow it. Awake publishes the inspector's animation through the static rate
 * field.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyMobile;

public class RateManager : MonoBehaviour
{
    public Animation rateGO;
    public static Animation rate;

    void Awake()
    {
        rate = rateGO;
    }

    public void Rate()
    {
        // The nine localized strings fill the dialog's title, message and button texts in the
        // order the RatingDialogContent constructor takes them. The title is the localized word
        // followed by a space and the name string.
        RatingDialogContent c = new RatingDialogContent(Localization.Get("Rate") + " " + "$PRODUCT_NAME",
                                                      $"{Localization.Get("How would you rate")} {"$PRODUCT_NAME"}?",
                                                      Localization.Get("That's bad. Would you like to give us some feedback instead?"),
                                                      Localization.Get("Awesome! Let's do it!"),
                                                      Localization.Get("Not Now"),
                                                      Localization.Get("Don't Ask Again"),
                                                      Localization.Get("Rate Now!"),
                                                      Localization.Get("Cancel"),
                                                      Localization.Get("Send Feedback"));
        StoreReview.RequestRating(c);
    }

    public static void RatePrompt()
    {
        // All three must hold: the Rate key is 1, StoreReview.CanRequestRating is true, and
        // AgeManager.isCoppa is false, otherwise nothing is shown. An unset Rate key reads as 0
        // and blocks the prompt.
        if (PlayerPrefs.GetInt("Rate") == 1 && StoreReview.CanRequestRating() && AgeManager.isCoppa == false)
        {
            RatingDialogContent c = new RatingDialogContent(Localization.Get("Rate") + " " + "$PRODUCT_NAME",
                                                      $"{Localization.Get("How would you rate")} {"$PRODUCT_NAME"}?",
                                                      Localization.Get("That's bad. Would you like to give us some feedback instead?"),
                                                      Localization.Get("Awesome! Let's do it!"),
                                                      Localization.Get("Not Now"),
                                                      Localization.Get("Don't Ask Again"),
                                                      Localization.Get("Rate Now!"),
                                                      Localization.Get("Cancel"),
                                                      Localization.Get("Send Feedback"));
            StoreReview.RequestRating(c);
        }
    }

    public void RateBad()
    {
    }

    public void RateGood()
    {
    }

    public void RateNo()
    {
    }

    public void RateLater()
    {
    }
}
