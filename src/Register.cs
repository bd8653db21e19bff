/*
 * Asks for the name, e-mail and serial number a licence was bought under. OK checks the serial
 * through Decrypt: a valid one is stored in RegInfo, which is marked Registered, and the dialog
 * closes with OK; a wrong one is marked on the serial field and the dialog stays. Cancel closes
 * without touching RegInfo.
 */
using System;
using System.Windows.Forms;

namespace PhoneSearcher
{
    public partial class Register : Form
    {
        RegInfo regInfo;
        public RegInfo RegInfo { get { return regInfo; } set { regInfo = value; } }

        public Register()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            if (!new Decrypt().DecryptData(textBoxSerial.Text, textBoxName.Text, textBoxMail.Text))
            {
                errorProvider1.SetError(textBoxSerial, "Invalid serial number");
                return;
            }

            regInfo.InputName = textBoxName.Text;
            regInfo.InputMail = textBoxMail.Text;
            regInfo.Serial = textBoxSerial.Text;
            regInfo.Registered = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
