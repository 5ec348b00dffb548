using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using System.Windows.Forms;

class Lng
{
    #region Defines
    public const string DefaultLanguageName = "Deutsch (intern)";
    public const string FallbackLanguageName = "English";
    #endregion

    // Hashtable to Save Language
    private static Hashtable htLanguage = new Hashtable();

    /// <summary>
    /// Joined directly with the name and ".lng", so it must end with a path separator.
    /// </summary>
    public static string LanguagePath = "";

    // Name off current LNG-File
    public static string CurrentLanguage = "";

    #region Function(s)

    // UPDATE LANGUAGE-LIST (Menu)
    public static void UpdateLanguageListMenu(ToolStripMenuItem mnuItem, EventHandler onClick)
    {
        string CurName;
        ToolStripItem item;
		string[] sLngPathFileList = null;

        mnuItem.DropDownItems.Clear();

        // Add Default Language
        item = mnuItem.DropDownItems.Add(DefaultLanguageName, null, onClick);
        ((ToolStripMenuItem)item).Checked = (CurrentLanguage == DefaultLanguageName);

		// *.LNG-Files From LanguagePath
		try
		{
			sLngPathFileList = GetFiles(LanguagePath, "*.lng", SearchOption.TopDirectoryOnly);
			foreach (string sPathFile in sLngPathFileList)
			{
				// Drops ".lng" (4 characters) and the folder, e.g. "C:\lng\English.lng" becomes
				// "English".
				CurName = sPathFile.Substring(0, sPathFile.Length - 4);
				CurName = CurName.Substring(CurName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);

				item = mnuItem.DropDownItems.Add(CurName, null, onClick);
				((ToolStripMenuItem)item).Checked = (CurName == CurrentLanguage);
			}
		}
		catch
		{
			// Exception -> No File of that kind found?
		}
    }

    public static void UpdateLanguageListComboBox(ComboBox cmbComboBox)
    {
        string CurName;
		string[] sLngPathFileList = null;

        cmbComboBox.Items.Clear();

        cmbComboBox.Items.Add(DefaultLanguageName);

        // *.LNG-Files From LanguagePath
		try
		{
            sLngPathFileList = GetFiles(LanguagePath, "*.lng", SearchOption.TopDirectoryOnly);
            foreach (string sPathFile in sLngPathFileList)
			{
				CurName = sPathFile.Substring(0, sPathFile.Length - 4);
				CurName = CurName.Substring(CurName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);

				cmbComboBox.Items.Add(CurName);
			}
		}
		catch
		{
			// Exception -> No File of that kind found?
		}

        // Find New Selection-Index
        int iNewIndex = cmbComboBox.Items.IndexOf(CurrentLanguage);
        // IndexOf returns -1 when the current language is not listed; the upper check cannot be
        // true.
        if ((iNewIndex < 0) | (iNewIndex >= cmbComboBox.Items.Count))  // Default-Language if Current not found
        {
            iNewIndex = 0;  // Default Language
        }

        // Set New Selection
        cmbComboBox.SelectedIndex = iNewIndex;
    }

    // LoadLanguage """sLanguageName""" (without Path/Extension .Lng)
	// fi. "English" to load "~PathToLng\English.lng"
	public static bool LoadLanguage(string sLanguageName)
	{
		// Loads English first and then lays the chosen language over it, so keys missing there
		// show English text.
		return LoadLanguage(sLanguageName, FallbackLanguageName);
	}
	// LoadLanguage """sLanguageName""" (without Path/Extension .Lng)
	// fi. "English" to load "~PathToLng\English.lng"
	// This will load the specified Language and in Case it is not found try using the fallback one.
	// If the fallback one is not found it won't log any error at all. 
	// (To use no fallback as well set the fallback to an empty string "")
	public static bool LoadLanguage(string sLanguageName, string sFallbackLanguageName)
	{
		// Make sure the fallback is not null
		if (sLanguageName == null)
		{
			sLanguageName = "";
		}
		if (sFallbackLanguageName == null)
		{
			sFallbackLanguageName = "";
		}

		// No need to laod fallback if when loading the Language
		if (sLanguageName.Equals(DefaultLanguageName, StringComparison.InvariantCultureIgnoreCase))
		{
			// The built-in language has no file: loading "" clears the table, so every Str call
			// returns its default text.
			return LoadLanguage("", true);
		}

		// Avoid loading same Langauge twice
		if (sLanguageName.Equals(sFallbackLanguageName, StringComparison.InvariantCultureIgnoreCase))
		{
			// With no fallback the chosen language is loaded alone, after clearing the table.
			sFallbackLanguageName = "";
		}

		// First load fallback Language (if available)
		if (sFallbackLanguageName != "")
		{
			// Load fallback-Language
			LoadLanguage(sFallbackLanguageName, true);

			// Load the Language also (no clearing of all Langauge-Strings)
			return LoadLanguage(sLanguageName, false);
		}
		else
		{
			return LoadLanguage(sLanguageName, true);
		}
	}
	/// <summary>
	/// CurrentLanguage is set to the built-in name first and changes only after a full successful
	/// read, so a missing or unreadable file reports the built-in language.
	/// </summary>
	public static bool LoadLanguage(string sLanguageName, bool bClearLanguageStrings)
    {
        CurrentLanguage = DefaultLanguageName;  // Default-Language

        if (sLanguageName == null)
        {
            sLanguageName = "";
        }
        
        string sLngPathFile = LanguagePath + sLanguageName + ".lng";

		// The table is cleared before the file check, so a missing file with clearing leaves only
		// built-in texts.
		if (bClearLanguageStrings)
			htLanguage.Clear();

        if (!File.Exists(sLngPathFile))
            return false;
 
        try
        {
            string CurLine;
            string MyKey;
            string MyValue;
            int iPos;

            StreamReader myStreamReader = new StreamReader(sLngPathFile);

            while (!myStreamReader.EndOfStream)
            {
                // Only the start of the line is trimmed for the comment checks; the key is trimmed
                // on both sides and the value only at its end.
                CurLine = myStreamReader.ReadLine().TrimStart();
                // Skip empty lines and comments
                if (CurLine.Length == 0 || CurLine[0] == '#' || CurLine[0] == '\'')
                {
                    continue;
                }
                // Skip comment lines (//)
                if ((CurLine.Length >= 2) && (CurLine[0] == '/') && (CurLine[1] == '/'))
                {
                    continue;
                }
                // Find Position of ".=."
                iPos = CurLine.IndexOf('=');
                if (iPos < 0)
                {
                    continue;
                }

                MyKey = CurLine.Substring(0, iPos).Trim();
                MyValue = CurLine.Substring(iPos + 1).TrimEnd();
                
                // Convert Some String (Escape-Characters)
                MyValue = FormatLangStr(MyValue);

                try
                {
                    // A key that appears twice, or that was already present from the fallback,
                    // takes the last value read.
                    if (htLanguage.ContainsKey(MyKey))
                    {
                        htLanguage[MyKey] = MyValue;
                    }
                    else
                    {
                        htLanguage.Add(MyKey, MyValue);
                    }
                }
                catch
                {
                }
            }
            myStreamReader.Close();
        }
        catch
        {
            return false;
        }

        // Set Name of Actual Language (Default) - is only set drom LoadLanguage()
        CurrentLanguage = sLanguageName;

        return true;
    }

    // GET STRING
    public static string Str(string sId, string sDefault, string sParams)
    {
        string sResult = Str(sId, sDefault);

        // Escaped Brackets
        sResult = sResult.Replace("{{}", "\x1");
        sResult = sResult.Replace("{}}", "\x2");

        // Replace Params
        string[] saParams = sParams.Split(new char[] { '\0' });
        if (saParams.Length > 0)
        {
            for (int i = 0; i < saParams.Length; i++)
            {
                sResult = sResult.Replace("{" + i.ToString() + "}", saParams[i]);
            }
        }

        // Remove Escaped Brackets
        sResult = sResult.Replace("\x1", "{");
        sResult = sResult.Replace("\x2", "}");

        return sResult;
    }
    public static string Str(string sId, string sDefault)
    {
        // An empty table means the built-in language: the default text is used, after the same
        // escape handling as file values.
        if (htLanguage.Count < 1)
            return FormatLangStr(sDefault);

        string sResult = (string)htLanguage[sId];

        if (sResult == null)
        {
            sResult = FormatLangStr(sDefault);
        }

        return sResult;
    }
    public static string Str(string sId)
    {
        return Str(sId, "");
    }

    #endregion

    #region Private Functions
    // ### Format String
    private static string FormatLangStr(string sString)
    {
        // "{END}" is removed, so a value can end with spaces that TrimEnd would otherwise strip;
        // "\w" becomes CRLF.
        sString = sString.Replace("{END}", "");
        sString = sString.Replace("\\s", " ");
        sString = sString.Replace("\\r", "\r");
        sString = sString.Replace("\\n", "\n");
        sString = sString.Replace("\\t", "\t");
        sString = sString.Replace("\\w", "\r\n");
        return sString;
    }

    // Convert StrMid
    private static string StrMid(string sString, int iStart, int iLength)
    {
        if (String.IsNullOrEmpty(sString))
        {
            return "";
        }
        if (iStart > sString.Length)
        {
            return "";
        }
        // Clamps the length so Substring never runs past the end.
        if ((iStart + iLength) > sString.Length)
        {
            iLength = sString.Length - iStart;
        }
        return sString.Substring(iStart, iLength);
    }
    private static string StrMid(string sString, int iStart)
    {
        return StrMid(sString, iStart, sString.Length);
    }

    private static string GetFileName(string sFileName)
    {
        if (String.IsNullOrEmpty(sFileName))
        {
            return "";
        }
        int iPos = sFileName.LastIndexOf('\\');
        // A name without a backslash yields "" and therefore never matches the mask in GetFiles.
        if (iPos < 0)
        {
            return "";
        }
        return StrMid(sFileName, iPos+1);
    }

    private static string[] GetFiles(string sPath, string sFileMask, SearchOption soSearchOption)
    {
        string[] saFileList = new string[0];
        // Directory.GetFiles can also return names whose extension only starts with ".lng"; the
        // regex below keeps exact matches only.
        saFileList = Directory.GetFiles(sPath, sFileMask, soSearchOption);

        // no RegEx needed
        if (saFileList.Length == 0)
        {
            return saFileList;
        }

        // Turns the wildcard mask into an anchored pattern, e.g. "*.lng" becomes "^.*\.lng$".
        sFileMask = sFileMask.Replace(".", @"\.");
        sFileMask = sFileMask.Replace("*", ".*");
        sFileMask = sFileMask.Replace("?", ".?");
        sFileMask = "^" + sFileMask + "$";
        Regex SearchMask = new Regex(@sFileMask, RegexOptions.CultureInvariant | RegexOptions.Compiled | RegexOptions.IgnoreCase);


        ArrayList saMatchingFiles = new ArrayList();

        foreach (string sFile in saFileList)
        {
            if (SearchMask.IsMatch(GetFileName(sFile)))
            {
                saMatchingFiles.Add(sFile);
            }
        }

        return (string[])saMatchingFiles.ToArray(typeof(string));
    }
    #endregion
}
