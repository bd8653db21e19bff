/*
 * Checks the trial and the licence end to end. Each test seeds the registry with a count of
 * minutes used, or with none, then starts MainForm on a thread of its own and answers the licence
 * dialog through WhenShown. The last two tests drive RegistryLocator, Decrypt and the Register
 * dialog directly. A trial lasts 15 minutes, so the seeds of 14 and 15 fall on either side of its
 * end.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static PhoneSearcher.Tests.Program;

namespace PhoneSearcher.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void StartWithoutSettingsOffersTheTrialAndShowsTheMinutesLeft()
        {
            Run(() =>
            {
                MainForm form = StartTrial();
                Assert.Equal("Phone GOLD Miner 3.0 - Trial REMAINING: 15", form.Text);
                Assert.True(Field<Timer>(form, "timerReg").Enabled);
                form.Close();
            });
        }

        [Fact]
        public void StartAfterFifteenMinutesDisablesTheTrialAndAnyCloseExits()
        {
            Run(() =>
            {
                bool trialEnabled = true;
                // This is set up before Show, because the licence dialog opens and is closed
                // within Show, and that dialog's modal loop is what runs WhenShown's timer.
                WhenShown<LicenseForm>(dialog =>
                {
                    trialEnabled = Field<Button>(dialog, "buttonTrial").Enabled;
                    dialog.Close();
                });
                MainForm form = new MainForm();
                form.Show();
                Assert.False(trialEnabled);
                // Closing the dialog while its trial button is disabled leaves the main window
                // hidden.
                Assert.False(form.Visible);
            }, 15);
        }

        [Fact]
        public void TickAtFourteenMinutesExpiresTheTrialAndStoresIt()
        {
            Run(() =>
            {
                MainForm form = StartTrial();
                Assert.EndsWith("REMAINING: 1", form.Text);
                bool trialEnabled = true;
                WhenShown<LicenseForm>(dialog =>
                {
                    trialEnabled = Field<Button>(dialog, "buttonTrial").Enabled;
                    dialog.Close();
                });
                // One tick adds a minute: 14 + 1 = 15 used leaves 0 remaining, and the licence
                // dialog comes back without its trial button.
                Call(form, "timerReg_Tick", null, EventArgs.Empty);
                Assert.EndsWith("REMAINING: 0", form.Text);
                Assert.False(trialEnabled);
            }, 14);
            // This is read after Run, so the count is checked only once the window thread has
            // ended.
            Assert.Equal(15, Registry.CurrentUser.OpenSubKey(KeyName).GetValue("Minutes"));
        }

        [Fact]
        public void SettingsAreReadBackAndAnUnreadableValueIsReportedAndKept()
        {
            Run(() =>
            {
                RegistryLocator.RegInfo = new RegInfo { InputName = "Ann", InputMail = "ann@example.com", Serial = "AAAA", TimeSpan = TimeSpan.FromMinutes(7) };
                RegistryLocator.WriteSettingsToRegistry();
                RegInfo read = new RegInfo();
                RegistryLocator.RegInfo = read;
                Assert.True(RegistryLocator.ReadSettingsFromRegistry());
                Assert.Equal(new object[] { "Ann", "ann@example.com", "AAAA", 7.0 },
                             new object[] { read.InputName, read.InputMail, read.Serial, read.TimeSpan.TotalMinutes });

                // A string where an int is expected makes the read's cast throw, which leaves the
                // settings marked unreadable. The write that follows must then skip the key, so
                // the bad value survives.
                Registry.CurrentUser.OpenSubKey(KeyName, true).SetValue("Minutes", "seven");
                Assert.False(RegistryLocator.ReadSettingsFromRegistry());
                RegistryLocator.WriteSettingsToRegistry();
                Assert.Equal("seven", Registry.CurrentUser.OpenSubKey(KeyName).GetValue("Minutes"));
            });
        }

        [Fact]
        public void WrongSerialIsRefusedAndLeavesTheUserUnregistered()
        {
            Decrypt decrypt = new Decrypt();
            // An empty serial, text that is not Base64, and well-formed Base64 that is no
            // signature of this name and mail each give false.
            Assert.False(decrypt.DecryptData("", "Ann", "ann@example.com"));
            Assert.False(decrypt.DecryptData("not a serial", "Ann", "ann@example.com"));
            Assert.False(decrypt.DecryptData("bm90IGEgc2lnbmF0dXJlIG9mIHRoZSBuYW1lIGFuZCBtYWls", "Ann", "ann@example.com"));
            Run(() =>
            {
                RegInfo info = new RegInfo();
                Register register = new Register { RegInfo = info };
                // Show is used rather than ShowDialog, so this thread can fill the fields and
                // click OK itself.
                register.Show();
                Field<TextBox>(register, "textBoxName").Text = "Ann";
                Field<TextBox>(register, "textBoxMail").Text = "ann@example.com";
                Field<TextBox>(register, "textBoxSerial").Text = "bm90IGEgc2lnbmF0dXJlIG9mIHRoZSBuYW1lIGFuZCBtYWls";
                Field<Button>(register, "buttonOK").PerformClick();
                Assert.NotEmpty(Field<ErrorProvider>(register, "errorProvider1").GetError(Field<TextBox>(register, "textBoxSerial")));
                Assert.True(register.Visible);
                Assert.False(info.Registered);
                // It stays null because a refused serial returns before any field of RegInfo is
                // set.
                Assert.Null(info.Serial);
                register.Close();
            });
        }
    }
}
