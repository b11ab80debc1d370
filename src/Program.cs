using System;
using System.Windows.Forms;
using CoreLib;

namespace TalsaRix
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SignUp(new ApplicationSettings()));
        }
    }
}
