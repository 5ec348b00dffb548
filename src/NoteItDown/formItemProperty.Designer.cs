namespace NoteItDown
{
    partial class formItemProperty
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpColor = new System.Windows.Forms.GroupBox();
            this.btnDefaultColors = new System.Windows.Forms.Button();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.btnForeColor = new System.Windows.Forms.Button();
            this.tvPreview = new System.Windows.Forms.TreeView();
            this.dlgFont = new System.Windows.Forms.FontDialog();
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.grpIcon = new System.Windows.Forms.GroupBox();
            this.cmbIcon = new ImageComboBox();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.grpAssign = new System.Windows.Forms.GroupBox();
            this.lblAssignTo = new System.Windows.Forms.Label();
            this.cmbAssignTo = new System.Windows.Forms.ComboBox();
            this.chkAssignIcon = new System.Windows.Forms.CheckBox();
            this.chkAssignBackColor = new System.Windows.Forms.CheckBox();
            this.chkAssignForeColor = new System.Windows.Forms.CheckBox();
            this.grpColor.SuspendLayout();
            this.grpIcon.SuspendLayout();
            this.grpPreview.SuspendLayout();
            this.grpAssign.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(339, 321);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(108, 24);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(450, 321);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpColor
            // 
            this.grpColor.Controls.Add(this.btnDefaultColors);
            this.grpColor.Controls.Add(this.btnBackColor);
            this.grpColor.Controls.Add(this.btnForeColor);
            this.grpColor.Location = new System.Drawing.Point(9, 9);
            this.grpColor.Name = "grpColor";
            this.grpColor.Size = new System.Drawing.Size(255, 105);
            this.grpColor.TabIndex = 7;
            this.grpColor.TabStop = false;
            this.grpColor.Text = "Farben";
            // 
            // btnDefaultColors
            // 
            this.btnDefaultColors.Image = NoteItDown.Properties.Resources.Undo;
            this.btnDefaultColors.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDefaultColors.Location = new System.Drawing.Point(9, 72);
            this.btnDefaultColors.Name = "btnDefaultColors";
            this.btnDefaultColors.Size = new System.Drawing.Size(237, 24);
            this.btnDefaultColors.TabIndex = 5;
            this.btnDefaultColors.Text = "Standardfarben";
            this.btnDefaultColors.UseVisualStyleBackColor = true;
            this.btnDefaultColors.Click += new System.EventHandler(this.btnDefaultColors_Click);
            // 
            // btnBackColor
            // 
            this.btnBackColor.Image = NoteItDown.Properties.Resources.BackColor;
            this.btnBackColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBackColor.Location = new System.Drawing.Point(9, 45);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(237, 24);
            this.btnBackColor.TabIndex = 5;
            this.btnBackColor.Text = "Hintergrundfarbe...";
            this.btnBackColor.UseVisualStyleBackColor = true;
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // btnForeColor
            // 
            this.btnForeColor.Image = NoteItDown.Properties.Resources.ForeColor;
            this.btnForeColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnForeColor.Location = new System.Drawing.Point(9, 18);
            this.btnForeColor.Name = "btnForeColor";
            this.btnForeColor.Size = new System.Drawing.Size(237, 24);
            this.btnForeColor.TabIndex = 5;
            this.btnForeColor.Text = "Textfarbe...";
            this.btnForeColor.UseVisualStyleBackColor = true;
            this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
            // 
            // tvPreview
            // 
            this.tvPreview.Location = new System.Drawing.Point(9, 18);
            this.tvPreview.Name = "tvPreview";
            this.tvPreview.ShowRootLines = false;
            this.tvPreview.Size = new System.Drawing.Size(267, 75);
            this.tvPreview.TabIndex = 7;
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
            // grpIcon
            // 
            this.grpIcon.Controls.Add(this.cmbIcon);
            this.grpIcon.Location = new System.Drawing.Point(9, 120);
            this.grpIcon.Name = "grpIcon";
            this.grpIcon.Size = new System.Drawing.Size(255, 51);
            this.grpIcon.TabIndex = 10;
            this.grpIcon.TabStop = false;
            this.grpIcon.Text = "Symbol";
            // 
            // cmbIcon
            // 
            this.cmbIcon.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIcon.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbIcon.FormattingEnabled = true;
            this.cmbIcon.ImageList = null;
            this.cmbIcon.Location = new System.Drawing.Point(9, 18);
            this.cmbIcon.Name = "cmbIcon";
            this.cmbIcon.Size = new System.Drawing.Size(237, 22);
            this.cmbIcon.TabIndex = 8;
            this.cmbIcon.SelectedIndexChanged += new System.EventHandler(this.cmbIcon_SelectedIndexChanged);
            // 
            // grpPreview
            // 
            this.grpPreview.Controls.Add(this.tvPreview);
            this.grpPreview.Location = new System.Drawing.Point(273, 9);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(285, 102);
            this.grpPreview.TabIndex = 11;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "Vorschau";
            // 
            // grpAssign
            // 
            this.grpAssign.Controls.Add(this.lblAssignTo);
            this.grpAssign.Controls.Add(this.cmbAssignTo);
            this.grpAssign.Controls.Add(this.chkAssignIcon);
            this.grpAssign.Controls.Add(this.chkAssignBackColor);
            this.grpAssign.Controls.Add(this.chkAssignForeColor);
            this.grpAssign.Location = new System.Drawing.Point(9, 180);
            this.grpAssign.Name = "grpAssign";
            this.grpAssign.Size = new System.Drawing.Size(549, 126);
            this.grpAssign.TabIndex = 12;
            this.grpAssign.TabStop = false;
            this.grpAssign.Text = "Eigenschaften übernehmen";
            // 
            // lblAssignTo
            // 
            this.lblAssignTo.AutoSize = true;
            this.lblAssignTo.Location = new System.Drawing.Point(9, 78);
            this.lblAssignTo.Name = "lblAssignTo";
            this.lblAssignTo.Size = new System.Drawing.Size(159, 13);
            this.lblAssignTo.TabIndex = 11;
            this.lblAssignTo.Text = "Eigenschaften übernehmen für:";
            // 
            // cmbAssignTo
            // 
            this.cmbAssignTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssignTo.FormattingEnabled = true;
            this.cmbAssignTo.Items.AddRange(new object[] {
            "Aktuelle Notiz",
            "Alle Notizen im selben Ordner",
            "Alle Notizen im selben Ordner inkl. Unterordner",
            "Alle Notizen"});
            this.cmbAssignTo.Location = new System.Drawing.Point(9, 93);
            this.cmbAssignTo.Name = "cmbAssignTo";
            this.cmbAssignTo.Size = new System.Drawing.Size(531, 21);
            this.cmbAssignTo.TabIndex = 10;
            // 
            // chkAssignIcon
            // 
            this.chkAssignIcon.AutoSize = true;
            this.chkAssignIcon.Checked = true;
            this.chkAssignIcon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAssignIcon.Location = new System.Drawing.Point(9, 54);
            this.chkAssignIcon.Name = "chkAssignIcon";
            this.chkAssignIcon.Size = new System.Drawing.Size(60, 17);
            this.chkAssignIcon.TabIndex = 9;
            this.chkAssignIcon.Text = "Symbol";
            this.chkAssignIcon.UseVisualStyleBackColor = true;
            // 
            // chkAssignBackColor
            // 
            this.chkAssignBackColor.AutoSize = true;
            this.chkAssignBackColor.Checked = true;
            this.chkAssignBackColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAssignBackColor.Location = new System.Drawing.Point(9, 36);
            this.chkAssignBackColor.Name = "chkAssignBackColor";
            this.chkAssignBackColor.Size = new System.Drawing.Size(109, 17);
            this.chkAssignBackColor.TabIndex = 9;
            this.chkAssignBackColor.Text = "Hintergrundfarbe";
            this.chkAssignBackColor.UseVisualStyleBackColor = true;
            // 
            // chkAssignForeColor
            // 
            this.chkAssignForeColor.AutoSize = true;
            this.chkAssignForeColor.Checked = true;
            this.chkAssignForeColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAssignForeColor.Location = new System.Drawing.Point(9, 18);
            this.chkAssignForeColor.Name = "chkAssignForeColor";
            this.chkAssignForeColor.Size = new System.Drawing.Size(74, 17);
            this.chkAssignForeColor.TabIndex = 9;
            this.chkAssignForeColor.Text = "Textfarbe";
            this.chkAssignForeColor.UseVisualStyleBackColor = true;
            // 
            // formItemProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(569, 355);
            this.Controls.Add(this.grpAssign);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpIcon);
            this.Controls.Add(this.grpColor);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formItemProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Eigenschaften";
            this.Load += new System.EventHandler(this.formItemProperty_Load);
            this.grpColor.ResumeLayout(false);
            this.grpIcon.ResumeLayout(false);
            this.grpPreview.ResumeLayout(false);
            this.grpAssign.ResumeLayout(false);
            this.grpAssign.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpColor;
        private System.Windows.Forms.TreeView tvPreview;
        private System.Windows.Forms.Button btnBackColor;
        private System.Windows.Forms.Button btnForeColor;
        private System.Windows.Forms.FontDialog dlgFont;
        private System.Windows.Forms.ColorDialog dlgColor;
        private System.Windows.Forms.Button btnDefaultColors;
        private ImageComboBox cmbIcon;
        private System.Windows.Forms.GroupBox grpIcon;
        private System.Windows.Forms.GroupBox grpPreview;
        private System.Windows.Forms.GroupBox grpAssign;
        private System.Windows.Forms.Label lblAssignTo;
        private System.Windows.Forms.ComboBox cmbAssignTo;
        private System.Windows.Forms.CheckBox chkAssignIcon;
        private System.Windows.Forms.CheckBox chkAssignBackColor;
        private System.Windows.Forms.CheckBox chkAssignForeColor;
    }
}
