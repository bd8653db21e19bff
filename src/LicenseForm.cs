/*
 * Shows the unregistered-software dialog around a RegInfo that must be set before the form is
 * shown, since Load and FormClosing both read it. Closing with OK continues only while the info is
 * not expired, and every other close exits the application. Registration opens a Register dialog
 * on the same RegInfo object and, on success, clears Expired and closes as if the trial button had
 * been pressed.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace PhoneSearcher
{
    /// <summary>
    /// Holds registration state as plain settable values; both flags start false, and nothing here
    /// checks the serial or the time span.
    /// </summary>
    public class RegInfo
    {
        private string inputName;
        private string inputMail;
        private string serial;
        private TimeSpan timeSpan;

        public TimeSpan TimeSpan
        {
            get { return this.timeSpan; }
            set { this.timeSpan = value; }
        }

        public string Serial
        {
            get { return serial; }
            set { serial = value; }
        }

        public bool Expired
        {
            get { return expired; }
            set { expired = value; }
        }
        bool expired = false;

        public bool Registered
        {
            get { return registered; }
            set { registered = value; }
        }
        bool registered = false;

        public string InputName
        {
            get { return inputName; }
            set { inputName = value; }
        }

        public string InputMail
        {
            get { return inputMail; }
            set { inputMail = value; }
        }
    }

    public partial class LicenseForm : Form
    {
        RegInfo regInfo;
        public RegInfo RegInfo { get { return regInfo; } set { regInfo = value; } }

        public LicenseForm()
        {
            InitializeComponent();
        }

        private void LicenseForm_Load(object sender, EventArgs e)
        {
            // An expired trial cannot be continued, so the only ways out are registering or
            // closing, which exits.
            if (regInfo.Expired)
                buttonTrial.Enabled = false;
        }

        /// <summary>
        /// Asks for the exit with Abort, which the owner acts on once the dialog's own message
        /// loop has ended; Mono's Application.Exit, called from inside that loop, ends only it.
        /// </summary>
        private void LicenseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (regInfo.Expired)
            {
                DialogResult = DialogResult.Abort;
            }
            else
            {
                // Reached by the trial button and by a successful registration, both of which set
                // OK before closing; any other close leaves another result and exits.
                if (DialogResult != DialogResult.OK)
                    DialogResult = DialogResult.Abort;
            }
        }

        private void buttonTrial_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void linkLabelRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Register regForm = new Register();
            regForm.RegInfo = this.regInfo;
            if (regForm.ShowDialog(this) == DialogResult.OK)
            {
                if (regInfo.Registered)
                {
                    // Expired must be cleared before the close, or FormClosing would take the
                    // expired branch and exit.
                    regInfo.Expired = false;
                    buttonTrial_Click(null, EventArgs.Empty);
                }
            }
        }

        private void linkLabelPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("IExplore.exe", "http://www.purchase-site.example");
        }
    }
}
