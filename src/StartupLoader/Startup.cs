using System;
using System.Windows.Forms;
using CyleDor;
using CyleDor.MJUIContent;

namespace StartupLoader
{
    public class Startup
    {
        /// <summary>
        /// Holds the window that is open now; Communicator.swapForm makes a new window its MainForm.
        /// </summary>
        public static ApplicationContext AppContext;

        [STAThread]
        static void Main()
        {
            // Messages are read from the first window on, so they are decrypted before it exists.
            MesssagingBox.init();
            AppContext = new ApplicationContext(new TotalLauncherWindow());
            Application.Run(AppContext);
        }
    }
}
