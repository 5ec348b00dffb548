/*
 * Shows a two-tab settings dialog that copies values from the shared Settings object into its
 * controls on Load and writes them back only when OK is clicked. Load runs UpdateLanguage first,
 * so every caption and the cursor-mode list items come from Lng before any values are applied.
 * Each CheckedChanged handler enables or disables the controls that depend on one check box. Load
 * also calls these handlers directly, because setting Checked to its current value raises no
 * event. Startup with Windows is kept in the per-user Run registry key, not in Settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NoteItDown
{
	/// <summary>
	/// btnOk and btnCancel carry DialogResult OK and Cancel and serve as AcceptButton and
	/// CancelButton, so a caller of ShowDialog learns which one closed the dialog.
	/// </summary>
	public class formSettings : Form
	{
		/// <summary>
		/// Holds ilSettings, the only component created with this container, and is disposed in
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		private Button btnOk;
		private Button btnCancel;
		
		private TabPage tabGeneral;
		private TabPage tabNotes;
		private CheckBox chkAutoWordSelection;
		private CheckBox chkAutoSaveOnExit;
		private CheckBox chkUseTabSpace;
		private CheckBox chkShowInNotifyOnClose;
		private CheckBox chkMinimizeOnClose;
		
		private NumericUpDown nudTabSpaceWidth;
		private Label lblSpaces;
		private Label lblTabSpaceWidth;
		
		private Button btnDefaultFont;
		private CheckBox chkAutoIndent;
		private CheckBox chkDetectUrls;
		private FontDialog dlgFont;
		private ColorDialog dlgColor;
		private CheckBox chkShowSelectionMargin;
		private GroupBox grpDefaultFontColor;
		private TextBox txtPreview;
		private Button btnDefaultBackColor;
		private Button btnDefaultForeColor;
		private ImageList ilSettings;
		private Label lblRestoreCursorPosMode;
		private ComboBox cmbRestoreCursorPosMode;
		private CheckBox chkShowInNotifyOnMinimize;
		
		/// <summary>
		/// Unlike the other controls it is reachable from outside the class within the assembly, so
		/// callers can pick which tab opens.
		/// </summary>
		protected internal TabControl tcSettings;
		private CheckBox chkCloseWithEscConfirm;
		private CheckBox chkCloseWithEsc;
		private CheckBox chkStartWithWindowsMinimized;
		private CheckBox chkStartWithWindows;
		private CheckBox chkAutoSave;
		private NumericUpDown nudAutoSave;
		private Label lblMin1;
		private CheckBox chkAutoSaveUseSavFile;
		
		/// <summary>
		/// Fills every caption from Lng by key, with the German text as fallback. Load calls it
		/// before setting any control values.
		/// </summary>
		private void UpdateLanguage()
		{
			int fontSize;
			// A size string that is not an integer makes Convert throw, so the catch falls back to
			// 8; "9" gives a 9-point form font, "abc" gives 8.
			try
			{
				fontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
			} catch
			{
				fontSize = 8;
			}
			this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), fontSize);
			this.Text = Lng.Str("Settings.Form.Title", "Einstellungen");
			tabGeneral.Text = Lng.Str("Settings.tabGeneral", "Allgemein");
			chkAutoSaveOnExit.Text = Lng.Str("Settings.chkAutoSaveOnExit", "Änderungen beim Beenden automatisch speichern");
			chkAutoSave.Text = Lng.Str("Settings.chkAutoSave", "Änderungen automatisch speichern alle:");
			lblMin1.Text = Lng.Str("Settings.lblMin", "Minuten");
			chkAutoSaveUseSavFile.Text = Lng.Str("Settings.chkAutoSaveUseSavFile", "Änderungen in eine eigene Datei schreiben (.sav)");
			chkCloseWithEsc.Text = Lng.Str("Settings.chkCloseWithEsc", "Programm mit der ESC-Taste schließen");
			chkCloseWithEscConfirm.Text = Lng.Str("Settings.chkCloseWithEscConfirm", "Vor dem Schließen nachfragen");
			chkStartWithWindows.Text = Lng.Str("Settings.chkStartWithWindows", "Programm beim Systemstart ausführen");
			chkStartWithWindowsMinimized.Text = Lng.Str("Settings.chkStartWithWindowsMinimized", "Programmfenster minimieren");
			chkMinimizeOnClose.Text = Lng.Str("Settings.chkMinimizeOnClose", "Programmfenster beim Schließen nur minimieren");
			chkShowInNotifyOnClose.Text = Lng.Str("Settings.chkShowNotifyOnClose", "Programmicon im Infobereich anzeigen");
			chkShowInNotifyOnMinimize.Text = Lng.Str("Settings.chkShowNotifyOnMinimize", "Programmfenster in den Infobereich minimieren");
			tabNotes.Text = Lng.Str("Settings.tabNotes", "Notizen");
			chkAutoWordSelection.Text = Lng.Str("Settings.chkAutoWordSelection", "Wörter automatisch markieren");
			chkAutoIndent.Text = Lng.Str("Settings.chkAutoIndent", "Zeilen automatisch einrücken");
			chkShowSelectionMargin.Text = Lng.Str("Settings.chkShowSelectionMargin", "Markierungsrand anzeigen");
			chkDetectUrls.Text = Lng.Str("Settings.chkDetectUrls", "URLs erkennen und verlinken");
			chkUseTabSpace.Text = Lng.Str("Settings.chkUseTabSpace", "Tabulator gegen Leerzeichen ersetzen");
			lblTabSpaceWidth.Text = Lng.Str("Settings.lblTabSpaceWidth", "Tabulatorweite:");
			lblSpaces.Text = Lng.Str("Settings.lblSpaces", "Leerzeichen");
			lblRestoreCursorPosMode.Text = Lng.Str("Settings.lblRestoreCursorPosMode", "Cursor-Position beim Anzeigen:");
			// The designer's three items are cleared so they are not doubled. The items are added
			// in the order Top, Last, Bottom, and that order defines the index 0, 1 or 2 stored in
			// RestoreCursorPosMode.
			cmbRestoreCursorPosMode.Items.Clear();
			cmbRestoreCursorPosMode.Items.Add(Lng.Str("Settings.cmbRestoreCursorPosMode.Top", "Anfang der Notiz"));
			cmbRestoreCursorPosMode.Items.Add(Lng.Str("Settings.cmbRestoreCursorPosMode.Last", "Letzte Cursorposition"));
			cmbRestoreCursorPosMode.Items.Add(Lng.Str("Settings.cmbRestoreCursorPosMode.Bottom", "Ende der Notiz"));
			grpDefaultFontColor.Text = Lng.Str("Settings.grpDefaultFontColor", "Standard für Schrift und Farben");
			btnDefaultFont.Text = Lng.Str("Settings.btnDefaultFont", "Schrift...");
			btnDefaultForeColor.Text = Lng.Str("Settings.btnDefaultForeColor", "Textfarbe...");
			btnDefaultBackColor.Text = Lng.Str("Settings.btnDefaultBackColor", "Hintergrundfarbe...");
			btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
			btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
		}
		
		public formSettings()
		{
			//
			// Das ist für die Windows Form-Designerunterstützung erforderlich.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Loads Settings into the controls and then brings the enabled states of dependent
		/// controls into line with them.
		/// </summary>
		private void formSettings_Load(object sender, EventArgs e)
		{
			UpdateLanguage();
			
			chkAutoSaveOnExit.Checked = Settings.General.AutoSaveOnExit;
			chkAutoSave.Checked = Settings.General.AutoSaveEnabled;
			// NumericUpDown throws when Value lies outside its Minimum..Maximum of 1..99, so a
			// stored AutoSaveTime must stay in that range.
			nudAutoSave.Value = Settings.General.AutoSaveTime;
			chkAutoSaveUseSavFile.Checked = Settings.General.AutoSaveUseSavFile;
			// Called directly so the auto-save dependents match the loaded value, even if Checked
			// did not change.
			chkAutoSave_CheckedChanged(sender, e);
			
			chkCloseWithEsc.Checked = Settings.General.CloseWithEsc;
			chkCloseWithEscConfirm.Checked = Settings.General.CloseWithEscConfirm;

			try
			{
				// Registry.GetValue returns the "" default when the value is missing and null when
				// the key is missing; null makes ToString throw, which the catch turns into
				// unchecked.
				string path = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Run", "Cyreria NoteItDown", "").ToString();
				// Only an entry that exactly matches the quoted exe path followed by "
				// /WindowsStart" counts as enabled, ignoring case; the same string is what
				// btnOk_Click writes.
				chkStartWithWindows.Checked = path.Equals(@"""" + Settings.Config.AppExeFile + @""" /WindowsStart", StringComparison.OrdinalIgnoreCase);
			}
			catch
			{
				chkStartWithWindows.Checked = false;
			}
			
			chkStartWithWindowsMinimized.Checked = Settings.General.StartWithWindowsMinimized;
			chkMinimizeOnClose.Checked = Settings.General.MinimizeOnClose;
			chkShowInNotifyOnClose.Checked = Settings.General.ShowInNotifyOnClose;
			chkShowInNotifyOnMinimize.Checked = Settings.General.ShowInNotifyOnMinimize;

			chkAutoWordSelection.Checked = Settings.Editor.AutoWordSelection;
			chkUseTabSpace.Checked = Settings.Editor.UseTabSpace;
			nudTabSpaceWidth.Value = Settings.Editor.TabSpaceWidth;
			chkAutoIndent.Checked = Settings.Editor.AutoIndent;
			chkDetectUrls.Checked = Settings.Editor.DetectUrls;
			chkShowSelectionMargin.Checked = Settings.Editor.ShowSelectionMargin;
			// The index must be 0..2 and relies on UpdateLanguage having refilled the list; any
			// other value throws.
			cmbRestoreCursorPosMode.SelectedIndex = Settings.Editor.RestoreCursorPosMode;
			
			// Runs the dependency handlers once, because the loaded values may equal the defaults
			// and then raise no CheckedChanged.
			chkMinimizeOnClose_CheckedChanged(sender, e);
			chkCloseWithEsc_CheckedChanged(sender, e);
			chkStartWithWindows_CheckedChanged(sender, e);
			
			chkUseTabSpace_CheckedChanged(sender, e);
			
			txtPreview.Font = Settings.Editor.DefaultFont;
			txtPreview.ForeColor = Settings.Editor.DefaultForeColor;
			txtPreview.BackColor = Settings.Editor.DefaultBackColor;
			
			// Restores the user's custom swatches; FormClosing stores them back.
			dlgColor.CustomColors = Settings.General.CustomColors;
			
			// Makes the bottom margin equal the left margin: with the designer values 105 - 18 - 9
			// = 78, the preview's designed height.
			txtPreview.Height = grpDefaultFontColor.ClientSize.Height - txtPreview.Top - txtPreview.Left;
		}
		
		/// <summary>
		/// Runs on every close, whether by OK, Cancel or Escape, so custom colors are kept even
		/// when the other settings are discarded.
		/// </summary>
		private void formSettings_FormClosing(object sender, FormClosingEventArgs e)
		{
			Settings.General.CustomColors = dlgColor.CustomColors;
		}
		
		/// <summary>
		/// Runs before the dialog closes with DialogResult OK; this is the only place the check
		/// boxes, numbers and combo box write back to Settings.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			Settings.General.AutoSaveOnExit = chkAutoSaveOnExit.Checked;
			Settings.General.AutoSaveEnabled = chkAutoSave.Checked;
			Settings.General.AutoSaveTime = Convert.ToInt32(nudAutoSave.Value);
			Settings.General.AutoSaveUseSavFile = chkAutoSaveUseSavFile.Checked;
			
			Settings.General.CloseWithEsc = chkCloseWithEsc.Checked;
			Settings.General.CloseWithEscConfirm = chkCloseWithEscConfirm.Checked;

			try
			{
				if (chkStartWithWindows.Checked)
				{
					// Writes the same quoted path plus /WindowsStart string that Load compares
					// against.
					Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Run", "Cyreria NoteItDown", @"""" + Settings.Config.AppExeFile + @""" /WindowsStart");
				}
				else
				{
					// If the Run key is absent, OpenSubKey returns null and the call below throws
					// into the empty catch. Passing false to DeleteValue means a missing value is
					// not an error.
					RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
					key.DeleteValue("Cyreria NoteItDown", false);
					key.Close();
				}
			}
			catch
			{
				
			}
			
			Settings.General.StartWithWindowsMinimized = chkStartWithWindowsMinimized.Checked;
			Settings.General.MinimizeOnClose = chkMinimizeOnClose.Checked;
			Settings.General.ShowInNotifyOnClose = chkShowInNotifyOnClose.Checked;
			Settings.General.ShowInNotifyOnMinimize = chkShowInNotifyOnMinimize.Checked;
			
			Settings.Editor.AutoWordSelection = chkAutoWordSelection.Checked;
			Settings.Editor.UseTabSpace = chkUseTabSpace.Checked;
			// The control has no decimal places, so the cast keeps the whole number shown.
			Settings.Editor.TabSpaceWidth = (int)nudTabSpaceWidth.Value;
			Settings.Editor.AutoIndent = chkAutoIndent.Checked;
			Settings.Editor.DetectUrls = chkDetectUrls.Checked;
			Settings.Editor.ShowSelectionMargin = chkShowSelectionMargin.Checked;
			Settings.Editor.RestoreCursorPosMode = cmbRestoreCursorPosMode.SelectedIndex;
		}
		
		/// <summary>
		/// KeyPreview is set in InitializeComponent, so the form sees Escape before the focused
		/// control does.
		/// </summary>
		private void formSettings_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				Close();
		}
		
		/// <summary>
		/// InitializeComponent also attaches this handler to other check boxes, but it always reads
		/// chkMinimizeOnClose, whatever the sender.
		/// </summary>
		private void chkMinimizeOnClose_CheckedChanged(object sender, EventArgs e)
		{
			chkShowInNotifyOnClose.Enabled = chkMinimizeOnClose.Checked;
		}
		
		private void chkCloseWithEsc_CheckedChanged(object sender, EventArgs e)
		{
			chkCloseWithEscConfirm.Enabled = chkCloseWithEsc.Checked;
		}
		
		private void chkStartWithWindows_CheckedChanged(object sender, EventArgs e)
		{
			chkStartWithWindowsMinimized.Enabled = chkStartWithWindows.Checked;
		}
		
		private void chkUseTabSpace_CheckedChanged(object sender, EventArgs e)
		{
			lblTabSpaceWidth.Enabled = chkUseTabSpace.Checked;
			nudTabSpaceWidth.Enabled = chkUseTabSpace.Checked;
			lblSpaces.Enabled = chkUseTabSpace.Checked;
		}
		
		/// <summary>
		/// The chosen font goes straight into Settings.Editor, not held until OK, so Cancel does
		/// not undo it.
		/// </summary>
		private void btnDefaultFont_Click(object sender, EventArgs e)
		{
			dlgFont.Font = Settings.Editor.DefaultFont;
			if (dlgFont.ShowDialog() == DialogResult.OK)
			{
				Settings.Editor.DefaultFont = dlgFont.Font;
				txtPreview.Font = Settings.Editor.DefaultFont;
			}
		}
		
		private void btnDefaultForeColor_Click(object sender, EventArgs e)
		{
			// dlgColor is shared with the background button; presetting Color makes the dialog
			// open on the current foreground color. As with the font, the choice is saved at once.
			dlgColor.Color = Settings.Editor.DefaultForeColor;
			if (dlgColor.ShowDialog() == DialogResult.OK)
			{
				Settings.Editor.DefaultForeColor = dlgColor.Color;
				txtPreview.ForeColor = Settings.Editor.DefaultForeColor;
			}
		}
		
		private void btnDefaultBackColor_Click(object sender, EventArgs e)
		{
			// Presets the shared dialog to the current background color; an OK choice is stored
			// immediately and shown in the preview.
			dlgColor.Color = Settings.Editor.DefaultBackColor;
			if (dlgColor.ShowDialog() == DialogResult.OK)
			{
				Settings.Editor.DefaultBackColor = dlgColor.Color;
				txtPreview.BackColor = Settings.Editor.DefaultBackColor;
			}
		}

		/// <summary>
		/// Enables the interval, its label and the .sav option only while auto-save is checked.
		/// </summary>
		void chkAutoSave_CheckedChanged(object sender, EventArgs e)
		{
			nudAutoSave.Enabled = chkAutoSave.Checked;
			lblMin1.Enabled = chkAutoSave.Checked;
			chkAutoSaveUseSavFile.Enabled = chkAutoSave.Checked;
		}
		
		
		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose, when managed components such as the
			// image list may still be released.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSettings));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tcSettings = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.chkAutoSaveUseSavFile = new System.Windows.Forms.CheckBox();
			this.chkAutoSave = new System.Windows.Forms.CheckBox();
			this.nudAutoSave = new System.Windows.Forms.NumericUpDown();
			this.lblMin1 = new System.Windows.Forms.Label();
			this.chkAutoSaveOnExit = new System.Windows.Forms.CheckBox();
			this.chkShowInNotifyOnClose = new System.Windows.Forms.CheckBox();
			this.chkCloseWithEscConfirm = new System.Windows.Forms.CheckBox();
			this.chkCloseWithEsc = new System.Windows.Forms.CheckBox();
			this.chkStartWithWindowsMinimized = new System.Windows.Forms.CheckBox();
			this.chkStartWithWindows = new System.Windows.Forms.CheckBox();
			this.chkShowInNotifyOnMinimize = new System.Windows.Forms.CheckBox();
			this.chkMinimizeOnClose = new System.Windows.Forms.CheckBox();
			this.tabNotes = new System.Windows.Forms.TabPage();
			this.lblRestoreCursorPosMode = new System.Windows.Forms.Label();
			this.grpDefaultFontColor = new System.Windows.Forms.GroupBox();
			this.txtPreview = new System.Windows.Forms.TextBox();
			this.btnDefaultBackColor = new System.Windows.Forms.Button();
			this.btnDefaultForeColor = new System.Windows.Forms.Button();
			this.btnDefaultFont = new System.Windows.Forms.Button();
			this.nudTabSpaceWidth = new System.Windows.Forms.NumericUpDown();
			this.cmbRestoreCursorPosMode = new System.Windows.Forms.ComboBox();
			this.lblSpaces = new System.Windows.Forms.Label();
			this.lblTabSpaceWidth = new System.Windows.Forms.Label();
			this.chkUseTabSpace = new System.Windows.Forms.CheckBox();
			this.chkAutoIndent = new System.Windows.Forms.CheckBox();
			this.chkDetectUrls = new System.Windows.Forms.CheckBox();
			this.chkShowSelectionMargin = new System.Windows.Forms.CheckBox();
			this.chkAutoWordSelection = new System.Windows.Forms.CheckBox();
			this.ilSettings = new System.Windows.Forms.ImageList(this.components);
			this.dlgFont = new System.Windows.Forms.FontDialog();
			this.dlgColor = new System.Windows.Forms.ColorDialog();
			this.tcSettings.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAutoSave)).BeginInit();
			this.tabNotes.SuspendLayout();
			this.grpDefaultFontColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTabSpaceWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(270, 306);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(105, 24);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(378, 306);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 24);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// tcSettings
			// 
			this.tcSettings.Controls.Add(this.tabGeneral);
			this.tcSettings.Controls.Add(this.tabNotes);
			this.tcSettings.ImageList = this.ilSettings;
			this.tcSettings.Location = new System.Drawing.Point(9, 9);
			this.tcSettings.Name = "tcSettings";
			this.tcSettings.SelectedIndex = 0;
			this.tcSettings.Size = new System.Drawing.Size(477, 288);
			this.tcSettings.TabIndex = 1;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.chkAutoSaveUseSavFile);
			this.tabGeneral.Controls.Add(this.chkAutoSave);
			this.tabGeneral.Controls.Add(this.nudAutoSave);
			this.tabGeneral.Controls.Add(this.lblMin1);
			this.tabGeneral.Controls.Add(this.chkAutoSaveOnExit);
			this.tabGeneral.Controls.Add(this.chkShowInNotifyOnClose);
			this.tabGeneral.Controls.Add(this.chkCloseWithEscConfirm);
			this.tabGeneral.Controls.Add(this.chkCloseWithEsc);
			this.tabGeneral.Controls.Add(this.chkStartWithWindowsMinimized);
			this.tabGeneral.Controls.Add(this.chkStartWithWindows);
			this.tabGeneral.Controls.Add(this.chkShowInNotifyOnMinimize);
			this.tabGeneral.Controls.Add(this.chkMinimizeOnClose);
			this.tabGeneral.ImageIndex = 0;
			this.tabGeneral.Location = new System.Drawing.Point(4, 23);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabGeneral.Size = new System.Drawing.Size(469, 261);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Text = "Allgemein";
			this.tabGeneral.UseVisualStyleBackColor = true;
			// 
			// chkAutoSaveUseSavFile
			// 
			this.chkAutoSaveUseSavFile.AutoSize = true;
			this.chkAutoSaveUseSavFile.Location = new System.Drawing.Point(27, 48);
			this.chkAutoSaveUseSavFile.Name = "chkAutoSaveUseSavFile";
			this.chkAutoSaveUseSavFile.Size = new System.Drawing.Size(263, 17);
			this.chkAutoSaveUseSavFile.TabIndex = 8;
			this.chkAutoSaveUseSavFile.Text = "Änderungen in eine eigene Datei schreiben (.sav)";
			this.chkAutoSaveUseSavFile.UseVisualStyleBackColor = true;
			// 
			// chkAutoSave
			// 
			this.chkAutoSave.AutoSize = true;
			this.chkAutoSave.Location = new System.Drawing.Point(9, 30);
			this.chkAutoSave.Name = "chkAutoSave";
			this.chkAutoSave.Size = new System.Drawing.Size(218, 17);
			this.chkAutoSave.TabIndex = 7;
			this.chkAutoSave.Text = "Änderungen automatisch speichern alle:";
			this.chkAutoSave.UseVisualStyleBackColor = true;
			this.chkAutoSave.CheckedChanged += new System.EventHandler(this.chkAutoSave_CheckedChanged);
			// 
			// nudAutoSave
			// 
			this.nudAutoSave.Location = new System.Drawing.Point(333, 27);
			this.nudAutoSave.Maximum = new decimal(new int[] {
									99,
									0,
									0,
									0});
			this.nudAutoSave.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudAutoSave.Name = "nudAutoSave";
			this.nudAutoSave.Size = new System.Drawing.Size(39, 21);
			this.nudAutoSave.TabIndex = 6;
			this.nudAutoSave.Value = new decimal(new int[] {
									5,
									0,
									0,
									0});
			// 
			// lblMin1
			// 
			this.lblMin1.AutoSize = true;
			this.lblMin1.Location = new System.Drawing.Point(375, 30);
			this.lblMin1.Name = "lblMin1";
			this.lblMin1.Size = new System.Drawing.Size(45, 13);
			this.lblMin1.TabIndex = 5;
			this.lblMin1.Text = "Minuten";
			// 
			// chkAutoSaveOnExit
			// 
			this.chkAutoSaveOnExit.AutoSize = true;
			this.chkAutoSaveOnExit.Location = new System.Drawing.Point(9, 9);
			this.chkAutoSaveOnExit.Name = "chkAutoSaveOnExit";
			this.chkAutoSaveOnExit.Size = new System.Drawing.Size(265, 17);
			this.chkAutoSaveOnExit.TabIndex = 0;
			this.chkAutoSaveOnExit.Text = "Änderungen beim Beenden automatisch speichern";
			this.chkAutoSaveOnExit.UseVisualStyleBackColor = true;
			// 
			// chkShowInNotifyOnClose
			// 
			this.chkShowInNotifyOnClose.AutoSize = true;
			this.chkShowInNotifyOnClose.Location = new System.Drawing.Point(27, 126);
			this.chkShowInNotifyOnClose.Name = "chkShowInNotifyOnClose";
			this.chkShowInNotifyOnClose.Size = new System.Drawing.Size(210, 17);
			this.chkShowInNotifyOnClose.TabIndex = 1;
			this.chkShowInNotifyOnClose.Text = "Programmicon im Infobereich anzeigen";
			this.chkShowInNotifyOnClose.UseVisualStyleBackColor = true;
			// 
			// chkCloseWithEscConfirm
			// 
			this.chkCloseWithEscConfirm.AutoSize = true;
			this.chkCloseWithEscConfirm.Location = new System.Drawing.Point(27, 87);
			this.chkCloseWithEscConfirm.Name = "chkCloseWithEscConfirm";
			this.chkCloseWithEscConfirm.Size = new System.Drawing.Size(168, 17);
			this.chkCloseWithEscConfirm.TabIndex = 1;
			this.chkCloseWithEscConfirm.Text = "Vor dem Beenden nachfragen";
			this.chkCloseWithEscConfirm.UseVisualStyleBackColor = true;
			this.chkCloseWithEscConfirm.CheckedChanged += new System.EventHandler(this.chkMinimizeOnClose_CheckedChanged);
			// 
			// chkCloseWithEsc
			// 
			this.chkCloseWithEsc.AutoSize = true;
			this.chkCloseWithEsc.Location = new System.Drawing.Point(9, 69);
			this.chkCloseWithEsc.Name = "chkCloseWithEsc";
			this.chkCloseWithEsc.Size = new System.Drawing.Size(208, 17);
			this.chkCloseWithEsc.TabIndex = 1;
			this.chkCloseWithEsc.Text = "Programm mit der ESC-Taste beenden";
			this.chkCloseWithEsc.UseVisualStyleBackColor = true;
			this.chkCloseWithEsc.CheckedChanged += new System.EventHandler(this.chkCloseWithEsc_CheckedChanged);
			// 
			// chkStartWithWindowsMinimized
			// 
			this.chkStartWithWindowsMinimized.AutoSize = true;
			this.chkStartWithWindowsMinimized.Location = new System.Drawing.Point(27, 165);
			this.chkStartWithWindowsMinimized.Name = "chkStartWithWindowsMinimized";
			this.chkStartWithWindowsMinimized.Size = new System.Drawing.Size(162, 17);
			this.chkStartWithWindowsMinimized.TabIndex = 1;
			this.chkStartWithWindowsMinimized.Text = "Programmfenster minimieren";
			this.chkStartWithWindowsMinimized.UseVisualStyleBackColor = true;
			this.chkStartWithWindowsMinimized.CheckedChanged += new System.EventHandler(this.chkMinimizeOnClose_CheckedChanged);
			// 
			// chkStartWithWindows
			// 
			this.chkStartWithWindows.AutoSize = true;
			this.chkStartWithWindows.Location = new System.Drawing.Point(9, 147);
			this.chkStartWithWindows.Name = "chkStartWithWindows";
			this.chkStartWithWindows.Size = new System.Drawing.Size(212, 17);
			this.chkStartWithWindows.TabIndex = 1;
			this.chkStartWithWindows.Text = "Programm beim Systemstart ausführen";
			this.chkStartWithWindows.UseVisualStyleBackColor = true;
			this.chkStartWithWindows.CheckedChanged += new System.EventHandler(this.chkStartWithWindows_CheckedChanged);
			// 
			// chkShowInNotifyOnMinimize
			// 
			this.chkShowInNotifyOnMinimize.AutoSize = true;
			this.chkShowInNotifyOnMinimize.Location = new System.Drawing.Point(9, 186);
			this.chkShowInNotifyOnMinimize.Name = "chkShowInNotifyOnMinimize";
			this.chkShowInNotifyOnMinimize.Size = new System.Drawing.Size(246, 17);
			this.chkShowInNotifyOnMinimize.TabIndex = 1;
			this.chkShowInNotifyOnMinimize.Text = "Programmfenster in den Infobreich minimieren";
			this.chkShowInNotifyOnMinimize.UseVisualStyleBackColor = true;
			this.chkShowInNotifyOnMinimize.CheckedChanged += new System.EventHandler(this.chkMinimizeOnClose_CheckedChanged);
			// 
			// chkMinimizeOnClose
			// 
			this.chkMinimizeOnClose.AutoSize = true;
			this.chkMinimizeOnClose.Location = new System.Drawing.Point(9, 108);
			this.chkMinimizeOnClose.Name = "chkMinimizeOnClose";
			this.chkMinimizeOnClose.Size = new System.Drawing.Size(254, 17);
			this.chkMinimizeOnClose.TabIndex = 1;
			this.chkMinimizeOnClose.Text = "Programmfenster beim Schließen nur minimieren";
			this.chkMinimizeOnClose.UseVisualStyleBackColor = true;
			this.chkMinimizeOnClose.CheckedChanged += new System.EventHandler(this.chkMinimizeOnClose_CheckedChanged);
			// 
			// tabNotes
			// 
			this.tabNotes.Controls.Add(this.lblRestoreCursorPosMode);
			this.tabNotes.Controls.Add(this.grpDefaultFontColor);
			this.tabNotes.Controls.Add(this.nudTabSpaceWidth);
			this.tabNotes.Controls.Add(this.cmbRestoreCursorPosMode);
			this.tabNotes.Controls.Add(this.lblSpaces);
			this.tabNotes.Controls.Add(this.lblTabSpaceWidth);
			this.tabNotes.Controls.Add(this.chkUseTabSpace);
			this.tabNotes.Controls.Add(this.chkAutoIndent);
			this.tabNotes.Controls.Add(this.chkDetectUrls);
			this.tabNotes.Controls.Add(this.chkShowSelectionMargin);
			this.tabNotes.Controls.Add(this.chkAutoWordSelection);
			this.tabNotes.ImageIndex = 1;
			this.tabNotes.Location = new System.Drawing.Point(4, 23);
			this.tabNotes.Name = "tabNotes";
			this.tabNotes.Padding = new System.Windows.Forms.Padding(3);
			this.tabNotes.Size = new System.Drawing.Size(469, 261);
			this.tabNotes.TabIndex = 1;
			this.tabNotes.Text = "Notizen";
			this.tabNotes.UseVisualStyleBackColor = true;
			// 
			// lblRestoreCursorPosMode
			// 
			this.lblRestoreCursorPosMode.AutoSize = true;
			this.lblRestoreCursorPosMode.Location = new System.Drawing.Point(6, 99);
			this.lblRestoreCursorPosMode.Name = "lblRestoreCursorPosMode";
			this.lblRestoreCursorPosMode.Size = new System.Drawing.Size(156, 13);
			this.lblRestoreCursorPosMode.TabIndex = 8;
			this.lblRestoreCursorPosMode.Text = "Cursor-Position beim Anzeigen:";
			// 
			// grpDefaultFontColor
			// 
			this.grpDefaultFontColor.Controls.Add(this.txtPreview);
			this.grpDefaultFontColor.Controls.Add(this.btnDefaultBackColor);
			this.grpDefaultFontColor.Controls.Add(this.btnDefaultForeColor);
			this.grpDefaultFontColor.Controls.Add(this.btnDefaultFont);
			this.grpDefaultFontColor.Location = new System.Drawing.Point(9, 126);
			this.grpDefaultFontColor.Name = "grpDefaultFontColor";
			this.grpDefaultFontColor.Size = new System.Drawing.Size(450, 105);
			this.grpDefaultFontColor.TabIndex = 6;
			this.grpDefaultFontColor.TabStop = false;
			this.grpDefaultFontColor.Text = "Standard für Schrift und Farben";
			// 
			// txtPreview
			// 
			this.txtPreview.BackColor = System.Drawing.Color.White;
			this.txtPreview.ForeColor = System.Drawing.Color.Black;
			this.txtPreview.Location = new System.Drawing.Point(9, 18);
			this.txtPreview.Multiline = true;
			this.txtPreview.Name = "txtPreview";
			this.txtPreview.ReadOnly = true;
			this.txtPreview.ShortcutsEnabled = false;
			this.txtPreview.Size = new System.Drawing.Size(222, 78);
			this.txtPreview.TabIndex = 6;
			this.txtPreview.Text = "Lorem ipsum dolor sit amet,\r\nconsetetur sadipscing elitr,\r\nsed diam nonumy eirmod " +
	"tempor invidunt ut labore et dolore magna aliquyam erat,\r\nsed diam voluptua.";
			this.txtPreview.WordWrap = false;
			// 
			// btnDefaultBackColor
			// 
			this.btnDefaultBackColor.Image = NoteItDown.Properties.Resources.BackgroundColor;
			this.btnDefaultBackColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDefaultBackColor.Location = new System.Drawing.Point(237, 72);
			this.btnDefaultBackColor.Name = "btnDefaultBackColor";
			this.btnDefaultBackColor.Size = new System.Drawing.Size(204, 24);
			this.btnDefaultBackColor.TabIndex = 5;
			this.btnDefaultBackColor.Text = "Hintergrundfarbe...";
			this.btnDefaultBackColor.UseVisualStyleBackColor = true;
			this.btnDefaultBackColor.Click += new System.EventHandler(this.btnDefaultBackColor_Click);
			// 
			// btnDefaultForeColor
			// 
			this.btnDefaultForeColor.Image = NoteItDown.Properties.Resources.ForeColor;
			this.btnDefaultForeColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDefaultForeColor.Location = new System.Drawing.Point(237, 45);
			this.btnDefaultForeColor.Name = "btnDefaultForeColor";
			this.btnDefaultForeColor.Size = new System.Drawing.Size(204, 24);
			this.btnDefaultForeColor.TabIndex = 5;
			this.btnDefaultForeColor.Text = "Textfarbe...";
			this.btnDefaultForeColor.UseVisualStyleBackColor = true;
			this.btnDefaultForeColor.Click += new System.EventHandler(this.btnDefaultForeColor_Click);
			// 
			// btnDefaultFont
			// 
			this.btnDefaultFont.Image = NoteItDown.Properties.Resources.Font;
			this.btnDefaultFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDefaultFont.Location = new System.Drawing.Point(237, 18);
			this.btnDefaultFont.Name = "btnDefaultFont";
			this.btnDefaultFont.Size = new System.Drawing.Size(204, 24);
			this.btnDefaultFont.TabIndex = 5;
			this.btnDefaultFont.Text = "Schrift...";
			this.btnDefaultFont.UseVisualStyleBackColor = true;
			this.btnDefaultFont.Click += new System.EventHandler(this.btnDefaultFont_Click);
			// 
			// nudTabSpaceWidth
			// 
			this.nudTabSpaceWidth.Location = new System.Drawing.Point(132, 69);
			this.nudTabSpaceWidth.Maximum = new decimal(new int[] {
									99,
									0,
									0,
									0});
			this.nudTabSpaceWidth.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudTabSpaceWidth.Name = "nudTabSpaceWidth";
			this.nudTabSpaceWidth.Size = new System.Drawing.Size(39, 21);
			this.nudTabSpaceWidth.TabIndex = 3;
			this.nudTabSpaceWidth.Value = new decimal(new int[] {
									2,
									0,
									0,
									0});
			// 
			// cmbRestoreCursorPosMode
			// 
			this.cmbRestoreCursorPosMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRestoreCursorPosMode.FormattingEnabled = true;
			this.cmbRestoreCursorPosMode.Items.AddRange(new object[] {
									"Anfang der Notiz",
									"Letzte Cursorposition",
									"Ende der Notiz"});
			this.cmbRestoreCursorPosMode.Location = new System.Drawing.Point(246, 96);
			this.cmbRestoreCursorPosMode.Name = "cmbRestoreCursorPosMode";
			this.cmbRestoreCursorPosMode.Size = new System.Drawing.Size(213, 21);
			this.cmbRestoreCursorPosMode.TabIndex = 7;
			// 
			// lblSpaces
			// 
			this.lblSpaces.AutoSize = true;
			this.lblSpaces.Location = new System.Drawing.Point(174, 72);
			this.lblSpaces.Name = "lblSpaces";
			this.lblSpaces.Size = new System.Drawing.Size(64, 13);
			this.lblSpaces.TabIndex = 2;
			this.lblSpaces.Text = "Leerzeichen";
			// 
			// lblTabSpaceWidth
			// 
			this.lblTabSpaceWidth.AutoSize = true;
			this.lblTabSpaceWidth.Location = new System.Drawing.Point(27, 72);
			this.lblTabSpaceWidth.Name = "lblTabSpaceWidth";
			this.lblTabSpaceWidth.Size = new System.Drawing.Size(83, 13);
			this.lblTabSpaceWidth.TabIndex = 2;
			this.lblTabSpaceWidth.Text = "Tabulatorweite:";
			// 
			// chkUseTabSpace
			// 
			this.chkUseTabSpace.AutoSize = true;
			this.chkUseTabSpace.Location = new System.Drawing.Point(9, 51);
			this.chkUseTabSpace.Name = "chkUseTabSpace";
			this.chkUseTabSpace.Size = new System.Drawing.Size(210, 17);
			this.chkUseTabSpace.TabIndex = 1;
			this.chkUseTabSpace.Text = "Tabulator gegen Leerzeichen ersetzen";
			this.chkUseTabSpace.UseVisualStyleBackColor = true;
			this.chkUseTabSpace.CheckedChanged += new System.EventHandler(this.chkUseTabSpace_CheckedChanged);
			// 
			// chkAutoIndent
			// 
			this.chkAutoIndent.AutoSize = true;
			this.chkAutoIndent.Location = new System.Drawing.Point(9, 30);
			this.chkAutoIndent.Name = "chkAutoIndent";
			this.chkAutoIndent.Size = new System.Drawing.Size(164, 17);
			this.chkAutoIndent.TabIndex = 0;
			this.chkAutoIndent.Text = "Zeilen automatisch einrücken";
			this.chkAutoIndent.UseVisualStyleBackColor = true;
			// 
			// chkDetectUrls
			// 
			this.chkDetectUrls.AutoSize = true;
			this.chkDetectUrls.Location = new System.Drawing.Point(246, 30);
			this.chkDetectUrls.Name = "chkDetectUrls";
			this.chkDetectUrls.Size = new System.Drawing.Size(165, 17);
			this.chkDetectUrls.TabIndex = 0;
			this.chkDetectUrls.Text = "URLs erkennen und verlinken";
			this.chkDetectUrls.UseVisualStyleBackColor = true;
			// 
			// chkShowSelectionMargin
			// 
			this.chkShowSelectionMargin.AutoSize = true;
			this.chkShowSelectionMargin.Location = new System.Drawing.Point(246, 9);
			this.chkShowSelectionMargin.Name = "chkShowSelectionMargin";
			this.chkShowSelectionMargin.Size = new System.Drawing.Size(152, 17);
			this.chkShowSelectionMargin.TabIndex = 0;
			this.chkShowSelectionMargin.Text = "Markierungsrand anzeigen";
			this.chkShowSelectionMargin.UseVisualStyleBackColor = true;
			// 
			// chkAutoWordSelection
			// 
			this.chkAutoWordSelection.AutoSize = true;
			this.chkAutoWordSelection.Location = new System.Drawing.Point(9, 9);
			this.chkAutoWordSelection.Name = "chkAutoWordSelection";
			this.chkAutoWordSelection.Size = new System.Drawing.Size(171, 17);
			this.chkAutoWordSelection.TabIndex = 0;
			this.chkAutoWordSelection.Text = "Wörter automatisch markieren";
			this.chkAutoWordSelection.UseVisualStyleBackColor = true;
			// 
			// ilSettings
			// 
			this.ilSettings.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSettings.ImageStream")));
			this.ilSettings.TransparentColor = System.Drawing.Color.Transparent;
			this.ilSettings.Images.SetKeyName(0, "Settings_General.png");
			this.ilSettings.Images.SetKeyName(1, "Settings_Note.png");
			// 
			// dlgFont
			// 
			this.dlgFont.AllowScriptChange = false;
			// 
			// dlgColor
			// 
			this.dlgColor.AnyColor = true;
			this.dlgColor.FullOpen = true;
			// 
			// formSettings
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(493, 340);
			this.Controls.Add(this.tcSettings);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Einstellungen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formSettings_FormClosing);
			this.Load += new System.EventHandler(this.formSettings_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formSettings_KeyDown);
			this.tcSettings.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAutoSave)).EndInit();
			this.tabNotes.ResumeLayout(false);
			this.tabNotes.PerformLayout();
			this.grpDefaultFontColor.ResumeLayout(false);
			this.grpDefaultFontColor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTabSpaceWidth)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
