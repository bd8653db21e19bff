/*
 * Keeps the registration details and the trial minutes used under one key of the current user's
 * registry. RegInfo is the object MainForm works on; reading fills it, writing stores it.
 */
using System;
using Microsoft.Win32;

namespace PhoneSearcher
{
    static class RegistryLocator
    {
        const string KeyName = @"Software\PhoneSearcher";

        static RegInfo regInfo;
        static bool unreadable = false;
        public static RegInfo RegInfo { get { return regInfo; } set { regInfo = value; } }

        /// <summary>
        /// Leaves the defaults when nothing is stored yet; false when a stored value can't be read
        /// back.
        /// </summary>
        public static bool ReadSettingsFromRegistry()
        {
            unreadable = true;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
                {
                    if (key != null)
                    {
                        regInfo.InputName = (string)key.GetValue("Name", "");
                        regInfo.InputMail = (string)key.GetValue("Mail", "");
                        regInfo.Serial = (string)key.GetValue("Serial", "");
                        regInfo.TimeSpan = TimeSpan.FromMinutes((int)key.GetValue("Minutes", 0));
                    }
                }
                unreadable = false;
            }
            catch (Exception)
            {
            }
            return !unreadable;
        }

        /// <summary>
        /// Leaves settings that could not be read as they are, so the exit that follows does not
        /// replace them with defaults.
        /// </summary>
        public static void WriteSettingsToRegistry()
        {
            if (unreadable)
                return;

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
            {
                key.SetValue("Name", regInfo.InputName ?? "");
                key.SetValue("Mail", regInfo.InputMail ?? "");
                key.SetValue("Serial", regInfo.Serial ?? "");
                key.SetValue("Minutes", (int)regInfo.TimeSpan.TotalMinutes, RegistryValueKind.DWord);
            }
        }
    }
}
