/*
 * Shows a fixed-size dialog with a picture, the program name and its version. On Load, the font,
 * title, version text and button caption are replaced with Lng lookups. Escape or the Ok button
 * closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NoteItDown
{
	public class formAbout : Form
	{
		private System.ComponentModel.IContainer components = null;
		
		private PictureBox picAbout;
		private Label lblName;
		private Label lblVersion;
		private Button btnOk;
		
		/// <summary>
		/// Called on Load, after InitializeComponent, so these lookups overwrite the designer's
		/// German defaults.
		/// </summary>
		private void UpdateLanguage()
		{
			int fontSize;
			try
			{
				// The size text must be a whole number. A value such as "8.5" makes
				// Convert.ToInt32 throw, and the size falls back to 8.
				fontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
			} catch
			{
				fontSize = 8;
			}
			this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), fontSize);
			this.Text = Lng.Str("About.Form.Title", "Info über {0}", "NoteItDown");
			lblVersion.Text = Lng.Str("About.lblVersion", "Version {0}", Settings.Config.AppVersion);
			btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
		}
		
		public formAbout()
		{
			InitializeComponent();
		}
		
		private void formAbout_Load(object sender, EventArgs e)
		{
			UpdateLanguage();
		}
		
		private void formAbout_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set, so the form sees Escape before the focused button does.
			if (e.KeyCode == Keys.Escape)
				Close();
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
			this.picAbout = new System.Windows.Forms.PictureBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picAbout)).BeginInit();
			this.SuspendLayout();
			// 
			// picAbout
			// 
			this.picAbout.Image = global::NoteItDown.Properties.Resources.About;
			this.picAbout.Location = new System.Drawing.Point(9, 9);
			this.picAbout.Name = "picAbout";
			this.picAbout.Size = new System.Drawing.Size(96, 96);
			this.picAbout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picAbout.TabIndex = 0;
			this.picAbout.TabStop = false;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblName.Location = new System.Drawing.Point(117, 18);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(98, 19);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "NoteItDown";
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Location = new System.Drawing.Point(118, 45);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(45, 13);
			this.lblVersion.TabIndex = 2;
			this.lblVersion.Text = "Version";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(213, 114);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(108, 24);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// formAbout
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(330, 147);
			this.Controls.Add(this.picAbout);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.btnOk);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Info über NoteItDown";
			this.Load += new System.EventHandler(this.formAbout_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formAbout_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.picAbout)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
