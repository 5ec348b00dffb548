/*
 * Shows a dialog for editing one tree node's text color, background color and icon, with a small
 * preview tree, and records which of these properties should be copied to which set of nodes. On
 * Load, values are copied from pubTreeNode into pubNodeProperties, texts are localized through
 * Lng.Str, and the icon list is filled. Each color, reset or icon handler edits pubNodeProperties
 * and then rebuilds the preview. The caller must set pubTreeNode and pubNoteImageList before
 * showing the form, and reads pubNodeProperties after it closes. Color and icon edits are written
 * at once, so they are present even after Cancel; only the DialogResult tells them apart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NoteItDown
{
    public partial class formItemProperty : System.Windows.Forms.Form
    {
        #region public Variables
        /// <summary>
        /// Working copy of the node's settings. GetNodeProperties fills it, the handlers edit it,
        /// and btnOk_Click adds the assignment flags and scope.
        /// </summary>
        public Notes.CNodeProperties pubNodeProperties = new Notes.CNodeProperties();
        /// <summary>
        /// Node being edited; Load, RefreshTreeView and UpdateLanguage read its Text, colors and
        /// ImageIndex, and btnDefaultColors_Click reads its TreeView, so it must be set and
        /// attached to a tree before the form is shown.
        /// </summary>
        public TreeNode pubTreeNode;
        /// <summary>
        /// Shared by the preview tree and the icon combo; the fixed image indexes used below (2 to
        /// 50, 18, 28) point into this list.
        /// </summary>
        public ImageList pubNoteImageList;
        #endregion

        #region Constructor
        public formItemProperty()
        {
            InitializeComponent();
        }
        #endregion

        #region Form Controll Events
        private void formItemProperty_Load(object sender, EventArgs e)
        {
            tvPreview.ImageList = pubNoteImageList;
            cmbIcon.ImageList = pubNoteImageList;

            // NodeType must be read first because UpdateLanguage and RefreshTreeView both branch
            // on it; RefreshTreeView also replaces an ImageIndex of -1 with a default before the
            // icon selection below is computed from it.
            GetNodeProperties(pubTreeNode);
            UpdateLanguage();
            RefreshTreeView();

            // Assignment Tab
            cmbAssignTo.SelectedIndex = 0;

            // NoteIcons
            string sIconText = "";
            ImageComboItem cmbItem;
            int i;

            // Folders get image indexes 2 to 25 (24 entries) and notes get 26 to 50 (25 entries);
            // each item stores its image index i, and its label shows i minus the offset.
            if (pubNodeProperties.NodeType == Notes.ETreeNodeType.Folder)
            {
                 for (i = 2; i <= 25; i++)
                 {
                    if ((i - Notes.FOLDER_ICON_INDEX_OFFSET) == Notes.FOLDER_ICON_INDEX_DEFAULT)
                    {
                        sIconText = Lng.Str("NodeProperties.cmbIcon.Folder.Default", "Ordner-Symbol {0} (Standard)", (i - Notes.FOLDER_ICON_INDEX_OFFSET).ToString());
                    }
                    else
                    {
                        sIconText = Lng.Str("NodeProperties.cmbIcon.Folder.Normal", "Ordner-Symbol {0}", (i - Notes.FOLDER_ICON_INDEX_OFFSET).ToString());
                    }
                    // Combo position k holds image index k plus the loop start; setting
                    // SelectedIndex below raises cmbIcon_SelectedIndexChanged, which writes
                    // ImageIndex back and refreshes the preview.
                    cmbItem = new ImageComboItem(sIconText, i);
                    cmbIcon.Items.Add(cmbItem);
                }

                // Active Icon
                cmbIcon.SelectedIndex = pubNodeProperties.ImageIndex - Notes.FOLDER_ICON_INDEX_OFFSET - 1;
            }  
            else
            {
                for (i = 26; i <= 50; i++)
                {
                    if ((i - Notes.NOTE_ICON_INDEX_OFFSET) == Notes.NOTE_ICON_INDEX_DEFAULT)
                    {
                        sIconText = Lng.Str("NodeProperties.cmbIcon.Note.Default", "Notiz-Symbol {0} (Standard)", (i - Notes.NOTE_ICON_INDEX_OFFSET).ToString());
                    }
                    else
                    {
                        sIconText = Lng.Str("NodeProperties.cmbIcon.Note.Normal", "Notiz-Symbol {0}", (i - Notes.NOTE_ICON_INDEX_OFFSET).ToString());
                    }
                    cmbItem = new ImageComboItem(sIconText, i);
                    cmbIcon.Items.Add(cmbItem);
                }

                // Active Icon
                cmbIcon.SelectedIndex = pubNodeProperties.ImageIndex - Notes.NOTE_ICON_INDEX_OFFSET - 1;
            }
        }
        /// <summary>
        /// btnOk has DialogResult OK, so the form closes after this handler. The scope cast maps
        /// cmbAssignTo positions 0 to 3 (current, same folder, folder with subfolders, all) to
        /// ENodeProcessMode by number.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Apply Settings
            pubNodeProperties.AssignForeColor = chkAssignForeColor.Checked;
            pubNodeProperties.AssignBackColor = chkAssignBackColor.Checked;
            pubNodeProperties.AssignIcon = chkAssignIcon.Checked;
            pubNodeProperties.NodeProcessMode = (Notes.ENodeProcessMode)cmbAssignTo.SelectedIndex;
        }
        /// <summary>
        /// The dialog opens with the current color; on Cancel the color stays unchanged and no
        /// refresh happens.
        /// </summary>
        private void btnForeColor_Click(object sender, EventArgs e)
        {
            dlgColor.Color = pubNodeProperties.ForeColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
            {
                pubNodeProperties.ForeColor = dlgColor.Color;
                RefreshTreeView();
            }
        }
        private void btnBackColor_Click(object sender, EventArgs e)
        {
            dlgColor.Color = pubNodeProperties.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
            {
                pubNodeProperties.BackColor = dlgColor.Color;
                RefreshTreeView();
            }
        }
        /// <summary>
        /// Resets both colors to those of the TreeView that owns the edited node, not to fixed
        /// values.
        /// </summary>
        private void btnDefaultColors_Click(object sender, EventArgs e)
        {
            pubNodeProperties.ForeColor = pubTreeNode.TreeView.ForeColor;
            pubNodeProperties.BackColor = pubTreeNode.TreeView.BackColor;
            RefreshTreeView();
        }
        /// <summary>
        /// Inverse of the selection formula in Load: with offset O, position 0 gives ImageIndex O +
        /// 1. Changing the icon keeps both colors.
        /// </summary>
        private void cmbIcon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set Icon
            if (pubNodeProperties.NodeType == Notes.ETreeNodeType.Folder)
            {
                pubNodeProperties.ImageIndex = cmbIcon.SelectedIndex + 1 + Notes.FOLDER_ICON_INDEX_OFFSET;
            }
            else
            {
                pubNodeProperties.ImageIndex = cmbIcon.SelectedIndex + 1 + Notes.NOTE_ICON_INDEX_OFFSET;
            }
            RefreshTreeView();
        }
        #endregion

        #region Functions
		/// <summary>
		/// Copies only type, colors and image index; the assignment flags and scope are set later
		/// in btnOk_Click.
		/// </summary>
		private void GetNodeProperties(TreeNode tnNode)
		{
            // Get Properties From TreeNode
            pubNodeProperties.NodeType = Notes.GetTreeNodeType(tnNode);
            pubNodeProperties.ForeColor = tnNode.ForeColor;
            pubNodeProperties.BackColor = tnNode.BackColor;
            pubNodeProperties.ImageIndex = tnNode.ImageIndex;
        }
        /// <summary>
        /// Rebuilds the whole preview on each call. A folder is shown under the root with an
        /// example note (image 28). A note is shown inside an example folder (image 18). The edited
        /// node always shows its own text and the working colors.
        /// </summary>
        private void RefreshTreeView()
        {
            tvPreview.Nodes.Clear();
            TreeNode tnParentNode = tvPreview.Nodes.Add("Notes", Lng.Str("Main.tvNotesRoot", "Notizen") + " ", 0, 0);
			// Root label is drawn in the bold style of the preview tree's font.
			tnParentNode.NodeFont = new Font(tvPreview.Font, tvPreview.Font.Style | FontStyle.Bold);
            TreeNode tnExampleFolder = null;
            TreeNode tnExampleNote = null;
            if (pubNodeProperties.NodeType == Notes.ETreeNodeType.Folder)
            {
                // An ImageIndex of -1 (node without its own image) is replaced by the folder
                // default 18. The change is written into pubNodeProperties, so it is kept when OK
                // is pressed.
                if (pubNodeProperties.ImageIndex == -1)
                {
                    pubNodeProperties.ImageIndex = 18;
                }
                tnExampleFolder = tnParentNode.Nodes.Add("Folder", pubTreeNode.Text + " ", pubNodeProperties.ImageIndex, pubNodeProperties.ImageIndex);
                tnExampleFolder.ForeColor = pubNodeProperties.ForeColor;
                tnExampleFolder.BackColor = pubNodeProperties.BackColor;

                // Add Example Note
                tnExampleFolder.Nodes.Add("Note", Lng.Str("NodeProperties.Preview.ExampleNote", "Beispiel-Notiz") + " ", 28, 28);
                tnExampleFolder.Expand();
            }
            else
            {
                tnExampleFolder = tnParentNode.Nodes.Add("Folder", Lng.Str("NodeProperties.Preview.ExampleFolder", "Beispiel-Ordner") + " ", 18, 18);
                // Same rule for notes, with default image 28.
                if (pubNodeProperties.ImageIndex == -1)
                {
                    pubNodeProperties.ImageIndex = 28;
                }
                tnExampleNote = tnExampleFolder.Nodes.Add("Note", pubTreeNode.Text + " ", pubNodeProperties.ImageIndex, pubNodeProperties.ImageIndex);
                tnExampleFolder.Expand();

                tnExampleNote.ForeColor = pubNodeProperties.ForeColor;
                tnExampleNote.BackColor = pubNodeProperties.BackColor;
            }
			tnParentNode.Expand();
        }

        private void UpdateLanguage()
        {
            // Properties
            int iFontSize;
            try
            {
                // The font size comes from the language file; a value that is not a whole number
                // makes Convert throw, and the catch below falls back to 8.
                iFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
            }
            catch
            {
                iFontSize = 8;
            }
            this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), iFontSize);
            if (pubNodeProperties.NodeType == Notes.ETreeNodeType.Folder)
            {
                // The three-argument Lng.Str puts the node's text into {0} of the localized title.
                this.Text = Lng.Str("NodeProperties.Form.Title.Folder", "Eigenschaften von Ordner \"{0}\"", pubTreeNode.Text);
            }
            else
            {
                this.Text = Lng.Str("NodeProperties.Form.Title.Note", "Eigenschaften von Notiz \"{0}\"", pubTreeNode.Text);
            }

            // Colors tab
            this.grpColor.Text = Lng.Str("NodeProperties.grpColor", "Farben");
            this.btnForeColor.Text = Lng.Str("NodeProperties.btnForeColor", "Textfarbe...");
            this.btnBackColor.Text = Lng.Str("NodeProperties.btnBackColor", "Hintergrundfarbe...");
            this.btnDefaultColors.Text = Lng.Str("NodeProperties.btnDefaultColors", "Standardfarben");

            // Icon tab
            this.grpIcon.Text = Lng.Str("NodeProperties.grpIcon", "Symbol");

            // Assign
            this.grpAssign.Text = Lng.Str("NodeProperties.grpAssign", "Eigenschaften übernehmen");
            this.chkAssignForeColor.Text = Lng.Str("NodeProperties.chkAssignForeColor", "Textfarbe");
            this.chkAssignBackColor.Text = Lng.Str("NodeProperties.chkAssignBackColor", "Hintergrundfarbe");
            this.chkAssignIcon.Text = Lng.Str("NodeProperties.chkAssignIcon", "Symbol");
            this.lblAssignTo.Text = Lng.Str("NodeProperties.lblAssignTo", "Eigenschaften übernehmen für:");
			// Replaces the designer's four items. Both branches add four entries in the same order
			// so that the index cast in btnOk_Click stays valid; Load selects index 0 only after
			// this refill.
			cmbAssignTo.Items.Clear();
			if (pubNodeProperties.NodeType == Notes.ETreeNodeType.Folder)
			{
				cmbAssignTo.Items.Add(Lng.Str("NodeProperties.cmbAssignTo.Folder.Current", "Aktuellen Ordner"));
				cmbAssignTo.Items.Add(Lng.Str("NodeProperties.cmbAssignTo.Folder.SameFolder", "Alle Ordner im selben Ordner"));
				cmbAssignTo.Items.Add(Lng.Str("NodeProperties.cmbAssignTo.Folder.FolderAndSubFolder", "Alle Ordner im selben Ordner inkl. Unterordner"));
				cmbAssignTo.Items.Add(Lng.Str("NodeProperties.cmbAssignTo.Folder.All", "Alle Ordner"));
			}
            else
            {
				cmbAssignTo.Items.Add(Lng.Str("NodeProperties.cmbAssignTo.Note.Current", "Aktuelle Notiz"));
				cmbAssignTo.Items.Add(Lng.Str("NodeProperties.cmbAssignTo.Note.SameFolder", "Alle Notizen im selben Ordner"));
				cmbAssignTo.Items.Add(Lng.Str("NodeProperties.cmbAssignTo.Note.FolderAndSubFolder", "Alle Notizen im selben Ordner inkl. Unterordner"));
				cmbAssignTo.Items.Add(Lng.Str("NodeProperties.cmbAssignTo.Note.All", "Alle Notizen"));
			}

			// Preview
			grpPreview.Text = Lng.Str("NodeProperties.grpPreview", "Vorschau");

			// Buttons
			btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
			btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
        }
        #endregion
    }
}
