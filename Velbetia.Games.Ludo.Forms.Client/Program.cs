using System;
using System.Windows.Forms;

namespace Velbetia.Games.Ludo.Forms.Client
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ProgramContext(new StartupForm()));
        }

        /// <summary>
        /// StartupForm closes itself once it has opened the chosen game window, so the program runs
        /// until the last open window is closed.
        /// </summary>
        private class ProgramContext : ApplicationContext
        {
            public ProgramContext(Form startupForm) : base(startupForm) { }

            protected override void OnMainFormClosed(object sender, EventArgs e)
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form != sender)
                    {
                        MainForm = form;
                        return;
                    }
                }
                base.OnMainFormClosed(sender, e);
            }
        }
    }
}
