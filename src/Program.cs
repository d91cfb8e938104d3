using System;
using System.Windows.Forms;

namespace GeneTracker
{
    public static class Program
    {
        /// <summary>
        /// Opens the tutorial and runs until the last window closes: Finish and Simulate close the
        /// window they sit in once the next one is open.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            new Tutorial1().Show();
            Application.Idle += new EventHandler(Application_Idle);
            Application.Run();
        }

        private static void Application_Idle(object sender, EventArgs e)
        {
            if (Application.OpenForms.Count == 0)
                Application.ExitThread();
        }
    }
}
