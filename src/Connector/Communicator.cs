using System.Windows.Forms;
using StartupLoader;

namespace CyleDor.Connector
{
    /// <summary>
    /// What the windows share: the list and server information, and which window is open.
    /// </summary>
    public class Communicator
    {
        private static readonly Communicator instance = new Communicator();

        public static Communicator getInstance()
        {
            return instance;
        }

        public MJListInfo ListInformation { get; set; }
        public MJServerInfo ServerInformation { get; set; }

        /// <summary>
        /// The new window becomes the one the launcher runs on, then the old one closes.
        /// </summary>
        public static void swapForm(Form from, Form to)
        {
            Startup.AppContext.MainForm = to;
            to.Show();
            from.Close();
        }

        public static void exitForm(Form form)
        {
            form.Close();
            Application.Exit();
        }
    }
}
