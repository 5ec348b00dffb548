/*
 * Dialog for choosing where user data is stored and which UI language to use. On load it switches
 * to English, fills the language list, applies the texts and checks the radio button that matches
 * the current data path. Picking a language reloads the texts at once. Ok stores the chosen path
 * and language, saves the configuration and reinitializes Settings, while Cancel and Escape close
 * the dialog without writing the path.
 */
namespace NoteItDown {
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Drawing;
	using System.Web;

	using NoteItDown.Properties;
	using System.Resources;

	public class formConfig : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.GroupBox grpUserData;
		private System.Windows.Forms.Button btnUserDataUserDef;
		private System.Windows.Forms.TextBox txtUserDataUserDef;
		private System.Windows.Forms.RadioButton rbUserDataUserDef;
		private System.Windows.Forms.RadioButton rbUserDataAppData;
		private System.Windows.Forms.RadioButton rbUserDataProgram;
		private System.Windows.Forms.Label lblUserDataDesc;
		private System.Windows.Forms.FolderBrowserDialog dlgFolder;
		private System.Windows.Forms.ComboBox cmbLanguage;
		private System.Windows.Forms.Label lblLanguage;

		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstuetzung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formConfig));
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.grpUserData = new System.Windows.Forms.GroupBox();
			this.lblUserDataDesc = new System.Windows.Forms.Label();
			this.btnUserDataUserDef = new System.Windows.Forms.Button();
			this.txtUserDataUserDef = new System.Windows.Forms.TextBox();
			this.rbUserDataUserDef = new System.Windows.Forms.RadioButton();
			this.rbUserDataAppData = new System.Windows.Forms.RadioButton();
			this.rbUserDataProgram = new System.Windows.Forms.RadioButton();
			this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.cmbLanguage = new System.Windows.Forms.ComboBox();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.grpUserData.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(9, 204);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(108, 24);
			this.btnHelp.TabIndex = 7;
			this.btnHelp.Text = "Hilfe";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(432, 204);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(108, 24);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(321, 204);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(108, 24);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// grpUserData
			// 
			this.grpUserData.Controls.Add(this.lblUserDataDesc);
			this.grpUserData.Controls.Add(this.btnUserDataUserDef);
			this.grpUserData.Controls.Add(this.txtUserDataUserDef);
			this.grpUserData.Controls.Add(this.rbUserDataUserDef);
			this.grpUserData.Controls.Add(this.rbUserDataAppData);
			this.grpUserData.Controls.Add(this.rbUserDataProgram);
			this.grpUserData.Location = new System.Drawing.Point(9, 39);
			this.grpUserData.Name = "grpUserData";
			this.grpUserData.Size = new System.Drawing.Size(531, 150);
			this.grpUserData.TabIndex = 24;
			this.grpUserData.TabStop = false;
			this.grpUserData.Text = "Benutzerdaten";
			// 
			// lblUserDataDesc
			// 
			this.lblUserDataDesc.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblUserDataDesc.Location = new System.Drawing.Point(9, 18);
			this.lblUserDataDesc.Name = "lblUserDataDesc";
			this.lblUserDataDesc.Size = new System.Drawing.Size(510, 30);
			this.lblUserDataDesc.TabIndex = 33;
			this.lblUserDataDesc.Text = "Die Benutzerdaten umfassen die Programmeinstellungen und die Einstellungen für di" +
				"e Syntaxhervorhebungen.";
			// 
			// btnUserDataUserDef
			// 
			this.btnUserDataUserDef.Image = global::NoteItDown.Properties.Resources.FolderSel;
			this.btnUserDataUserDef.Location = new System.Drawing.Point(495, 116);
			this.btnUserDataUserDef.Name = "btnUserDataUserDef";
			this.btnUserDataUserDef.Size = new System.Drawing.Size(27, 23);
			this.btnUserDataUserDef.TabIndex = 4;
			this.btnUserDataUserDef.UseVisualStyleBackColor = true;
			this.btnUserDataUserDef.Click += new System.EventHandler(this.btnUserDataUserDef_Click);
			// 
			// txtUserDataUserDef
			// 
			this.txtUserDataUserDef.Location = new System.Drawing.Point(27, 117);
			this.txtUserDataUserDef.Name = "txtUserDataUserDef";
			this.txtUserDataUserDef.Size = new System.Drawing.Size(468, 21);
			this.txtUserDataUserDef.TabIndex = 3;
			// 
			// rbUserDataUserDef
			// 
			this.rbUserDataUserDef.AutoSize = true;
			this.rbUserDataUserDef.Location = new System.Drawing.Point(9, 99);
			this.rbUserDataUserDef.Name = "rbUserDataUserDef";
			this.rbUserDataUserDef.Size = new System.Drawing.Size(179, 17);
			this.rbUserDataUserDef.TabIndex = 2;
			this.rbUserDataUserDef.Text = "Benutzerdefiniertes Verzeichnis:";
			this.rbUserDataUserDef.UseVisualStyleBackColor = true;
			this.rbUserDataUserDef.CheckedChanged += new System.EventHandler(this.rbUserDataUserDef_CheckedChanged);
			// 
			// rbUserDataAppData
			// 
			this.rbUserDataAppData.AutoSize = true;
			this.rbUserDataAppData.Checked = true;
			this.rbUserDataAppData.Location = new System.Drawing.Point(9, 57);
			this.rbUserDataAppData.Name = "rbUserDataAppData";
			this.rbUserDataAppData.Size = new System.Drawing.Size(347, 17);
			this.rbUserDataAppData.TabIndex = 0;
			this.rbUserDataAppData.TabStop = true;
			this.rbUserDataAppData.Text = "Ordner für Anwendungsdaten des aktuellen Benutzers (empfohlen)";
			this.rbUserDataAppData.UseVisualStyleBackColor = true;
			// 
			// rbUserDataProgram
			// 
			this.rbUserDataProgram.AutoSize = true;
			this.rbUserDataProgram.Location = new System.Drawing.Point(9, 78);
			this.rbUserDataProgram.Name = "rbUserDataProgram";
			this.rbUserDataProgram.Size = new System.Drawing.Size(409, 17);
			this.rbUserDataProgram.TabIndex = 1;
			this.rbUserDataProgram.Text = "Programmordner von NoteItDown (für externe Datenträger wie z.B. USB-Sticks)";
			this.rbUserDataProgram.UseVisualStyleBackColor = true;
			//
			// cmbLanguage
			//
			this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLanguage.FormattingEnabled = true;
			this.cmbLanguage.Location = new System.Drawing.Point(168, 9);
			this.cmbLanguage.Name = "cmbLanguage";
			this.cmbLanguage.Size = new System.Drawing.Size(234, 21);
			this.cmbLanguage.TabIndex = 25;
			this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
			// 
			// lblLanguage
			// 
			this.lblLanguage.AutoSize = true;
			this.lblLanguage.Location = new System.Drawing.Point(9, 12);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Size = new System.Drawing.Size(107, 13);
			this.lblLanguage.TabIndex = 26;
			this.lblLanguage.Text = "Sprache / Language:";
			// 
			// formConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(550, 238);
			this.Controls.Add(this.lblLanguage);
			this.Controls.Add(this.cmbLanguage);
			this.Controls.Add(this.grpUserData);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "NoteItDown einrichten";
			this.Load += new System.EventHandler(this.formConfig_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formConfig_KeyDown);
			this.grpUserData.ResumeLayout(false);
			this.grpUserData.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void UpdateLanguage() {
			int iFontSize;
			// A missing or non-numeric size string falls back to 8. For example, "abc" makes
			// Convert.ToInt32 throw, which yields 8.
			try { iFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8")); } catch { iFontSize = 8; }
			this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), iFontSize);
			this.Text = Lng.Str("Config.Form.Title", "{0} einrichten", "NoteItDown");

			string sLang = Lng.Str("Main.mnuLanguage", "Sprache");
			// Keeps the English word visible in every other language: "Sprache" becomes "Sprache /
			// Language:", while an English text stays "Language:".
			if (sLang != "Language") sLang += " / Language";
			lblLanguage.Text = sLang + ":";

			grpUserData.Text = Lng.Str("Config.grpUserData", "Benutzerdaten");
			lblUserDataDesc.Text = Lng.Str("Config.lblUserDataDesc", "Die Benutzerdaten umfassen die Programmeinstellungen und die Datenbank mit den Notizen.");
			rbUserDataAppData.Text = Lng.Str("Config.rbUserDataAppData", "Ordner für Anwendungsdaten des aktuellen Benutzers (empfohlen)");
			rbUserDataProgram.Text = Lng.Str("Config.rbUserDataProgram", "Programmordner von {0} (für externe Datenträger wie z.B. USB-Sticks)", "NoteItDown");
			rbUserDataUserDef.Text = Lng.Str("Config.rbUserDataUserDef", "Benutzerdefiniertes Verzeichnis:");
			btnHelp.Text = Lng.Str("General.Button.Help", "Hilfe");
			btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
			btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
		}

		public formConfig() {
			InitializeComponent();
		}

		private void formConfig_Load(object sender, EventArgs e) {
			Lng.LoadLanguage("English");
			Lng.UpdateLanguageListComboBox(cmbLanguage);
			UpdateLanguage();

			// The comparisons are exact string matches, trying the program folder first and then
			// the expanded %APPDATA% folder with its trailing backslash. Any other path, including
			// one that differs only by case or slash, counts as a custom folder and is shown in
			// the text box.
			if (Settings.Config.UserDataPath == Settings.Config.AppPath)
				rbUserDataProgram.Checked = true;
			else if (Settings.Config.UserDataPath == Environment.ExpandEnvironmentVariables("%APPDATA%\\NoteItDown\\"))
				rbUserDataAppData.Checked = true;
			else {
				rbUserDataUserDef.Checked = true;
				txtUserDataUserDef.Text = Settings.Config.UserDataPath;
			}

			// In the program and AppData branches, rbUserDataUserDef never changes, so its
			// CheckedChanged does not fire. Calling the handler here syncs the enabled state in
			// every case.
			rbUserDataUserDef_CheckedChanged(sender, e);
		}

		private void formConfig_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape)
				Close();
		}

		private void rbUserDataUserDef_CheckedChanged(object sender, EventArgs e) {
			txtUserDataUserDef.Enabled = rbUserDataUserDef.Checked;
			btnUserDataUserDef.Enabled = rbUserDataUserDef.Checked;
		}

		private void btnOk_Click(object sender, EventArgs e) {
			// A custom path that is blank after trimming falls back to the AppData default, so
			// UserDataPath is never left empty.
			if (rbUserDataUserDef.Checked) {
				Settings.Config.UserDataPath = txtUserDataUserDef.Text.Trim();
				if (Settings.Config.UserDataPath == "") Settings.Config.UserDataPath = "%APPDATA%\\NoteItDown\\";
			} else if (rbUserDataProgram.Checked)
				Settings.Config.UserDataPath = Settings.Config.AppPath;
			else
				Settings.Config.UserDataPath = "%APPDATA%\\NoteItDown\\";

			// The stored path goes through Fnc.UseAppEnvVars, while the directory is created from
			// the expanded form. Creation errors are swallowed, and saving still goes ahead.
			Settings.Config.UserDataPath = Fnc.UseAppEnvVars(Settings.Config.UserDataPath, false);
			try { Directory.CreateDirectory(Fnc.ExpandEnvVars(Settings.Config.UserDataPath)); } catch { }

			Settings.Config.Language = Lng.CurrentLanguage;
			Settings.SaveConfig();
			Settings.Initialize();
		}

		private void btnUserDataUserDef_Click( object sender, EventArgs e ) {
			dlgFolder.Description = Lng.Str( "Config.DlgFolderUserDefText", "Bitte wählen Sie den Ordner aus, in dem die Benutzerdaten gespeichert werden sollen." );
			if (dlgFolder.ShowDialog( this ) == DialogResult.Cancel) return;
			txtUserDataUserDef.Text = Fnc.AddPathSlash( dlgFolder.SelectedPath );
		}

		private void btnHelp_Click(object sender, EventArgs e) {
			try {
				Process p = new Process();
				p.StartInfo.FileName = "hh.exe";
				// The whole argument is quoted so a folder with spaces stays one argument. AppPath
				// is concatenated directly and must end with a separator, e.g. C:\Tools\ gives
				// C:\Tools\NoteItDown.chm::/install.html#config.
				p.StartInfo.Arguments = "\"" + Settings.Config.AppPath + "NoteItDown.chm::/install.html#config\"";
				p.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
				p.StartInfo.UseShellExecute = true;
				p.Start();
			} catch {
				MessageBox.Show( Lng.Str( "General.MsgNoHelpText", "Die Hilfedatei \"{0}\" konnte nicht geöffnet werden.", "NoteItDown.chm" ),
								 Lng.Str( "General.MsgNoHelpTitle", "Hilfe" ),
								 MessageBoxButtons.OK,
								 MessageBoxIcon.Error );
			}
		}

		private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e) {
			Lng.LoadLanguage(cmbLanguage.Text);
			// This is written to Settings.General at once, even if the dialog is later cancelled.
			// Ok copies Lng.CurrentLanguage into Settings.Config.
			Settings.General.Language = Lng.CurrentLanguage;
			UpdateLanguage();
		}
	}
}
