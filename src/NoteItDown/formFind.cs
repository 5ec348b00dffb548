/*
 * Searches a given note tree for a term in note titles or in the plain text of note bodies. It
 * lists each hit with its folder path and returns the node the user picks. The caller sets
 * pub_TreeView, shows the form and reads pub_SelectedTreeNode only after DialogResult.OK. Recent
 * terms come from Settings.General.RecentSearchTerms on Load and are written back there when the
 * form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NoteItDown
{
	public class formFind : Form
	{
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Must be set before the form is shown; its nodes are searched.
		/// </summary>
		public TreeView pub_TreeView;
		/// <summary>
		/// The chosen note's node, set only when the form closes with DialogResult.OK.
		/// </summary>
		public TreeNode pub_SelectedTreeNode;
		
		private Label lblSearch;
		private ComboBox cmbSearch;
		private Button btnSearch;
		private ListView lvResults;
		private ColumnHeader colTitle;
		private ColumnHeader colPath;
		private Button btnOk;
		private Button btnCancel;
		
		/// <summary>
		/// Converts a note's RTF to plain text; it is never shown.
		/// </summary>
		private RichTextBox rtfTemp = new RichTextBox();
		
		private void UpdateLanguage()
		{
			int fontSize;
			try
			{
				fontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
			} catch
			{
				fontSize = 8;
			}
			this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), fontSize);
			this.Text = Lng.Str("Find.Form.Title", "Notizen finden");
			lblSearch.Text = Lng.Str("Find.lblSearch", "Suchen nach:");
			btnSearch.Text = Lng.Str("Find.btnSearch", "Suchen");
			colTitle.Text = Lng.Str("Find.colTitle", "Notiz");
			colPath.Text = Lng.Str("Find.colPath", "Ordner");
			btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
			btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
		}
		
		public formFind()
		{
			InitializeComponent();
		}
		
		private void formFind_Load(object sender, EventArgs e)
		{
			UpdateLanguage();
			
			// Fills the drop-down with the stored terms before any search adds to it.
			foreach (var privTerm in Settings.General.RecentSearchTerms)
			{
				cmbSearch.Items.Add(privTerm);
			}
		}
		
		private void formFind_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Replaces the stored list with whatever the combo holds at closing, including terms
			// added by searches in this session.
			Settings.General.RecentSearchTerms.Clear();
			for (int privIndex = 0; privIndex < cmbSearch.Items.Count; privIndex++)
			{
				Settings.General.RecentSearchTerms.Add(cmbSearch.Items[privIndex].ToString());
			}
		}
		
		private void formFind_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				Close();
		}
		
		private void btnSearch_Click(object sender, EventArgs e)
		{
			SearchNotes();
		}
		
		private void cmbSearch_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter typed in the combo starts a search, as the button does.
			if (e.KeyChar == '\r')
			{
				SearchNotes();
			}
		}
		
		private void btnOk_Click(object sender, EventArgs e)
		{
			// With no result selected, the form stays open.
			if (lvResults.SelectedItems.Count == 0)
				return;
			pub_SelectedTreeNode = (TreeNode)lvResults.SelectedItems[0].Tag;
			DialogResult = DialogResult.OK;
			Close();
		}
		
		private void lvResults_DoubleClick(object sender, EventArgs e)
		{
			btnOk_Click(sender, e);
		}
		
		private void SearchNotes()
		{
			// Clearing the list first means a blank term ends with an empty list rather than the
			// previous hits.
			lvResults.Items.Clear();
			string sTerm = cmbSearch.Text.Trim();
			// A term of only spaces, such as "  ", trims to "", so it is neither searched nor
			// recorded.
			if (sTerm == "")
				return;
			
			Fnc.AddToComboList(cmbSearch, sTerm, 30);
			
			// BeginUpdate and EndUpdate hold off redrawing while the recursive search adds items.
			lvResults.BeginUpdate();
			SearchNodes(pub_TreeView.Nodes, sTerm);
			lvResults.EndUpdate();
		}
		
		/// <summary>
		/// Walks the tree depth first. Only note nodes are tested, but every node's children are
		/// searched, so notes inside folders are found at any depth.
		/// </summary>
		private void SearchNodes(TreeNodeCollection tncNodes, string sTerm)
		{
			foreach (TreeNode tnNode in tncNodes)
			{
				if (Notes.GetTreeNodeType(tnNode) == Notes.ETreeNodeType.Note)
				{
					// Matches ignore case. The body is compared after RTF conversion, so control
					// words such as \rtf1 never match. Tag holds the note's index into
					// Notes.NotesList.
					if (tnNode.Text.IndexOf(sTerm, StringComparison.OrdinalIgnoreCase) >= 0 ||
					    GetPlainText(Notes.NotesList[(int)tnNode.Tag].Text).IndexOf(sTerm, StringComparison.OrdinalIgnoreCase) >= 0)
					{
						ListViewItem lviItem = new ListViewItem(tnNode.Text);
						// The path is the parent's FullPath, e.g. "Notizen\Work" for a note in
						// folder Work under the root "Notizen".
						lviItem.SubItems.Add(tnNode.Parent.FullPath);
						lviItem.Tag = tnNode;
						lvResults.Items.Add(lviItem);
					}
				}
				SearchNodes(tnNode.Nodes, sTerm);
			}
		}
		
		/// <summary>
		/// Text that is not valid RTF makes the Rtf setter throw and is then used as it is.
		/// </summary>
		private string GetPlainText(string sText)
		{
			try
			{
				// The one hidden box is reused for every note instead of creating a control per
				// note.
				rtfTemp.Rtf = sText;
				return rtfTemp.Text;
			}
			catch
			{
				return sText;
			}
		}
		
		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// rtfTemp is not held by components, so it is disposed here.
				rtfTemp.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSearch = new System.Windows.Forms.Label();
			this.cmbSearch = new System.Windows.Forms.ComboBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.lvResults = new System.Windows.Forms.ListView();
			this.colTitle = new System.Windows.Forms.ColumnHeader();
			this.colPath = new System.Windows.Forms.ColumnHeader();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSearch
			// 
			this.lblSearch.AutoSize = true;
			this.lblSearch.Location = new System.Drawing.Point(9, 13);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(69, 13);
			this.lblSearch.TabIndex = 0;
			this.lblSearch.Text = "Suchen nach:";
			// 
			// cmbSearch
			// 
			this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.cmbSearch.FormattingEnabled = true;
			this.cmbSearch.Location = new System.Drawing.Point(96, 9);
			this.cmbSearch.Name = "cmbSearch";
			this.cmbSearch.Size = new System.Drawing.Size(273, 21);
			this.cmbSearch.TabIndex = 1;
			this.cmbSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSearch_KeyPress);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(375, 8);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(108, 24);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "Suchen";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lvResults
			// 
			this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.colTitle,
									this.colPath});
			this.lvResults.FullRowSelect = true;
			this.lvResults.HideSelection = false;
			this.lvResults.Location = new System.Drawing.Point(9, 39);
			this.lvResults.MultiSelect = false;
			this.lvResults.Name = "lvResults";
			this.lvResults.Size = new System.Drawing.Size(474, 246);
			this.lvResults.TabIndex = 3;
			this.lvResults.UseCompatibleStateImageBehavior = false;
			this.lvResults.View = System.Windows.Forms.View.Details;
			this.lvResults.DoubleClick += new System.EventHandler(this.lvResults_DoubleClick);
			// 
			// colTitle
			// 
			this.colTitle.Text = "Notiz";
			this.colTitle.Width = 200;
			// 
			// colPath
			// 
			this.colPath.Text = "Ordner";
			this.colPath.Width = 250;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(264, 294);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(108, 24);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(375, 294);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(108, 24);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// formFind
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(492, 327);
			this.Controls.Add(this.lblSearch);
			this.Controls.Add(this.cmbSearch);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.lvResults);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formFind";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Notizen finden";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formFind_FormClosing);
			this.Load += new System.EventHandler(this.formFind_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formFind_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
