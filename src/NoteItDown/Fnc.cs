/*
 * Static helpers shared across the application. They cover string slicing, backslash-delimited
 * paths, suspending window redraw, finding and raising another running copy of the same
 * executable, and expanding or folding path placeholders. They also handle XML attribute lookup,
 * tree-node and combo-box list upkeep, file reading, hex and SHA1 conversion, command-line option
 * matching and mask-filtered file listing. The path helpers and GetFiles build on StrLeft, StrMid
 * and StrRight, whose guards turn null or empty input into "". ExpandEnvVars and UseAppEnvVars
 * read Settings.Config, so their app placeholders only resolve after Settings.Initialize has set
 * AppPath and UserDataPath.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Web;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Xml;

namespace NoteItDown
{
	public static class Fnc
	{
		#region "Flickering reduction stuff"
		/// <summary>
		/// Window message that switches a window's redraw flag through its wParam: 0 suspends
		/// painting and 1 resumes it.
		/// </summary>
		private const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

		/// <summary>
		/// Pair every call with EndUpdate on the same handle; while the flag is 0 the window
		/// ignores paint requests, so a missing EndUpdate leaves the control visually frozen.
		/// </summary>
		public static void BeginUpdate(IntPtr ptrHandle)
		{
			// Stop redrawing:
			SendMessage(ptrHandle, WM_SETREDRAW, (IntPtr)0, IntPtr.Zero);
		}

		public static void EndUpdate(IntPtr ptrHandle)
		{
			// turn on redrawing:
			SendMessage(ptrHandle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
		}
		#endregion

        /// <summary>
        /// Clamps the count to the string length, so StrLeft("abc", 5) gives "abc". A negative
        /// iLength is passed straight to Substring, so callers must keep it at 0 or above.
        /// </summary>
        public static String StrLeft(String sString, int iLength)
        {
			if (String.IsNullOrEmpty(sString))
				return "";
            if(iLength > sString.Length)
                iLength = sString.Length;
            return sString.Substring(0, iLength);
        }

        /// <summary>
        /// Returns "" when iStart is past the end. It trims the count so the slice stops at the
        /// end: StrMid("abcdef", 4, 10) sees 14 &gt; 6, sets iLength to 2 and returns "ef". iStart
        /// equal to the length yields "".
        /// </summary>
        public static String StrMid(String sString, int iStart, int iLength)
        {
			if (String.IsNullOrEmpty(sString))
                return "";
            if(iStart > sString.Length)
                return "";
            if(iStart + iLength > sString.Length)
                iLength = sString.Length - iStart;
            return sString.Substring(iStart, iLength);
        }

        /// <summary>
        /// Passes the full length as the count so the clamp in the three-argument overload cuts it
        /// to the rest of the string. sString must not be null here, because its Length is read
        /// before that overload's null check.
        /// </summary>
        public static String StrMid(String sString, int iStart)
        {
            return StrMid(sString, iStart, sString.Length);
        }

        /// <summary>
        /// Takes the last iLength characters, clamped to the whole string. AddPathSlash and
        /// RemovePathSlash use StrRight(path, 1) to inspect the final character.
        /// </summary>
        public static String StrRight(String sString, int iLength)
        {
			if (String.IsNullOrEmpty(sString))
                return "";
            if(iLength > sString.Length)
                iLength = sString.Length;
            return sString.Substring((sString.Length) - iLength);
        }

        /// <summary>
        /// Returns the text after the last backslash, so "C:\\a\\b.txt" gives "b.txt". A name with
        /// no backslash gives "" rather than the name itself, and forward slashes are not treated
        /// as separators.
        /// </summary>
        public static String GetFileName(String sFileName)
        {
			if (String.IsNullOrEmpty(sFileName))
                return "";
            int iPos = sFileName.LastIndexOf('\\');
            if(iPos < 0)
                return "";
            return StrMid(sFileName, iPos + 1);
        }

        /// <summary>
        /// Returns everything before the last backslash without a trailing slash, so "C:\\a\\b.txt"
        /// gives "C:\\a"; no backslash gives "".
        /// </summary>
        public static String GetFileDir(String sFileName)
        {
			if (String.IsNullOrEmpty(sFileName))
                return "";
            int iPos = sFileName.LastIndexOf('\\');
            if(iPos < 0)
                return "";
            return StrLeft(sFileName, iPos);
        }

        /// <summary>
        /// Appends one backslash only when the path lacks one. Empty or null input stays "" instead
        /// of becoming "\\".
        /// </summary>
        public static String AddPathSlash(String sPath)
        {
			if (String.IsNullOrEmpty(sPath))
                return "";
            if(StrRight(sPath, 1) != "\\")
                return sPath + "\\";
            return sPath;
        }

        /// <summary>
        /// Removes at most one trailing backslash, so "C:\\x\\\\" becomes "C:\\x\\".
        /// </summary>
        public static String RemovePathSlash(String sPath)
        {
			if (String.IsNullOrEmpty(sPath))
                return "";
            if(StrRight(sPath, 1) == "\\")
                return StrLeft(sPath, sPath.Length - 1);
            return sPath;
        }

        #region Instance Tools
        /// <summary>
        /// Fallback for GetCurrentInstanceWindowHandle when Process.MainWindowHandle reports zero
        /// for the other process.
        /// </summary>
        static IntPtr GetMainWindowHandle(int processId)
        {
            MainWindowFinder finder = new MainWindowFinder();
            return finder.FindMainWindow(processId);
        }

        /// <summary>
        /// Looks for another process with the same process name and the same main module file,
        /// which skips processes that only share the name. It returns the first usable window
        /// handle found, or IntPtr.Zero when no other instance has one.
        /// </summary>
        public static IntPtr GetCurrentInstanceWindowHandle()
        {
            
            Process CurProc = Process.GetCurrentProcess();

            Process[] AllOtherProc = Process.GetProcessesByName(CurProc.ProcessName);

            foreach (Process OtherProc in AllOtherProc)
            {
                // The Id test excludes the current process, which always matches its own name and
                // file.
                if ((OtherProc.Id != CurProc.Id) &&
                  (OtherProc.MainModule.FileName == CurProc.MainModule.FileName))
                {
                    if (OtherProc.MainWindowHandle != IntPtr.Zero)
                    {
                        return OtherProc.MainWindowHandle;
                    }
                    else 
                    {
                        IntPtr tmpHWND = GetMainWindowHandle(OtherProc.Id);
                        if (tmpHWND != IntPtr.Zero)
                        {
                            return tmpHWND;
                        }
                      
                    }
                }
            }

            return IntPtr.Zero;
        }

        public static void SwitchToInstance(IntPtr hWnd)
        {
			// A zero handle means the caller has none, so the other instance is searched for here;
			// if that also yields zero, nothing is done.
			if (hWnd == IntPtr.Zero)
				hWnd = Fnc.GetCurrentInstanceWindowHandle();

            if (hWnd != IntPtr.Zero)
            {
                // Without SW_RESTORE, a minimized window would come forward but stay iconic.
                if (WinAPI.IsIconic(hWnd) != 0)
                    WinAPI.ShowWindow(hWnd, WinAPI.SW_RESTORE);
                WinAPI.SetForegroundWindow(hWnd);
            }
        }

        #endregion

        public static Boolean IsMailAddress(String sAddress)
        {
            return Regex.IsMatch(sAddress, "^[_a-z0-9-]+(\\.[_a-z0-9-]+)*@[a-z0-9-]+(\\.[a-z0-9-]+)*(\\.[a-z]{2,6})$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Expands Windows variables first, then the app placeholders, and the latter only once
        /// AppPath is set. The app and user-data directories lose their trailing slash, so
        /// "%NOTEITDOWN_APPDIR%\\x" keeps a single separator. The language directory is built from
        /// AppPath + "Languages", relying on AppPath ending in a backslash. If UserDataPath is
        /// still null, RemovePathSlash gives "" and that placeholder is simply removed.
        /// </summary>
        public static String ExpandEnvVars(String sFileName)
        {
            sFileName = Environment.ExpandEnvironmentVariables(sFileName);
			if (Settings.Config.AppPath != null && Settings.Config.AppPath.Length > 0)
			{
				sFileName = sFileName.Replace("%NOTEITDOWN_APPDIR%", RemovePathSlash(Settings.Config.AppPath));
				sFileName = sFileName.Replace("%NOTEITDOWN_USERDATADIR%", RemovePathSlash(Settings.Config.UserDataPath));
				sFileName = sFileName.Replace("%NOTEITDOWN_LANGUAGEDIR%", Settings.Config.AppPath + "Languages");
			}

            return sFileName;
        }

        /// <summary>
        /// Folds a leading directory back into a placeholder, checking the app dir first, then
        /// optionally the user-data dir, then %APPDATA%, all ignoring case. Example: with AppPath
        /// "D:\\Tools\\NID\\", "d:\\tools\\nid\\notes\\a.txt" becomes
        /// "%NOTEITDOWN_APPDIR%\\notes\\a.txt". Once a prefix is replaced, the string starts with
        /// "%", so the later checks cannot match it again.
        /// </summary>
        public static String UseAppEnvVars(String sFileName, Boolean bUseUserDataDir)
        {
            String sEnvVar = "";

            sEnvVar = RemovePathSlash(Settings.Config.AppPath);
			if (sEnvVar.Length > 0 && sFileName.StartsWith(sEnvVar, StringComparison.OrdinalIgnoreCase))
                sFileName = "%NOTEITDOWN_APPDIR%" + StrMid(sFileName, sEnvVar.Length);

			if (bUseUserDataDir)
			{
				sEnvVar = RemovePathSlash(Settings.Config.UserDataPath);
				if (sEnvVar.Length > 0 && sFileName.StartsWith(sEnvVar, StringComparison.OrdinalIgnoreCase))
					sFileName = "%NOTEITDOWN_USERDATADIR%" + StrMid(sFileName, sEnvVar.Length);
			}

            sEnvVar = Environment.ExpandEnvironmentVariables("%APPDATA%");
			if (sEnvVar.Length > 0 && sFileName.StartsWith(sEnvVar, StringComparison.OrdinalIgnoreCase))
                sFileName = "%APPDATA%" + StrMid(sFileName, sEnvVar.Length);
            
            return sFileName;
        }

        /// <summary>
        /// Scans the attributes in order and returns the first name match. null stands for a
        /// missing node, no attributes or no match, which lets the overload below tell "absent"
        /// apart from an empty value.
        /// </summary>
        public static String XmlGetAttribValueByName(XmlNode Node, String sAttribName, Boolean bCaseSensitiveTags)
        {
            if (Node == null)
                return null;

            if (Node.Attributes == null || Node.Attributes.Count < 1)
                return null;

            for (int i = 0; i < Node.Attributes.Count; i++)
            {
                if (bCaseSensitiveTags)
                {
                    if (Node.Attributes[i].Name == sAttribName)
                        return Node.Attributes[i].Value;
                }
                else
                {
                    if (Node.Attributes[i].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase))
                        return Node.Attributes[i].Value;
                }
            }

            return null;
        }

        public static String XmlGetAttribValueByName(XmlNode Node, String sAttribName, String sDefaultValue, Boolean bCaseSensitiveTags)
        {
            String sRetVal = XmlGetAttribValueByName(Node, sAttribName, bCaseSensitiveTags);
            if (sRetVal == null)
                return sDefaultValue;

            return sRetVal;
        }

        /// <summary>
        /// Tries the bare prefix, then "prefix 1", "prefix 2" and so on, comparing without case.
        /// With children "New" and "new 1", GetFreeChildTreeNodeName(node, "New") returns "New 2".
        /// </summary>
        public static String GetFreeChildTreeNodeName(TreeNode tnNode, String sPrefix)
        {
            String sNewName = "";
            int iCount = 0;

            while (Fnc.ChildTreeNodeExists(tnNode, sPrefix + sNewName, false))
            {
                iCount++;
                sNewName = " " + iCount.ToString();
            }

            return sPrefix + sNewName;
        }

        /// <summary>
        /// Only direct children are checked. When the comparison ignores case, the search text is
        /// lowered once before the loop and each child's text is lowered per comparison.
        /// </summary>
        public static Boolean ChildTreeNodeExists(TreeNode tnNode, String sText, Boolean bCaseSensitive)
        {
            if (!bCaseSensitive) sText = sText.ToLower();
            foreach (TreeNode tnTmp in tnNode.Nodes)
            {
                if (bCaseSensitive)
                {
                    if (tnTmp.Text == sText)
                        return true;
                }
                else
                {
                    if (tnTmp.Text.ToLower() == sText)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Keeps a most-recently-used list. With iMaxItems 3 and items [b, c, d], adding "c" gives
        /// [c, b, d]; adding "e" then gives [e, c, b, d], which is trimmed from the end to [e, c,
        /// b]. IndexOf matches exact, case-sensitive strings only.
        /// </summary>
        public static void AddToComboList(ComboBox cbCombo, String sString, int iMaxItems)
        {
			if (String.IsNullOrEmpty(sString))
                return;

            int iIndex = cbCombo.Items.IndexOf(sString);
            if (iIndex > -1)
                cbCombo.Items.RemoveAt(iIndex);

            cbCombo.Items.Insert(0, sString);
            if (cbCombo.Items.Count > iMaxItems)
            {
                // Removes from the end so the newly inserted top entry survives. An iMaxItems of 0
                // or less empties the list even though Text still shows the string.
                for (int i = cbCombo.Items.Count; i > iMaxItems; i--)
                {
                    cbCombo.Items.RemoveAt(i - 1);
                }
            }

            cbCombo.Text = sString;
        }

        public static String LoadTextFile(String sFileName)
        {
            return LoadTextFile(sFileName, Encoding.Default);
        }
        /// <summary>
        /// A byte order mark in the file overrides encEncoding. Other processes may hold the file
        /// open for writing or deletion while it is read. Any failure returns "", which callers
        /// cannot tell apart from an empty file.
        /// </summary>
        public static String LoadTextFile(String sFileName, Encoding encEncoding)
        {
            FileStream fsFile = null;
            StreamReader srReader;
            String sBuffer = "";

            try
            {
                fsFile = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                srReader = new StreamReader(fsFile, encEncoding, true);
                sBuffer = srReader.ReadToEnd();
                srReader.Close();
                fsFile.Close();

                return sBuffer;
            }
            catch 
            {
                if (fsFile != null)
                    fsFile.Close();
                return "";
            }
        }

        /// <summary>
        /// Returns the first .lic file in the directory itself, in the order GetFiles yields them,
        /// or "" when there is none.
        /// </summary>
        public static String GetFirstLicenseFile(String sDirectory)
        {
            String[] sFiles;

            sFiles = Fnc.GetFiles(sDirectory, "*.lic", SearchOption.TopDirectoryOnly);
            if (sFiles.Length > 0)
                return sFiles[0];

            return "";
        }

        /// <summary>
        /// iPart is 1-based and must be at least 1. Splitting into at most iPart + 1 pieces leaves
        /// the rest unsplit: StrPart("a;b;c;d", ";", 2, None) splits into ["a", "b", "c;d"] and
        /// returns "b". Too few pieces gives "".
        /// </summary>
        public static String StrPart(String sString, String sDelim, int iPart, StringSplitOptions SplitOption)
        {
            String[] allParts;

            String[] strArray = new String[1];
            strArray[0] = sDelim;

            allParts = sString.Split(strArray, (iPart + 1), SplitOption);
            if (allParts.Length >= iPart)
                return allParts[iPart - 1];
            else
                return "";
        }

        /// <summary>
        /// Reads two hex digits per byte and decodes the bytes with Encoding.Default; "4142" gives
        /// bytes 0x41 0x42, which are "AB" in ASCII-based code pages. Odd or too-short input yields
        /// "", and a non-hex pair makes Convert.ToByte throw.
        /// </summary>
        public static String HexStrToStr(String sHexString)
        {
            int iStrLength = sHexString.Length;
            if (iStrLength < 2)
                return "";
            if (iStrLength % 2 != 0)
                return "";

            byte[] bBytes = new byte[iStrLength / 2];
            for (int i = 0; i < iStrLength; i = i + 2)
            {
                bBytes[i / 2] = Convert.ToByte(sHexString.Substring(i, 2), 16);
            }

            return Encoding.Default.GetString(bBytes);
        }

        public static String StrToHexStr(String sString)
        {
            byte[] bBytes;
            int iStrLength;
            StringBuilder strBuilder;

            bBytes = Encoding.Default.GetBytes(sString);
            iStrLength = bBytes.Length;
            strBuilder = new StringBuilder(iStrLength * 2);
            for (int i = 0; i < iStrLength; i++)
            {
                // "X" formatting can emit a single digit, so a "0" is prefixed and the last two
                // characters are kept. 0x0A becomes "0A" and 0xFF becomes "FF".
                strBuilder.Append(StrRight("0" + bBytes[i].ToString("X"), 2));
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Produces 40 uppercase hex digits. The text is turned into bytes with the machine's
        /// default ANSI encoding, so the same non-ASCII text can hash differently under another
        /// code page.
        /// </summary>
        public static String SHA1String(String sData)
        {
            SHA1 Sha1;
            byte[] bData;
            byte[] bHash;

            bData = Encoding.Default.GetBytes(sData);
            Sha1 = new SHA1CryptoServiceProvider();
            bHash = Sha1.ComputeHash(bData);

            return BitConverter.ToString(bHash).Replace("-", "").ToUpper();
        }

        /// <summary>
        /// Accepts "-name", "--name" and "/name"; arguments without a leading dash or slash are
        /// skipped. With bCaseSensitive false, "--Portable" matches "portable". A lone "-" yields
        /// an empty name.
        /// </summary>
        public static Boolean OptionExists(String[] args, String sOption, Boolean bCaseSensitive)
        {
            String sArg;

            foreach (String s in args)
            {
                if (s.Length >= 1)
                {
                    if (s[0] == '-')
                    {
                        sArg = s.Substring(1);
                        if (s.Length > 1)
                        {
                            if (s[1] == '-')
                                sArg = s.Substring(2);
                        }
                    }
                    else if (s[0] == '/')
                    {
                        sArg = s.Substring(1);
                    }
                    else
                        continue;

                    if (bCaseSensitive)
                    {
                        if (sArg == sOption) return true;
                    }
                    else
                    {
                        if (sArg.ToLowerInvariant() == sOption.ToLowerInvariant()) return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Directory.GetFiles can return names that only partly fit a mask with a three-letter
        /// extension, so each name is re-checked against an anchored regex. With "*.lic", "a.lic"
        /// stays and "a.licx" is dropped. Exceptions from Directory.GetFiles, such as a missing
        /// directory, are not caught.
        /// </summary>
        public static String[] GetFiles(String sPath, String sFileMask, SearchOption soSearchOption)
        {
            String[] sFiles = new String[0];

            sFiles = Directory.GetFiles(sPath, sFileMask, soSearchOption);

            if (sFiles.Length == 0)
                return sFiles;

            // Dots are escaped before "*" becomes ".*"; in the opposite order the inserted dots
            // would be escaped too. "*.lic" becomes "^.*\\.lic$", and "?" becomes ".?", which also
            // matches no character.
            sFileMask = sFileMask.Replace(".", "\\.");
            sFileMask = sFileMask.Replace("*", ".*");
            sFileMask = sFileMask.Replace("?", ".?");

            sFileMask = "^" + sFileMask + "$";

            Regex rxPattern = new Regex(sFileMask, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            System.Collections.ArrayList alFiles = new System.Collections.ArrayList();
            foreach (String s in sFiles)
            {
                if (rxPattern.IsMatch(Fnc.GetFileName(s)))
                    alFiles.Add(s);
            }

            return (String[])alFiles.ToArray(typeof(String));
        }
    }
}
