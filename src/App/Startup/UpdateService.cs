using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using StringResources;

namespace App.Startup
{
    /// <summary>
    /// One shared instance, from GetInstance. The update address (a setting) holds the latest
    /// version as text.
    /// </summary>
    public class UpdateService
    {
        private static UpdateService ms_instance;

        public static UpdateService GetInstance()
        {
            if (ms_instance == null)
            {
                ms_instance = new UpdateService();
            }
            return ms_instance;
        }

        /// <summary>
        /// A newer version than the program's is offered under the caption title, and a yes opens
        /// the download page. No answer, or no version in it, leaves the check silent.
        /// </summary>
        public async Task CheckForUpdateAsync(string title)
        {
            string strLatest;
            try
            {
                using (WebClient client = new WebClient())
                {
                    strLatest = await client.DownloadStringTaskAsync(new Uri(AppContext.GetInstance().GetUpdateAddress()));
                }
            }
            catch (Exception)
            {
                return;
            }

            Version latest;
            if (!Version.TryParse(strLatest.Trim(), out latest) || latest <= AppContext.GetInstance().GetVersion())
            {
                return;
            }

            string strMessage = string.Format(AppContext.GetInstance().GetText(StringTable.GetString30()), latest);
            if (MessageBox.Show(strMessage, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                AppContext.GetInstance().OpenDownloadPage();
            }
        }
    }
}
