/*
 * Lets the player choose a local or internet game before any game window opens. Load enables the
 * glass option only when the desktop supports it. Switching the game type swaps in help text from
 * resources, and Start opens the chosen window and closes this one.
 */
using System;
using System.Windows.Forms;
using Velbetia.Games.Ludo.Forms.Client.Properties;

namespace Velbetia.Games.Ludo.Forms.Client
    {
    public partial class StartupForm : Form
        {
        public StartupForm()
            {
            InitializeComponent();
            }

        private void GameTypeChanged()
            {
            string desc = "";

            if (internetRadioButton.Checked)
                {
                desc = Resources.DesciptionInternetGame;
                }
            else
                {
                desc = Resources.DescriptionLocalGame;
                }

            helpCaption.Text = desc;
            }

        private void Start()
            {
            // With neither radio button checked, nothing opens and this form stays open.
            if (localRadioButton.Checked)
                {
                if (glassCheckBox.Checked)
                    {
                    new GameGlass().Show();
                    }
                else
                    {
                    new Game().Show();
                    }
                this.Close();
                }
            else if (internetRadioButton.Checked)
                {
                new InternetGame.LudoRoom().Show();
                this.Close();
                }
            }
        
        private bool AeroAvailable()
            {
            // Check if Aero can be used at all (XP etc.)
            System.OperatingSystem osInfo = System.Environment.OSVersion;

            int osMajorVersion = osInfo.Version.Major;

            // Versions below 6 return before the composition query runs, so the desktop window
            // manager is only asked on major version 6 or later.
            if (osMajorVersion < 6)
                {
                return false;
                }

            // Check if Aero is enabled
            if (!Rendering.DesktopWindowManagerApi.DwmIsCompositionEnabled())
                {
                return false;
                }

            return true;
            }

        #region Events
        /// <summary>
        /// Only this button's event is wired. That is enough because checking either button of the
        /// pair unchecks the other, which raises this event too.
        /// </summary>
        private void internetRadioButton_CheckedChanged(object sender, EventArgs e)
            {
            GameTypeChanged();
            }

        private void startButton_Click(object sender, EventArgs e)
            {
            Start();
            }

        private void StartupForm_Load(object sender, EventArgs e)
            {
            glassCheckBox.Enabled = AeroAvailable();
            // Unchecked on every load, so glass stays off unless the player ticks it, and a
            // disabled box is never left checked.
            glassCheckBox.Checked = false;
            }
        #endregion
        }
    }
