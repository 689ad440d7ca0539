using System;
using System.Net;
using System.Windows.Forms;

namespace ZaltebexUtils
{
    public static class FormUtil
    {
        public static void EnableControl(Control control, bool enabled)
        {
            control.Enabled = enabled;
        }

        public static void SetLabelText(Label label, String text)
        {
            label.Text = text;
        }
    }

    public static class NetUtil
    {
        // Returns the page's text, or String.Empty when it can't be fetched (a site answers 404 for a song it doesn't have).
        public static String DownloadContent(String url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    return client.DownloadString(url);
                }
            }
            catch (WebException)
            {
                // Only WebException is caught here, and any other exception reaches the caller.
                return String.Empty;
            }
        }
    }

    public static class Common
    {
        // The share done, in percent, with two decimals.
        public static double GetPercentageDouble(int processed, int total)
        {
            // The division is in double, so a total of zero gives NaN or infinity, not an
            // exception. For example, 1 of 3 gives 33.33.
            return Math.Round(processed * 100.0 / total, 2);
        }
    }
}
