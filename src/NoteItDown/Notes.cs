/*
 * Loads a notes file in XML into a WinForms TreeView and the shared NotesList, and saves the tree
 * back to the same format. Load checks for a NoteItDown root with a Notes child, rebuilds the
 * tree, and walks nested folder and note elements recursively. Each note's body, cursor position
 * and background colour go into a NoteEntry in NotesList, and the note's tree node Tag holds that
 * entry's list index. Folders are tagged "F" and the root "NOTES". Save and the classification
 * helpers rely on those tags, so the tree and NotesList must stay in step between Load and Save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Xml = System.Xml;
using System.Drawing;

namespace NoteItDown
{
    public static class Notes
    {
        /// <summary>
        /// One entry per loaded note element; its position in NotesList is the integer stored in
        /// TreeNode.Tag of the node it points back to.
        /// </summary>
        public class NoteEntry
        {
            public string Text;
            public int LastCursorPosition;
            public Color BackgroundColor;

            public string Title;
            public string Path;
            public TreeNode TreeNode;
        }
        public class CNodeProperties
        {
            public ETreeNodeType NodeType;
            public ENodeProcessMode NodeProcessMode;
            public Color ForeColor = Color.Transparent;
            public Color BackColor = Color.Transparent;
            public int ImageIndex = -1;
            public bool AssignForeColor = true;
            public bool AssignBackColor = true;
            public bool AssignIcon = true;
        }

        public enum ENodeProcessMode
        {
            SingleNode,
            AllInFolder,
            AllInFolderRecursive,
            AllNodes
        }
        /// <summary>
        /// GetTreeNodeType maps a node's Tag to these values: "NOTES" to NotesRoot, "F" to Folder,
        /// an in-range list index to Note, and anything else to the default Unknown.
        /// </summary>
        public enum ETreeNodeType
        {
            Unknown = 0,
            NotesRoot,
            Folder,
            Note
        }

        /// <summary>
        /// A stored folder icon number of 1 to 24 maps to ImageIndex 2 to 25, and 0 or any
        /// out-of-range value means 17, i.e. ImageIndex 18; image 0 is used by the root node.
        /// </summary>
        public const int FOLDER_ICON_INDEX_MAXCOUNT = 24;
        public const int FOLDER_ICON_INDEX_OFFSET = 1;
        public const int FOLDER_ICON_INDEX_DEFAULT = 17;

        /// <summary>
        /// A stored note icon number of 1 to 25 maps to ImageIndex 26 to 50, and 0 or any
        /// out-of-range value means 3, i.e. ImageIndex 28.
        /// </summary>
        public const int NOTE_ICON_INDEX_MAXCOUNT = 25;
        public const int NOTE_ICON_INDEX_OFFSET = 25;
        public const int NOTE_ICON_INDEX_DEFAULT = 3;

        /// <summary>
        /// Shared between Load, Save and the helpers. Load clears it before refilling, so note
        /// indices start at 0 and follow document order.
        /// </summary>
        public static List<NoteEntry> NotesList = new List<NoteEntry>();



        /// <summary>
        /// Returns 0 on success, -1 on any exception (including parse errors), -2 if the root
        /// element is not NoteItDown, -3 if there is no Notes child, and -4 if reading entries
        /// fails.
        /// </summary>
        public static int Load(string sFileName, TreeView tvNotes)
        {
            Xml.XmlDocument xmlDocument = new Xml.XmlDocument();
            // With no resolver, external resources referenced by the file are not fetched while it
            // is parsed.
            xmlDocument.XmlResolver = null;
            TreeNode tnNode;

            // A missing file still counts as success, but the root is added to whatever nodes
            // already exist, and neither the tree nor NotesList is cleared.
            if (!File.Exists(sFileName))
            {
                tnNode = tvNotes.Nodes.Add("ROOT", Lng.Str("Main.tvNotesRoot", "Notizen"));
                tnNode.Tag = "NOTES";
                tnNode.NodeFont = new Font(tvNotes.Font, FontStyle.Bold);
                tnNode.ImageIndex = 0; tnNode.SelectedImageIndex = 0;
                tnNode.Expand();
                return 0;
            }

            try
            {
                xmlDocument.Load(sFileName);

                // Skip nodes without children (declaration, comments)
                Xml.XmlNode nRoot = xmlDocument.FirstChild;
                // If no top-level node has children, nRoot ends up null and the resulting
                // exception is caught as -1.
                while (nRoot.HasChildNodes == false) 
                    nRoot = nRoot.NextSibling;

                // Compared case-insensitively, so Save's "NoteItDown" and any other casing both
                // pass.
                if (nRoot.Name.ToLower() != "noteitdown")
                    return -2; // Datei enthaelt keine Notizen

                Xml.XmlNode nNotes = null;
                foreach (Xml.XmlNode n in nRoot.ChildNodes)
                {
                    if (n.Name.ToLower() == "notes")
                    {
                        nNotes = n;
                        break;
                    }
                }
                if (nNotes == null)
                    return -3; // Datei enthaelt keine Notizen

                // Clearing happens only after both format checks pass, so a file rejected with -2
                // or -3 leaves the current tree and list untouched.
                Notes.NotesList.Clear();
                tvNotes.Nodes.Clear();
                tnNode = tvNotes.Nodes.Add("ROOT", Lng.Str("Main.tvNotesRoot", "Notizen"));
                tnNode.Tag = "NOTES";
                tnNode.NodeFont = new Font(tvNotes.Font, FontStyle.Bold);
                tnNode.ImageIndex = 0; tnNode.SelectedImageIndex = 0;
                // The root is selected first so it stays selected unless a loaded entry carries
                // selected="1".
                tvNotes.SelectedNode = tnNode;

                int result = Load_AddNodes(nNotes.ChildNodes, tvNotes, tnNode);
                // On -4 the tree keeps the entries added so far and the root stays collapsed.
                if (result < 0) return result;
                tnNode.Expand();

                return 0;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Adds one TreeNode under tnNode for each XML node in nlItems and recurses into folders.
        /// Returns 0, or -4 if anything at this level throws; deeper levels report their own -4,
        /// which is passed straight up.
        /// </summary>
        private static int Load_AddNodes(Xml.XmlNodeList nlItems, TreeView tvNotes, TreeNode tnNode)
        {
            TreeNode tnEntry;
            int result = 0;
            string sTitle;
            string sColor = "";
            int iIcon = 0;

            try
            {
                foreach (System.Xml.XmlNode xnNode in nlItems)
                {
                    // A missing title gives a node with the fallback text "" passed here.
                    sTitle = Fnc.XmlGetAttribValueByName(xnNode, "title", "", false);

                    // The node is added before its element name is checked. Names are compared
                    // case-sensitively, so an element other than "folder" or "note" still appears
                    // in the tree, with no Tag.
                    tnEntry = tnNode.Nodes.Add(sTitle);
                    if (xnNode.Name == "folder")
                    {
                        tnEntry.Tag = "F";

                        // This provisional icon is always overwritten below once the icon
                        // attribute has been read.
                        tnEntry.ImageIndex =  1;
                        tnEntry.SelectedImageIndex = 1;

                        if (xnNode.HasChildNodes)
                        {
                            // Children are loaded before open and selected are applied. Expand
                            // therefore acts on a filled node, and a folder's own selected flag
                            // wins over any selected child.
                            result = Load_AddNodes(xnNode.ChildNodes, tvNotes, tnEntry);
                            if (result < 0) return result;
                        }

                        if (Fnc.XmlGetAttribValueByName(xnNode, "open", "0", false) == "1")
                            tnEntry.Expand();

                        if (Fnc.XmlGetAttribValueByName(xnNode, "selected", "0", false) == "1")
                            tvNotes.SelectedNode = tnEntry;

                        try
                        {
                            // A non-numeric icon value falls back to 0, which the checks below
                            // turn into the default.
                            iIcon = System.Convert.ToInt32(Fnc.XmlGetAttribValueByName(xnNode, "icon", "0", false));
                        }
                        catch
                        {
                            iIcon = 0;
                        }
                        // Example: icon="30" is out of range, so it becomes 0, then 17, giving
                        // ImageIndex 18. icon="5" gives ImageIndex 6.
                        if ((iIcon < 0) | (iIcon > Notes.FOLDER_ICON_INDEX_MAXCOUNT)) 
                            iIcon = 0;

                        if (iIcon == 0) 
                            iIcon = Notes.FOLDER_ICON_INDEX_DEFAULT;

                        tnEntry.ImageIndex = iIcon + Notes.FOLDER_ICON_INDEX_OFFSET;
                        tnEntry.SelectedImageIndex = iIcon + Notes.FOLDER_ICON_INDEX_OFFSET;

                        sColor = Fnc.XmlGetAttribValueByName(xnNode, "fcolor", "", false).Trim();
                        if (sColor != "")
                        {
                            // Colours are stored as the decimal signed ARGB value, e.g. "-65536"
                            // is opaque red. A non-numeric value is not caught here and aborts the
                            // whole load with -4.
                            tnEntry.ForeColor = Color.FromArgb(System.Convert.ToInt32(sColor));
                        }
                        else
                        {
                            // Falling back to the tree's own colours matches Save, which omits
                            // fcolor and bcolor when they equal the tree's colours.
                            tnEntry.ForeColor = tnEntry.TreeView.ForeColor;
                        }
                        sColor = Fnc.XmlGetAttribValueByName(xnNode, "bcolor", "", false).Trim();
                        if (sColor != "")
                        {
                            tnEntry.BackColor = Color.FromArgb(System.Convert.ToInt32(sColor));
                        }
                        else
                        {
                            tnEntry.BackColor = tnEntry.TreeView.BackColor;
                        }
                    }
                    else if (xnNode.Name == "note")
                    {
                        Notes.NoteEntry neEntry = new Notes.NoteEntry();
                        // The note body is the element's text content, as written by Save through
                        // InnerText.
                        neEntry.Text = xnNode.InnerText;
                        try
                        {
                            neEntry.LastCursorPosition = System.Convert.ToInt32(Fnc.XmlGetAttribValueByName(xnNode, "lastpos", "0", false));
                        }
                        catch
                        {
                            neEntry.LastCursorPosition = 0;
                        }
                        try
                        {
                            // The fallback string is the editor default colour's ARGB number, so a
                            // missing attribute yields that default, while a malformed one reaches
                            // the catch below.
                            neEntry.BackgroundColor = Color.FromArgb(System.Convert.ToInt32(Fnc.XmlGetAttribValueByName(xnNode, "bgcolor", Settings.Editor.DefaultBackColor.ToArgb().ToString(), false)));
                        }
                        catch
                        {
                            neEntry.BackgroundColor = Settings.Editor.DefaultBackColor;
                        }

                        neEntry.Title = sTitle;
                        // FullPath is read after the node is attached, so it contains the root
                        // text and every enclosing folder title, joined by the tree's
                        // PathSeparator.
                        neEntry.Path = tnEntry.FullPath;
                        neEntry.TreeNode = tnEntry;

                        Notes.NotesList.Add(neEntry);
                        // The Tag becomes the index of the entry just added; an integer Tag is
                        // what marks a node as a note for Save and the helpers.
                        tnEntry.Tag = Notes.NotesList.Count - 1;

                        try
                        {
                            iIcon = System.Convert.ToInt32(Fnc.XmlGetAttribValueByName(xnNode, "icon", "0", false));
                        }
                        catch
                        {
                            iIcon = 0;
                        }
                        // Example: icon="10" gives ImageIndex 35, and a missing icon gives 3 + 25
                        // = 28.
                        if ((iIcon < 0) | (iIcon > Notes.NOTE_ICON_INDEX_MAXCOUNT)) 
                            iIcon = 0;

                        if (iIcon == 0) 
                            iIcon = Notes.NOTE_ICON_INDEX_DEFAULT;

                        tnEntry.ImageIndex = iIcon + Notes.NOTE_ICON_INDEX_OFFSET;
                        tnEntry.SelectedImageIndex = iIcon + Notes.NOTE_ICON_INDEX_OFFSET;

                        sColor = Fnc.XmlGetAttribValueByName(xnNode, "fcolor", "", false).Trim();
                        if (sColor != "")
                        {
                            tnEntry.ForeColor = Color.FromArgb(System.Convert.ToInt32(sColor));
                        }
                        else
                        {
                            tnEntry.ForeColor = tnEntry.TreeView.ForeColor;
                        }
                        sColor = Fnc.XmlGetAttribValueByName(xnNode, "bcolor", "", false).Trim();
                        if (sColor != "")
                        {
                            tnEntry.BackColor = Color.FromArgb(System.Convert.ToInt32(sColor));
                        }
                        else
                        {
                            tnEntry.BackColor = tnEntry.TreeView.BackColor;
                        }

                        // Later entries in document order that are marked selected replace earlier
                        // selections.
                        if (Fnc.XmlGetAttribValueByName(xnNode, "selected", "0", false) == "1")
                            tvNotes.SelectedNode = tnEntry;
                    }
                }
                result = 0;
            }
            catch
            {
                // Any exception at this level, such as a bad fcolor or bcolor value, turns into
                // -4.
                result = -4;
            }
            return result;
        }

        /// <summary>
        /// Builds a fresh document with a declaration, a NoteItDown root and a Notes element, then
        /// serialises the children of the first top-level node tagged "NOTES". Returns 0, -1 on an
        /// exception, or -3 from Save_SaveNodes.
        /// </summary>
        public static int Save(string sFileName, System.Windows.Forms.TreeView tvNotes)
        {
            String strElemName;
            Xml.XmlDocument xmlDocument = new Xml.XmlDocument();

            int result = 0;

            try
            {
                // Create XML declaration
                Xml.XmlDeclaration xmlDeclaration = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
                xmlDocument.AppendChild(xmlDeclaration);

                Xml.XmlElement rootNode = xmlDocument.CreateElement("NoteItDown");
                Xml.XmlNode nRoot = xmlDocument.AppendChild(rootNode);

                strElemName = "Notes";
                Xml.XmlElement xeTmp = xmlDocument.CreateElement(strElemName);
                Xml.XmlNode nNotes = nRoot.AppendChild(xeTmp);

                foreach (TreeNode tnNode in tvNotes.Nodes)
                {
                    if (tnNode.Tag.ToString() == "NOTES")
                    {
                        result = Save_SaveNodes(ref xmlDocument, nNotes, tnNode.Nodes);
                        // Returning here skips xmlDocument.Save, so a failed serialisation leaves
                        // the existing file as it was.
                        if (result < 0) return result;
                        break;
                    }
                }

                // Writes the whole document at once, replacing any existing file at sFileName.
                xmlDocument.Save(sFileName);
                result = 0;
            }
            catch
            {
                result = -1;
            }
            return result;
        }
        /// <summary>
        /// Mirrors Load_AddNodes. Attributes are written only where they differ from what Load
        /// assumes when they are absent: open and selected only when true, icon only when not the
        /// default, and colours only when they differ from the tree's. Returns 0 or -3.
        /// </summary>
        private static int Save_SaveNodes(ref Xml.XmlDocument dbDocument, Xml.XmlNode nParent, System.Windows.Forms.TreeNodeCollection tncNodes)
        {
            bool bIsFolder;
            Xml.XmlElement xeTmp;
            Xml.XmlNode nNewNode, nTmpAttrib;

            int result = 0, ind;

            try
            {
                foreach (TreeNode tnItem in tncNodes)
                {
                    bIsFolder = false;
                    // Only a Tag of "F" marks a folder; every other node is handled as a note
                    // whose Tag is an index into NotesList.
                    if (tnItem.Tag != null && tnItem.Tag.ToString() == "F")
                        bIsFolder = true;

                    if (bIsFolder)
                    {
                        xeTmp = dbDocument.CreateElement("folder");

                        nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "title", "");
                        nTmpAttrib.Value = tnItem.Text;
                        xeTmp.Attributes.SetNamedItem(nTmpAttrib);

                        if (tnItem.IsExpanded)
                        {
                            nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "open", "");
                            nTmpAttrib.Value = "1";
                            xeTmp.Attributes.SetNamedItem(nTmpAttrib);
                        }
                        if (tnItem.IsSelected)
                        {
                            nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "selected", "");
                            nTmpAttrib.Value = "1";
                            xeTmp.Attributes.SetNamedItem(nTmpAttrib);
                        }
                        // Example: ImageIndex 18 minus 1 is 17, the default, so no icon attribute
                        // is written; ImageIndex 6 is written as icon="5".
                        if (tnItem.ImageIndex - Notes.FOLDER_ICON_INDEX_OFFSET != Notes.FOLDER_ICON_INDEX_DEFAULT)
                        {
                            nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "icon", "");
                            nTmpAttrib.Value = (tnItem.ImageIndex - Notes.FOLDER_ICON_INDEX_OFFSET).ToString();
                            xeTmp.Attributes.SetNamedItem(nTmpAttrib);
                        }
                        if (tnItem.ForeColor != tnItem.TreeView.ForeColor)
                        {
                            nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "fcolor", "");
                            nTmpAttrib.Value = tnItem.ForeColor.ToArgb().ToString();
                            xeTmp.Attributes.SetNamedItem(nTmpAttrib);
                        }
                        if (tnItem.BackColor != tnItem.TreeView.BackColor)
                        {
                            nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "bcolor", "");
                            nTmpAttrib.Value = tnItem.BackColor.ToArgb().ToString();
                            xeTmp.Attributes.SetNamedItem(nTmpAttrib);
                        }

                        // The folder element is attached before recursing, so its children are
                        // appended under the element that is already in the document.
                        nNewNode = nParent.AppendChild(xeTmp);

                        if (tnItem.Nodes.Count > 0)
                        {
                            result = Save_SaveNodes(ref dbDocument, nNewNode, tnItem.Nodes);
                            if (result < 0) return result;
                        }
                    }
                    else
                    {
                        xeTmp = dbDocument.CreateElement("note");

                        // Unboxing requires the Tag to be a boxed int, as Load_AddNodes stores it.
                        ind = (int)tnItem.Tag;

                        nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "title", "");
                        nTmpAttrib.Value = tnItem.Text;
                        xeTmp.Attributes.SetNamedItem(nTmpAttrib);

                        if (tnItem.IsSelected)
                        {
                            nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "selected", "");
                            nTmpAttrib.Value = "1";
                            xeTmp.Attributes.SetNamedItem(nTmpAttrib);
                        }
                        if (tnItem.ImageIndex - Notes.NOTE_ICON_INDEX_OFFSET != Notes.NOTE_ICON_INDEX_DEFAULT)
                        {
                            nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "icon", "");
                            nTmpAttrib.Value = (tnItem.ImageIndex - Notes.NOTE_ICON_INDEX_OFFSET).ToString();
                            xeTmp.Attributes.SetNamedItem(nTmpAttrib);
                        }
                        if (tnItem.ForeColor != tnItem.TreeView.ForeColor)
                        {
                            nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "fcolor", "");
                            nTmpAttrib.Value = tnItem.ForeColor.ToArgb().ToString();
                            xeTmp.Attributes.SetNamedItem(nTmpAttrib);
                        }
                        if (tnItem.BackColor != tnItem.TreeView.BackColor)
                        {
                            nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "bcolor", "");
                            nTmpAttrib.Value = tnItem.BackColor.ToArgb().ToString();
                            xeTmp.Attributes.SetNamedItem(nTmpAttrib);
                        }

                        nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "lastpos", "");
                        // lastpos is written for every note, even when it is 0.
                        nTmpAttrib.Value = NotesList[ind].LastCursorPosition.ToString();
                        xeTmp.Attributes.SetNamedItem(nTmpAttrib);

                        // Omitted when equal to the editor default, which Load then supplies as
                        // its fallback.
                        if (NotesList[ind].BackgroundColor != Settings.Editor.DefaultBackColor)
                        {
                            nTmpAttrib = dbDocument.CreateNode(System.Xml.XmlNodeType.Attribute, "bgcolor", "");
                            nTmpAttrib.Value = NotesList[ind].BackgroundColor.ToArgb().ToString();
                            xeTmp.Attributes.SetNamedItem(nTmpAttrib);
                        }

                        // Setting InnerText escapes markup characters, and reading InnerText on
                        // Load restores them.
                        xeTmp.InnerText = NotesList[ind].Text;
                        nNewNode = nParent.AppendChild(xeTmp);
                    }
                }
                result = 0;
            }
            catch
            {
                // An exception anywhere in this level returns -3, which Save passes on.
                result = -3;
            }
            return result;
        }

        /// <summary>
        /// True only when the Tag converts to an integer within NotesList's range. Example: with 3
        /// entries, Tag 2 is valid and Tag 5 is not. Because the Tag is converted through ToString,
        /// a string Tag such as "1" also passes.
        /// </summary>
        public static bool TreeNodeIsValidNote(TreeNode tnNode)
        {
            if (tnNode == null) return false;
            if (tnNode.Tag == null) return false;
            if (tnNode.Tag.ToString() == "F" || tnNode.Tag.ToString() == "NOTES") return false;

            int iNoteIndex = -1;
            try
            {
                iNoteIndex = System.Convert.ToInt32(tnNode.Tag.ToString());
                if (iNoteIndex < 0 || iNoteIndex >= Notes.NotesList.Count) return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True for the root and for folders; notes and untagged nodes give false.
        /// </summary>
        public static bool TreeNodeIsFolderOrRoot(TreeNode tnNode)
        {
            if (tnNode == null) return false;
            if (tnNode.Tag == null) return false;
            if (tnNode.Tag.ToString() == "F" || tnNode.Tag.ToString() == "NOTES") return true;

            return false;
        }

        /// <summary>
        /// The string tags are checked before the numeric conversion. A null node or Tag, an
        /// unparsable Tag or an index outside NotesList gives Unknown.
        /// </summary>
        public static ETreeNodeType GetTreeNodeType(TreeNode tnNode)
        {
            if (tnNode == null) return ETreeNodeType.Unknown;
            if (tnNode.Tag == null) return ETreeNodeType.Unknown;
            if (tnNode.Tag.ToString() == "NOTES") return ETreeNodeType.NotesRoot;            
            if (tnNode.Tag.ToString() == "F") return ETreeNodeType.Folder;

            int iNoteIndex = -1;
            try
            {
                iNoteIndex = System.Convert.ToInt32(tnNode.Tag.ToString());
                if (iNoteIndex < 0 || iNoteIndex >= Notes.NotesList.Count) return ETreeNodeType.Unknown;
                return ETreeNodeType.Note;
            }
            catch
            {
                return ETreeNodeType.Unknown;
            }
        }

    }
}
