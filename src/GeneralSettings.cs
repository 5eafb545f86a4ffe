/*
 * Reads and writes the application's user settings as named values under one per-user registry
 * key, with each setting exposed as a static property that has a matching default constant.
 * Getters call Registry.GetValue and fall back to the default when the value is missing or cannot
 * be converted. Setters write straight through with Registry.SetValue, which creates the key on
 * first write, and they let any error reach the caller. Flags are stored as DWord numbers and read
 * back as true for any value above zero.
 */
using System;

namespace ImageGrabberII
{
    internal static class GeneralSettings
    {
        /// <summary>
        /// Registry.GetValue and Registry.SetValue take the hive name at the start of this full
        /// path, so no key handle is opened or kept between calls.
        /// </summary>
        private const string SettingsKey = @"HKEY_CURRENT_USER\SOFTWARE\FENVORA\IMAGE GRABBER II.NET";

        private const int defaultTileCount = 30;

        public static int TileCount
        {
            get
            {
                try
                {
                    // A missing value name yields the default, but a missing key yields null.
                    // Unboxing null to int throws, so the catch turns that case into the default
                    // too; a value stored as a string fails the cast the same way.
                    return (int)Microsoft.Win32.Registry.GetValue(SettingsKey, "Tiles", defaultTileCount);
                }
                catch
                {
                    return defaultTileCount;
                }
            }
            set
            {
                Microsoft.Win32.Registry.SetValue(SettingsKey, "Tiles", value, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        private const int defaultVolume = 50;

        public static int Volume
        {
            get
            {
                try
                {
                    return (int)Microsoft.Win32.Registry.GetValue(SettingsKey, "Volume", defaultVolume);
                }
                catch
                {
                    return defaultVolume;
                }
            }
            set
            {
                Microsoft.Win32.Registry.SetValue(SettingsKey, "Volume", value, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }
        private const bool defaultMute = false;

        public static bool Mute
        {
            get
            {
                try
                {
                    // Written as a DWord, true becomes 1 and false becomes 0, so the test against
                    // zero recovers the flag; any positive number counts as muted.
                    return (int)Microsoft.Win32.Registry.GetValue(SettingsKey, "Mute", 0) > 0;
                }
                catch
                {
                    return defaultMute;
                }
            }
            set
            {
                Microsoft.Win32.Registry.SetValue(SettingsKey, "Mute", value, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }
        private const long defaultJpegQuality = 90;

        public static long JpegQuality
        {
            get
            {
                try
                {
                    // The DWord comes back as a boxed int, which a direct long cast would reject.
                    // Convert.ToInt64 widens it, so a stored 75 returns 75L, and the ?? covers the
                    // null returned when the key is absent.
                    return Convert.ToInt64(Microsoft.Win32.Registry.GetValue(SettingsKey, "JpegQuality", defaultJpegQuality) ?? defaultJpegQuality);
                }
                catch
                {
                    return defaultJpegQuality;
                }
            }
            set
            {
                Microsoft.Win32.Registry.SetValue(SettingsKey, "JpegQuality", value, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        private const string defaultSaveFile = "";

        public static string SaveFile
        {
            get
            {
                try
                {
                    // Unlike the int getters, casting null to string succeeds, so when the whole
                    // key is absent this returns null rather than the empty default. Only a
                    // non-string value reaches the catch.
                    return (string)Microsoft.Win32.Registry.GetValue(SettingsKey, "LastSave", defaultSaveFile);
                }
                catch
                {
                    return defaultSaveFile;
                }
            }
            set
            {
                Microsoft.Win32.Registry.SetValue(SettingsKey, "LastSave", value, Microsoft.Win32.RegistryValueKind.String);
            }
        }

        private const string defaultOpenFile = "";

        public static string OpenFile
        {
            get
            {
                try
                {
                    return (string)Microsoft.Win32.Registry.GetValue(SettingsKey, "LastOpen", defaultOpenFile);
                }
                catch
                {
                    return defaultOpenFile;
                }
            }
            set
            {
                Microsoft.Win32.Registry.SetValue(SettingsKey, "LastOpen", value, Microsoft.Win32.RegistryValueKind.String);
            }
        }
        
        private const bool defaultUseVMR7 = true;

        public static bool UseVMR7
        {
            get
            {
                try
                {
                    // A missing value reads as 1, so this flag is on until false is saved.
                    return (int)Microsoft.Win32.Registry.GetValue(SettingsKey, "VMRMode", 1) > 0;
                }
                catch
                {
                    return defaultUseVMR7;
                }
            }
            set
            {
                Microsoft.Win32.Registry.SetValue(SettingsKey, "VMRMode", value, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        private const bool defaultPlayMoviesWhenOpened = true;

        public static bool PlayMoviesWhenOpened
        {
            get
            {
                try
                {
                    return (int)Microsoft.Win32.Registry.GetValue(SettingsKey, "PlayMoviesOpened", 1) > 0;
                }
                catch
                {
                    return defaultPlayMoviesWhenOpened;
                }
            }
            set
            {
                Microsoft.Win32.Registry.SetValue(SettingsKey, "PlayMoviesOpened", value, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

    }
}
