/*
 * Holds all settings in one XmlDocument. LoadFromFile or CreateRootNode replaces that document,
 * the SetValue overloads write through GetNode and create elements as needed, and SaveToFile
 * writes it out. The Get methods read the same paths and return the caller's default when an
 * element is missing or its text does not parse. Numbers are written and read with the invariant
 * culture, so a file reads back the same under any locale.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;

/// <summary>
/// Settings kept in a plain XML file. A dotted key such as "Window.Top" names one element for
/// each part below the root: &lt;Window&gt;&lt;Top&gt;10&lt;/Top&gt;&lt;/Window&gt;. Lists and
/// arrays hold one &lt;Item&gt; per entry; a font holds Name, Size and Style; a colour is stored as
/// its ARGB number.
/// </summary>
class XmlAppSettings
{
    /// <summary>
    /// Set calls need a root element, which comes from CreateRootNode or a loaded file; without
    /// one, GetNode returns null.
    /// </summary>
    private XmlDocument xmlDocument = new XmlDocument();

    #region File
    public bool LoadFromFile(string sFileName)
    {
        try
        {
            // The file is parsed into a new document first, so a load that throws keeps the
            // current settings.
            XmlDocument xmlNew = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            xmlNew.XmlResolver = null;
            xmlNew.Load(sFileName);
            xmlDocument = xmlNew;
            // A document without a root element still counts as a failed load.
            return xmlDocument.DocumentElement != null;
        }
        catch
        {
            return false;
        }
    }

    public bool SaveToFile(string sFileName)
    {
        try
        {
            xmlDocument.Save(sFileName);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Starts a new, empty document with a root element of this name.
    /// </summary>
    public void CreateRootNode(string sName)
    {
        xmlDocument = new XmlDocument();
        xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null));
        xmlDocument.AppendChild(xmlDocument.CreateElement(sName));
    }
    #endregion

    #region Set
    public void SetValue(string sKey, string sValue)
    {
        // A null value is stored as an empty element.
        GetNode(sKey, true).InnerText = sValue ?? "";
    }
    public void SetValue(string sKey, int iValue)
    {
        SetValue(sKey, iValue.ToString(CultureInfo.InvariantCulture));
    }
    public void SetValue(string sKey, bool bValue)
    {
        // bool.ToString gives "True" or "False", which GetValueBool's bool.TryParse reads back.
        SetValue(sKey, bValue.ToString());
    }
    public void SetValue(string sKey, List<string> lValues)
    {
        SetItems(sKey, lValues ?? new List<string>());
    }
    public void SetValue(string sKey, int[] iValues)
    {
        List<string> lItems = new List<string>();
        // A null array is stored as an empty list.
        foreach (int i in iValues ?? new int[0])
            lItems.Add(i.ToString(CultureInfo.InvariantCulture));
        SetItems(sKey, lItems);
    }
    public void SetValue(string sKey, Font fValue)
    {
        // Key "Editor.Font" becomes Editor/Font with Name, Size and Style children. A combined
        // style is written as "Bold, Italic", which Enum.Parse reads back.
        SetValue(sKey + ".Name", fValue.Name);
        SetValue(sKey + ".Size", fValue.Size.ToString(CultureInfo.InvariantCulture));
        SetValue(sKey + ".Style", fValue.Style.ToString());
    }
    public void SetValue(string sKey, Color cValue)
    {
        // The colour is stored as a signed ARGB number; opaque white, for example, is -1.
        SetValue(sKey, cValue.ToArgb());
    }
    #endregion

    #region Get
    public string GetValueString(string sKey, string sDefault)
    {
        XmlNode xnNode = GetNode(sKey, false);
        // An existing empty element gives "", not the default.
        return xnNode == null ? sDefault : xnNode.InnerText;
    }
    public int GetValueInt(string sKey, int iDefault)
    {
        int iValue;
        // A missing element yields null, TryParse fails on it, and the default is returned.
        return int.TryParse(GetValueString(sKey, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue) ? iValue : iDefault;
    }
    public bool GetValueBool(string sKey, bool bDefault)
    {
        bool bValue;
        return bool.TryParse(GetValueString(sKey, null), out bValue) ? bValue : bDefault;
    }
    public List<string> GetValueListOfStrings(string sKey)
    {
        List<string> lValues = new List<string>();
        XmlNode xnNode = GetNode(sKey, false);
        if (xnNode != null)
        {
            // Only direct children named Item are read, in document order.
            foreach (XmlNode xnItem in xnNode.SelectNodes("Item"))
                lValues.Add(xnItem.InnerText);
        }
        return lValues;
    }
    public int[] GetValueArrayOfInt(string sKey, int[] iDefault)
    {
        // A missing key gives the default, but an existing key with no items gives an empty array.
        if (GetNode(sKey, false) == null)
            return iDefault;
        List<string> lItems = GetValueListOfStrings(sKey);
        int[] iValues = new int[lItems.Count];
        for (int i = 0; i < lItems.Count; i++)
        {
            // A single unparsable item makes the whole result the default.
            if (!int.TryParse(lItems[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out iValues[i]))
                return iDefault;
        }
        return iValues;
    }
    public Font GetValueFont(string sKey, Font fDefault)
    {
        float fSize;
        string sName = GetValueString(sKey + ".Name", "");
        // An empty name, an unreadable size or a size of zero or less gives the default.
        if (sName == "" || !float.TryParse(GetValueString(sKey + ".Size", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out fSize) || fSize <= 0)
            return fDefault;
        try
        {
            // A missing style reads as "Regular". An unknown style name, or a Font constructor
            // that throws, falls back to the default.
            FontStyle fsStyle = (FontStyle)Enum.Parse(typeof(FontStyle), GetValueString(sKey + ".Style", "Regular"));
            return new Font(sName, fSize, fsStyle);
        }
        catch
        {
            return fDefault;
        }
    }
    public Color GetValueColor(string sKey, Color cDefault)
    {
        int iArgb;
        return int.TryParse(GetValueString(sKey, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out iArgb) ? Color.FromArgb(iArgb) : cDefault;
    }
    #endregion

    #region Private Functions
    private void SetItems(string sKey, List<string> lItems)
    {
        XmlNode xnNode = GetNode(sKey, true);
        // RemoveAll drops the old children and attributes, so a shorter list leaves no stale
        // items.
        xnNode.RemoveAll();
        foreach (string sItem in lItems)
            xnNode.AppendChild(xmlDocument.CreateElement("Item")).InnerText = sItem;
    }

    /// <summary>
    /// Walks the dotted key from the root, one element per part. With bCreate, missing elements
    /// are added; without it, a missing part gives null.
    /// </summary>
    private XmlNode GetNode(string sKey, bool bCreate)
    {
        XmlNode xnNode = xmlDocument.DocumentElement;
        // For "Window.Top" the walk goes root, then the first child named Window, then its first
        // child named Top.
        foreach (string sPart in sKey.Split('.'))
        {
            // This is reached when there is no root, or when an earlier part was missing and
            // bCreate was false.
            if (xnNode == null)
                return null;
            XmlNode xnChild = xnNode[sPart];
            if (xnChild == null && bCreate)
                xnChild = xnNode.AppendChild(xmlDocument.CreateElement(sPart));
            xnNode = xnChild;
        }
        return xnNode;
    }
    #endregion
}
