// Stand-in for EasyMobile's Sharing and StoreReview: the player prints what was asked.
using UnityEngine;

namespace EasyMobile
{
    public static class Sharing
    {
        /// <summary>
        /// This stub returns a blank texture of the screen's size rather than the rendered frame
        /// that EasyMobile captures.
        /// </summary>
        public static Texture2D CaptureScreenshot()
        {
            Engine.Report("screenshot: " + Screen.width + "x" + Screen.height);
            return new Texture2D(Screen.width, Screen.height) { name = "Screenshot" };
        }

        public static void ShareTexture2D(Texture2D texture, string filename, string message, string subject)
        {
            Engine.Report("share: " + (texture ? texture.width + "x" + texture.height : "no image") + " as " + filename + (message != "" ? ", " + message : ""));
        }
    }

    public class RatingDialogContent
    {
        readonly string title, message;

        public RatingDialogContent(string title, string message, string lowRatingMessage, string highRatingMessage, string postponeButtonText,
            string refuseButtonText, string rateButtonText, string cancelButtonText, string feedbackButtonText)
        {
            this.title = title;
            this.message = message;
        }

        public override string ToString() { return title + ": " + message; }
    }

    public static class StoreReview
    {
        public static bool CanRequestRating() { return true; }

        public static void RequestRating(RatingDialogContent content) { Engine.Report("rating dialog: " + content); }
    }
}
