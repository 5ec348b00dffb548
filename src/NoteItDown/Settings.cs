/*
 * Keeps application settings in static nested classes and moves them to and from two XML files
 * through XmlAppSettings. Initialize runs first: it fills Config with the executable path,
 * AppPath, version, user data path and language, may show a setup dialog when NoteItDown.cfg is
 * absent, and creates the user data folder. Load then reads Settings.xml from UserDataPath into
 * Window, General and Editor, applying defaults and range limits, and Save writes the same keys
 * back. SaveConfig rewrites NoteItDown.cfg. Load, Save and Initialize report failure by returning
 * false from a catch-all.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.Diagnostics;

namespace NoteItDown
{
    public static class Settings
	{
        /// <summary>
        /// Startup values set by Initialize. AppPath and UserDataPath always end in a backslash, so
        /// file names are appended directly. Fnc.ExpandEnvVars reads these fields.
        /// </summary>
        public static class Config 
        {
            public static string AppExeFile;
            public static string AppPath;
            public static string AppVersion;
            public static string UserDataPath;

            /// <summary>
            /// Read from "Defaults.Language" in NoteItDown.cfg; Load uses it as the fallback for
            /// General.Language.
            /// </summary>
            public static string Language;
        }

        /// <summary>
        /// Editor preferences filled by Load. TabSpaceWidth is kept within 1 to 99 and
        /// RestoreCursorPosMode within 0 to 2.
        /// </summary>
        public static class Editor 
        {
            public static Boolean AutoWordSelection;
            public static Boolean UseTabSpace;
            public static int TabSpaceWidth;
            public static Boolean AutoIndent;
            public static Boolean WordWrap;
            public static Boolean DetectUrls;
            public static Boolean ShowSelectionMargin;
            public static int RestoreCursorPosMode;
            public static Font DefaultFont;
            public static Color DefaultForeColor;
            public static Color DefaultBackColor;
        }

        /// <summary>
        /// General preferences filled by Load. AutoSaveTime is kept within 1 to 99 and
        /// BackupMaxFiles within 1 to 9.
        /// </summary>
        public static class General
        {
            public static String Language;
            public static Boolean AutoSaveOnExit;
            public static Boolean AutoSaveEnabled;
            public static int AutoSaveTime;
            public static Boolean AutoSaveUseSavFile;
            public static Boolean BackupEnabled;
            public static int BackupMaxFiles;
            public static int BackupLastFile;
            public static Boolean CloseWithEsc;
            public static Boolean CloseWithEscConfirm;
            public static Boolean StartWithWindowsMinimized;
            public static Boolean MinimizeOnClose;
            public static Boolean ShowInNotifyOnClose;
            public static Boolean ShowInNotifyOnMinimize;
            public static List<String> RecentIncSearchTerms;
            public static List<String> RecentSearchTerms;
            public static List<String> RecentNoteSearchTerms;
            public static List<String> RecentNoteReplaceTerms;
            public static Boolean NoteSearchCase;
            public static Boolean NoteSearchDirPrev;
            public static int[] CustomColors;
        }

        /// <summary>
        /// Main window placement saved between runs. Top and Left default to -1 when no stored
        /// value exists.
        /// </summary>
        public static class Window 
        {
            public static int State;
            public static int Top;
            public static int Left;
            public static int Height;
            public static int Width;
            public static int SplitterDistance;
            public static Boolean TopMost;
        }

        /// <summary>
        /// Must run before Load, Save or SaveConfig, because those build their file paths from
        /// AppPath and UserDataPath. It returns false if the user cancels setup, the config cannot
        /// be loaded, the user data folder cannot be created, or anything throws.
        /// </summary>
        public static Boolean Initialize()
        {
            XmlAppSettings xmlSettings = new XmlAppSettings();

            try
            {

                Config.AppExeFile = Assembly.GetExecutingAssembly().Location;
                System.IO.FileInfo fiAssemblyInfo = new System.IO.FileInfo(Config.AppExeFile);
                FileVersionInfo FileVersion = FileVersionInfo.GetVersionInfo(Config.AppExeFile);

                //get the current directory, not the NoteItDown executable's path (when it has been started from another file)
                if (File.Exists(Directory.GetCurrentDirectory() + "\\" + Fnc.GetFileName(Config.AppExeFile)))
                {
                    // Both branches append a backslash, which keeps the trailing-slash rule for
                    // AppPath that ExpandEnvVars and the file names below depend on.
                    Config.AppPath = Directory.GetCurrentDirectory() + "\\";
                }
                else
                {
                    Config.AppPath = fiAssemblyInfo.DirectoryName + "\\";
                }

                Config.AppVersion = FileVersion.ProductVersion;

                // The language folder sits under the chosen AppPath, matching what
                // %NOTEITDOWN_LANGUAGEDIR% expands to.
                Lng.LanguagePath = Config.AppPath + "Languages\\";

                if (!File.Exists(Config.AppPath + "NoteItDown.cfg"))
                {
                    // Preset so the setup dialog starts from a user data path under %APPDATA%.
                    // Cancelling ends the UI thread and makes Initialize return false.
                    Config.UserDataPath = Fnc.AddPathSlash(Fnc.ExpandEnvVars("%APPDATA%\\NoteItDown\\"));

                    formConfig frmConfig = new formConfig();
                    if (frmConfig.ShowDialog() != DialogResult.OK)
                    {
                        frmConfig.Dispose();
                        Application.ExitThread();
                        return false;
                    }
                    frmConfig.Dispose();
                }

                // Reached both when the file already existed and after the dialog returned OK; if
                // the file still cannot be loaded, startup fails.
                if (!xmlSettings.LoadFromFile(Config.AppPath + "NoteItDown.cfg"))
                {
                    return false;
                }

                // The stored path may hold %APPDATA% or the app placeholders; AppPath is already
                // set at this point, so ExpandEnvVars can resolve them. AddPathSlash supplies the
                // trailing backslash that "Settings.xml" is appended to.
                Config.UserDataPath = Fnc.AddPathSlash(Fnc.ExpandEnvVars(xmlSettings.GetValueString("Locations.UserDataPath", "%APPDATA%\\NoteItDown\\")));

                try
                {
                    // Does nothing when the folder already exists; an inability to create it fails
                    // startup rather than failing later on save.
                    Directory.CreateDirectory(Config.UserDataPath);
                }
                catch
                {
                    return false;
                }

                Config.Language = xmlSettings.GetValueString("Defaults.Language", "");
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes only the user data path and the default language under a "Configuration" root,
        /// using the same keys Initialize reads. Unlike the other methods it has no try block of
        /// its own.
        /// </summary>
        public static Boolean SaveConfig()
        {
            XmlAppSettings xmlSettings = new XmlAppSettings();

            xmlSettings.CreateRootNode("Configuration");
            xmlSettings.SetValue("Locations.UserDataPath", Config.UserDataPath);
            xmlSettings.SetValue("Defaults.Language", Config.Language);

            return xmlSettings.SaveToFile(Config.AppPath + "NoteItDown.cfg");
        }

        /// <summary>
        /// Initialize must have set UserDataPath and Config.Language first. The LoadFromFile result
        /// is not checked, so Load still assigns every field from the getters with their
        /// second-argument defaults when Settings.xml could not be read.
        /// </summary>
        public static Boolean Load()
        {
            try
            {
                XmlAppSettings xmlSettings = new XmlAppSettings();
                xmlSettings.LoadFromFile(Config.UserDataPath + "Settings.xml");

                Window.State = xmlSettings.GetValueInt("Window.State", 0);
                Window.Top = xmlSettings.GetValueInt("Window.Top", -1);
                Window.Left = xmlSettings.GetValueInt("Window.Left", -1);
				Window.Height = xmlSettings.GetValueInt("Window.Height", 400);
				Window.Width = xmlSettings.GetValueInt("Window.Width", 600);
				Window.SplitterDistance = xmlSettings.GetValueInt("Window.SplitterDistance", 210);
				Window.TopMost = xmlSettings.GetValueBool("Window.TopMost", false);
				General.Language = xmlSettings.GetValueString("General.Language", Config.Language);
				General.AutoSaveOnExit = xmlSettings.GetValueBool("General.AutoSaveOnExit", true);
				General.AutoSaveEnabled = xmlSettings.GetValueBool("General.AutoSaveEnabled", false);
				General.AutoSaveTime = xmlSettings.GetValueInt("General.AutoSaveTime", 5);
				// Out-of-range times fall back to the default: a stored 0 or 120 becomes 5. The
				// same pattern guards BackupMaxFiles and TabSpaceWidth below.
				if(General.AutoSaveTime < 1 || General.AutoSaveTime > 99)
					General.AutoSaveTime = 5;
				General.AutoSaveUseSavFile = xmlSettings.GetValueBool("General.AutoSaveUseSavFile", true);
				General.BackupEnabled = xmlSettings.GetValueBool("General.BackupEnabled", false);
				General.BackupMaxFiles = xmlSettings.GetValueInt("General.BackupMaxFiles", 1);
				if(General.BackupMaxFiles < 1 || General.BackupMaxFiles > 9)
					General.BackupMaxFiles = 1;
				General.BackupLastFile = xmlSettings.GetValueInt("General.BackupLastFile", 0);
				General.CloseWithEsc = xmlSettings.GetValueBool("General.CloseWithEsc", false);
				General.CloseWithEscConfirm = xmlSettings.GetValueBool("General.CloseWithEscConfirm", false);
				General.StartWithWindowsMinimized = xmlSettings.GetValueBool("General.StartWithWindowsMinimized", false);
                General.MinimizeOnClose = xmlSettings.GetValueBool("General.MinimizeOnClose", false);
				General.ShowInNotifyOnClose = xmlSettings.GetValueBool("General.ShowInNotifyOnClose", false);
				General.ShowInNotifyOnMinimize = xmlSettings.GetValueBool("General.ShowInNotifyOnMinimize", false);
				General.RecentIncSearchTerms = xmlSettings.GetValueListOfStrings("General.RecentIncSearchTerms");
				General.RecentSearchTerms = xmlSettings.GetValueListOfStrings("General.RecentSearchTerms");
				General.RecentNoteSearchTerms = xmlSettings.GetValueListOfStrings("General.RecentNoteSearchTerms");
				General.RecentNoteReplaceTerms = xmlSettings.GetValueListOfStrings("General.RecentNoteReplaceTerms");
				General.NoteSearchCase = xmlSettings.GetValueBool("General.NoteSearchCase", false);
				General.NoteSearchDirPrev = xmlSettings.GetValueBool("General.NoteSearchDirPrev", false);
				// Eight color values are supplied as the default list.
				General.CustomColors = xmlSettings.GetValueArrayOfInt("General.CustomColors", new int[] { 0xF0FFFF, 0xF0FFF0, 0xFFFFF0, 0xFFF0F0, 0xF0F0FF, 0xDCFFFF, 0xDCFFDC, 0xFFFFDC });
				Editor.AutoWordSelection = xmlSettings.GetValueBool("Editor.AutoWordSelection", false);
				Editor.UseTabSpace = xmlSettings.GetValueBool("Editor.UseTabSpace", false);
				Editor.TabSpaceWidth = xmlSettings.GetValueInt("Editor.TabSpaceWidth", 2);
				if(Editor.TabSpaceWidth < 1 || Editor.TabSpaceWidth > 99)
					Editor.TabSpaceWidth = 2;
				Editor.AutoIndent = xmlSettings.GetValueBool("Editor.AutoIndent", true);
				Editor.DetectUrls = xmlSettings.GetValueBool("Editor.DetectUrls", true);
				Editor.ShowSelectionMargin = xmlSettings.GetValueBool("Editor.ShowSelectionMargin", false);
				Editor.RestoreCursorPosMode = xmlSettings.GetValueInt("Editor.RestoreCursorPosMode", 0);
				// A missing value yields 0, but a stored value outside 0 to 2 is replaced with 1
				// rather than the read default, so a stored 5 becomes 1.
				if (Editor.RestoreCursorPosMode < 0 || Editor.RestoreCursorPosMode > 2)
					Editor.RestoreCursorPosMode = 1;
				Editor.DefaultFont = xmlSettings.GetValueFont("Editor.DefaultFont", new Font("Courier New", 9.0f));
				Editor.DefaultForeColor = xmlSettings.GetValueColor("Editor.DefaultForeColor", Color.Black);
				Editor.DefaultBackColor = xmlSettings.GetValueColor("Editor.DefaultBackColor", Color.White);
				Editor.WordWrap = xmlSettings.GetValueBool("Editor.WordWrap", true);
			}
			catch
			{
				return false;
			}
			return true;
        }

        /// <summary>
        /// Builds a new document under a "Settings" root and writes each field under the key Load
        /// reads. A renamed key on one side only would make Load fall back to the default for that
        /// value. Any exception turns into false.
        /// </summary>
        public static Boolean Save()
        {
            try
            {
                XmlAppSettings xmlSettings = new XmlAppSettings();

                xmlSettings.CreateRootNode("Settings");
                xmlSettings.SetValue("Window.State", Window.State);
                xmlSettings.SetValue("Window.Top", Window.Top);
                xmlSettings.SetValue("Window.Left", Window.Left);
                xmlSettings.SetValue("Window.Height", Window.Height);
                xmlSettings.SetValue("Window.Width", Window.Width);
                xmlSettings.SetValue("Window.SplitterDistance", Window.SplitterDistance);
                xmlSettings.SetValue("Window.TopMost", Window.TopMost);
                xmlSettings.SetValue("General.Language", General.Language);
                xmlSettings.SetValue("General.AutoSaveOnExit", General.AutoSaveOnExit);
                xmlSettings.SetValue("General.AutoSaveEnabled", General.AutoSaveEnabled);
                xmlSettings.SetValue("General.AutoSaveTime", General.AutoSaveTime);
                xmlSettings.SetValue("General.AutoSaveUseSavFile", General.AutoSaveUseSavFile);
                xmlSettings.SetValue("General.BackupEnabled", General.BackupEnabled);
                xmlSettings.SetValue("General.BackupMaxFiles", General.BackupMaxFiles);
                xmlSettings.SetValue("General.BackupLastFile", General.BackupLastFile);
                xmlSettings.SetValue("General.CloseWithEsc", General.CloseWithEsc);
                xmlSettings.SetValue("General.CloseWithEscConfirm", General.CloseWithEscConfirm);
                xmlSettings.SetValue("General.StartWithWindowsMinimized", General.StartWithWindowsMinimized);
                xmlSettings.SetValue("General.MinimizeOnClose", General.MinimizeOnClose);
                xmlSettings.SetValue("General.ShowInNotifyOnClose", General.ShowInNotifyOnClose);
                xmlSettings.SetValue("General.ShowInNotifyOnMinimize", General.ShowInNotifyOnMinimize);
                xmlSettings.SetValue("General.RecentIncSearchTerms", General.RecentIncSearchTerms);
                xmlSettings.SetValue("General.RecentSearchTerms", General.RecentSearchTerms);
                xmlSettings.SetValue("General.RecentNoteSearchTerms", General.RecentNoteSearchTerms);
                xmlSettings.SetValue("General.RecentNoteReplaceTerms", General.RecentNoteReplaceTerms);
                xmlSettings.SetValue("General.NoteSearchCase", General.NoteSearchCase);
                xmlSettings.SetValue("General.NoteSearchDirPrev", General.NoteSearchDirPrev);
                xmlSettings.SetValue("General.CustomColors", General.CustomColors);
                xmlSettings.SetValue("Editor.AutoWordSelection", Editor.AutoWordSelection);
                xmlSettings.SetValue("Editor.UseTabSpace", Editor.UseTabSpace);
                xmlSettings.SetValue("Editor.TabSpaceWidth", Editor.TabSpaceWidth);
                xmlSettings.SetValue("Editor.AutoIndent", Editor.AutoIndent);
                xmlSettings.SetValue("Editor.DetectUrls", Editor.DetectUrls);
                xmlSettings.SetValue("Editor.ShowSelectionMargin", Editor.ShowSelectionMargin);
                xmlSettings.SetValue("Editor.RestoreCursorPosMode", Editor.RestoreCursorPosMode);
                xmlSettings.SetValue("Editor.DefaultFont", Editor.DefaultFont);
                xmlSettings.SetValue("Editor.DefaultForeColor", Editor.DefaultForeColor);
                xmlSettings.SetValue("Editor.DefaultBackColor", Editor.DefaultBackColor);
                xmlSettings.SetValue("Editor.WordWrap", Editor.WordWrap);

                // Written to the same UserDataPath location Load reads from, so Initialize must
                // have run first.
                return xmlSettings.SaveToFile(Config.UserDataPath + "Settings.xml");
            }
            catch
            {
                return false;
            }
        }
    }
}
