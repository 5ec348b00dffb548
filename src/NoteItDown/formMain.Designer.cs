namespace NoteItDown
{
	partial class formMain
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMain));
			this.mnuMain = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileFind = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFilePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewWordWrap = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuViewSearchReplace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuViewTopMost = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInsertDateTime = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInsertDate = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInsertTime = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExtras = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExtrasExecuteSel = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExtrasSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuHelpWebsite = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpEMail = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpSupport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.tbMain = new System.Windows.Forms.ToolStrip();
			this.tbMainSave = new System.Windows.Forms.ToolStripButton();
			this.tbMainFind = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tbMainAddNote = new System.Windows.Forms.ToolStripButton();
			this.tbMainAddFolder = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.tbMainMoveUp = new System.Windows.Forms.ToolStripButton();
			this.tbMainMoveDown = new System.Windows.Forms.ToolStripButton();
			this.tbMainMoveLeft = new System.Windows.Forms.ToolStripButton();
			this.tbMainMoveRight = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.ssMain = new System.Windows.Forms.StatusStrip();
			this.tsslLeft = new System.Windows.Forms.ToolStripStatusLabel();
			this.scMain = new System.Windows.Forms.SplitContainer();
			this.pnlSearchReplace = new System.Windows.Forms.Panel();
			this.btnReplaceAll = new System.Windows.Forms.Button();
			this.grpSearchOptions = new System.Windows.Forms.GroupBox();
			this.chkSearchCase = new System.Windows.Forms.CheckBox();
			this.lblSearchDir = new System.Windows.Forms.Label();
			this.rbSearchNext = new System.Windows.Forms.RadioButton();
			this.rbSearchPrev = new System.Windows.Forms.RadioButton();
			this.btnReplace = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.cmbReplace = new System.Windows.Forms.ComboBox();
			this.cmbSearch = new System.Windows.Forms.ComboBox();
			this.lblReplace = new System.Windows.Forms.Label();
			this.lblSearch = new System.Windows.Forms.Label();
			this.tvNotes = new System.Windows.Forms.TreeView();
			this.pmnuNotes = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.pmnuNotesAddNote = new System.Windows.Forms.ToolStripMenuItem();
			this.pmnuNotesAddFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.pmnuNotesRename = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.pmnuNotesDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.pmnuNotesMove = new System.Windows.Forms.ToolStripMenuItem();
			this.pmnuNotesMoveUp = new System.Windows.Forms.ToolStripMenuItem();
			this.pmnuNotesMoveDown = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.pmnuNotesMoveRight = new System.Windows.Forms.ToolStripMenuItem();
			this.pmnuNotesMoveLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.pmnuNotesProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.ilNotes = new System.Windows.Forms.ImageList(this.components);
			this.rtfEdit = new PrintableRichTextBox.PrintableRichTextBox();
			this.pmnuEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.pmnuEditUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.pmnuEditRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.pmnuEditCut = new System.Windows.Forms.ToolStripMenuItem();
			this.pmnuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.pmnuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.pmnuEditSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.rtfTemp = new System.Windows.Forms.RichTextBox();
			this.txtNoteBack = new System.Windows.Forms.TextBox();
			this.tbFormat = new System.Windows.Forms.ToolStrip();
			this.tbFormatFont = new System.Windows.Forms.ToolStripButton();
			this.tbFormatFontName = new System.Windows.Forms.ToolStripComboBox();
			this.tbFormatFontSize = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFormatBold = new System.Windows.Forms.ToolStripButton();
			this.tbFormatItalic = new System.Windows.Forms.ToolStripButton();
			this.tbFormatUnderline = new System.Windows.Forms.ToolStripButton();
			this.tbFormatStrikeout = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFormatForeColor = new System.Windows.Forms.ToolStripButton();
			this.tbFormatBackColor = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFormatAlignLeft = new System.Windows.Forms.ToolStripButton();
			this.tbFormatAlignCenter = new System.Windows.Forms.ToolStripButton();
			this.tbFormatAlignRight = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFormatListBullets = new System.Windows.Forms.ToolStripButton();
			this.tbFormatIndent = new System.Windows.Forms.ToolStripButton();
			this.tbFormatUnindent = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFormatBackgroundColor = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFormatText = new System.Windows.Forms.ToolStripButton();
			this.tbNote = new System.Windows.Forms.ToolStrip();
			this.tbNoteWordWrap = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.tbNoteExecuteSel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.tbNoteSearchReplace = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.tbNoteIncSearchLabel = new System.Windows.Forms.ToolStripLabel();
			this.tbNoteIncSearch = new System.Windows.Forms.ToolStripComboBox();
			this.tbNoteInsertLine = new System.Windows.Forms.ToolStripDropDownButton();
			this.tbNoteInsertLineItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tbNoteInsertLineItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.tbNoteInsertLineItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.tbNoteInsertLineItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.tbNoteInsertLineItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.tbNoteInsertLineItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.tbNoteInsertLineItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.tbNoteInsertLineItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.tbNoteInsertLineItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.notifyMain = new System.Windows.Forms.NotifyIcon(this.components);
			this.pmnuNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.pmnuNotifyShow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			this.pmnuNotifyExit = new System.Windows.Forms.ToolStripMenuItem();
			this.dlgColor = new System.Windows.Forms.ColorDialog();
			this.dlgFont = new System.Windows.Forms.FontDialog();
			this.timerAutoSave = new System.Windows.Forms.Timer(this.components);
			this.pdPrintDocument = new System.Drawing.Printing.PrintDocument();
			this.dlgPrint = new System.Windows.Forms.PrintDialog();
			this.dlgPrintPreview = new System.Windows.Forms.PrintPreviewDialog();
			this.mnuMain.SuspendLayout();
			this.tbMain.SuspendLayout();
			this.ssMain.SuspendLayout();
			this.scMain.Panel1.SuspendLayout();
			this.scMain.Panel2.SuspendLayout();
			this.scMain.SuspendLayout();
			this.pnlSearchReplace.SuspendLayout();
			this.grpSearchOptions.SuspendLayout();
			this.pmnuNotes.SuspendLayout();
			this.pmnuEdit.SuspendLayout();
			this.tbFormat.SuspendLayout();
			this.tbNote.SuspendLayout();
			this.pmnuNotify.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuView,
			this.mnuInsert,
			this.mnuExtras,
			this.mnuHelp});
			this.mnuMain.Location = new System.Drawing.Point(0, 0);
			this.mnuMain.Name = "mnuMain";
			this.mnuMain.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
			this.mnuMain.Size = new System.Drawing.Size(891, 24);
			this.mnuMain.TabIndex = 0;
			this.mnuMain.Text = "menuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFileSave,
			this.toolStripSeparator11,
			this.mnuFileFind,
			this.toolStripMenuItem15,
			this.mnuFilePrintPreview,
			this.mnuFilePrint,
			this.toolStripMenuItem5,
			this.mnuFileExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(46, 20);
			this.mnuFile.Text = "&Datei";
			// 
			// mnuFileSave
			// 
			this.mnuFileSave.Image = global::NoteItDown.Properties.Resources.Save;
			this.mnuFileSave.Name = "mnuFileSave";
			this.mnuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.mnuFileSave.Size = new System.Drawing.Size(228, 22);
			this.mnuFileSave.Text = "&Speichern";
			this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(225, 6);
			// 
			// mnuFileFind
			// 
			this.mnuFileFind.Image = global::NoteItDown.Properties.Resources.Find;
			this.mnuFileFind.Name = "mnuFileFind";
			this.mnuFileFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.mnuFileFind.Size = new System.Drawing.Size(228, 22);
			this.mnuFileFind.Text = "Suchen...";
			this.mnuFileFind.Click += new System.EventHandler(this.mnuFileFind_Click);
			// 
			// toolStripMenuItem15
			// 
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.Size = new System.Drawing.Size(225, 6);
			// 
			// mnuFilePrintPreview
			// 
			this.mnuFilePrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("mnuFilePrintPreview.Image")));
			this.mnuFilePrintPreview.Name = "mnuFilePrintPreview";
			this.mnuFilePrintPreview.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.P)));
			this.mnuFilePrintPreview.Size = new System.Drawing.Size(228, 22);
			this.mnuFilePrintPreview.Text = "Druck&vorschau...";
			this.mnuFilePrintPreview.Click += new System.EventHandler(this.mnuFilePrintPreview_Click);
			// 
			// mnuFilePrint
			// 
			this.mnuFilePrint.Image = global::NoteItDown.Properties.Resources.Print;
			this.mnuFilePrint.Name = "mnuFilePrint";
			this.mnuFilePrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.mnuFilePrint.Size = new System.Drawing.Size(228, 22);
			this.mnuFilePrint.Text = "&Drucken...";
			this.mnuFilePrint.Click += new System.EventHandler(this.mnuFilePrint_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(225, 6);
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Image = global::NoteItDown.Properties.Resources.Exit;
			this.mnuFileExit.Name = "mnuFileExit";
			this.mnuFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.mnuFileExit.Size = new System.Drawing.Size(228, 22);
			this.mnuFileExit.Text = "B&eenden";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// mnuView
			// 
			this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuViewWordWrap,
			this.toolStripMenuItem14,
			this.mnuViewSearchReplace,
			this.toolStripMenuItem12,
			this.mnuViewTopMost});
			this.mnuView.Name = "mnuView";
			this.mnuView.Size = new System.Drawing.Size(59, 20);
			this.mnuView.Text = "&Ansicht";
			// 
			// mnuViewWordWrap
			// 
			this.mnuViewWordWrap.Image = global::NoteItDown.Properties.Resources.WordWrap;
			this.mnuViewWordWrap.Name = "mnuViewWordWrap";
			this.mnuViewWordWrap.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.W)));
			this.mnuViewWordWrap.Size = new System.Drawing.Size(306, 22);
			this.mnuViewWordWrap.Text = "Automatischer Zeilenumbruch";
			this.mnuViewWordWrap.Click += new System.EventHandler(this.mnuViewWordWrap_Click);
			// 
			// toolStripMenuItem14
			// 
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.Size = new System.Drawing.Size(303, 6);
			// 
			// mnuViewSearchReplace
			// 
			this.mnuViewSearchReplace.Image = global::NoteItDown.Properties.Resources.Replace;
			this.mnuViewSearchReplace.Name = "mnuViewSearchReplace";
			this.mnuViewSearchReplace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
			this.mnuViewSearchReplace.Size = new System.Drawing.Size(306, 22);
			this.mnuViewSearchReplace.Text = "Suchen und Ersetzen";
			this.mnuViewSearchReplace.Click += new System.EventHandler(this.mnuViewSearchReplace_Click);
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new System.Drawing.Size(303, 6);
			// 
			// mnuViewTopMost
			// 
			this.mnuViewTopMost.Image = global::NoteItDown.Properties.Resources.TopMost;
			this.mnuViewTopMost.Name = "mnuViewTopMost";
			this.mnuViewTopMost.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.T)));
			this.mnuViewTopMost.Size = new System.Drawing.Size(306, 22);
			this.mnuViewTopMost.Text = "Programmfenster oben halten";
			this.mnuViewTopMost.Click += new System.EventHandler(this.mnuViewTopMost_Click);
			// 
			// mnuInsert
			// 
			this.mnuInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuInsertDateTime,
			this.mnuInsertDate,
			this.mnuInsertTime});
			this.mnuInsert.Name = "mnuInsert";
			this.mnuInsert.Size = new System.Drawing.Size(66, 20);
			this.mnuInsert.Text = "&Einfügen";
			// 
			// mnuInsertDateTime
			// 
			this.mnuInsertDateTime.Image = global::NoteItDown.Properties.Resources.DateTime;
			this.mnuInsertDateTime.Name = "mnuInsertDateTime";
			this.mnuInsertDateTime.Size = new System.Drawing.Size(174, 22);
			this.mnuInsertDateTime.Text = "Datum und Uhrzeit";
			this.mnuInsertDateTime.Click += new System.EventHandler(this.mnuInsertDateTime_Click);
			// 
			// mnuInsertDate
			// 
			this.mnuInsertDate.Image = global::NoteItDown.Properties.Resources.Date;
			this.mnuInsertDate.Name = "mnuInsertDate";
			this.mnuInsertDate.Size = new System.Drawing.Size(174, 22);
			this.mnuInsertDate.Text = "Datum";
			this.mnuInsertDate.Click += new System.EventHandler(this.mnuInsertDate_Click);
			// 
			// mnuInsertTime
			// 
			this.mnuInsertTime.Image = global::NoteItDown.Properties.Resources.Time;
			this.mnuInsertTime.Name = "mnuInsertTime";
			this.mnuInsertTime.Size = new System.Drawing.Size(174, 22);
			this.mnuInsertTime.Text = "Uhrzeit";
			this.mnuInsertTime.Click += new System.EventHandler(this.mnuInsertTime_Click);
			// 
			// mnuExtras
			// 
			this.mnuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuExtrasExecuteSel,
			this.toolStripMenuItem13,
			this.mnuLanguage,
			this.toolStripMenuItem11,
			this.mnuExtrasSettings});
			this.mnuExtras.Name = "mnuExtras";
			this.mnuExtras.Size = new System.Drawing.Size(49, 20);
			this.mnuExtras.Text = "E&xtras";
			// 
			// mnuExtrasExecuteSel
			// 
			this.mnuExtrasExecuteSel.Image = global::NoteItDown.Properties.Resources.StartSel;
			this.mnuExtrasExecuteSel.Name = "mnuExtrasExecuteSel";
			this.mnuExtrasExecuteSel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.mnuExtrasExecuteSel.Size = new System.Drawing.Size(217, 22);
			this.mnuExtrasExecuteSel.Text = "Auswahl ausführen";
			this.mnuExtrasExecuteSel.Click += new System.EventHandler(this.mnuExtrasExecuteSel_Click);
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Size = new System.Drawing.Size(214, 6);
			// 
			// mnuLanguage
			// 
			this.mnuLanguage.Image = global::NoteItDown.Properties.Resources.Languages;
			this.mnuLanguage.Name = "mnuLanguage";
			this.mnuLanguage.Size = new System.Drawing.Size(217, 22);
			this.mnuLanguage.Text = "Sprache / Language";
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(214, 6);
			// 
			// mnuExtrasSettings
			// 
			this.mnuExtrasSettings.Image = global::NoteItDown.Properties.Resources.Config;
			this.mnuExtrasSettings.Name = "mnuExtrasSettings";
			this.mnuExtrasSettings.Size = new System.Drawing.Size(217, 22);
			this.mnuExtrasSettings.Text = "Einstellungen...";
			this.mnuExtrasSettings.Click += new System.EventHandler(this.mnuExtrasSettings_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuHelpHelp,
			this.toolStripMenuItem8,
			this.mnuHelpWebsite,
			this.mnuHelpEMail,
			this.mnuHelpSupport,
			this.toolStripMenuItem9,
			this.mnuHelpAbout});
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Hilfe";
			// 
			// mnuHelpHelp
			// 
			this.mnuHelpHelp.Image = global::NoteItDown.Properties.Resources.Help;
			this.mnuHelpHelp.Name = "mnuHelpHelp";
			this.mnuHelpHelp.Size = new System.Drawing.Size(238, 22);
			this.mnuHelpHelp.Text = "&Hilfe";
			this.mnuHelpHelp.Click += new System.EventHandler(this.mnuHelpHelp_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(235, 6);
			// 
			// mnuHelpWebsite
			// 
			this.mnuHelpWebsite.Image = global::NoteItDown.Properties.Resources.Home;
			this.mnuHelpWebsite.Name = "mnuHelpWebsite";
			this.mnuHelpWebsite.Size = new System.Drawing.Size(238, 22);
			this.mnuHelpWebsite.Text = "Produktseite im &Web besuchen";
			this.mnuHelpWebsite.Click += new System.EventHandler(this.mnuHelpWebsite_Click);
			// 
			// mnuHelpEMail
			// 
			this.mnuHelpEMail.Image = global::NoteItDown.Properties.Resources.EMail;
			this.mnuHelpEMail.Name = "mnuHelpEMail";
			this.mnuHelpEMail.Size = new System.Drawing.Size(238, 22);
			this.mnuHelpEMail.Text = "E-&Mail an den Autor senden";
			this.mnuHelpEMail.Click += new System.EventHandler(this.mnuHelpEMail_Click);
			// 
			// mnuHelpSupport
			// 
			this.mnuHelpSupport.Image = global::NoteItDown.Properties.Resources.Support;
			this.mnuHelpSupport.Name = "mnuHelpSupport";
			this.mnuHelpSupport.Size = new System.Drawing.Size(238, 22);
			this.mnuHelpSupport.Text = "NoteItDown &unterstützen";
			this.mnuHelpSupport.Click += new System.EventHandler(this.mnuHelpSupport_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(235, 6);
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Image = global::NoteItDown.Properties.Resources.About;
			this.mnuHelpAbout.Name = "mnuHelpAbout";
			this.mnuHelpAbout.Size = new System.Drawing.Size(238, 22);
			this.mnuHelpAbout.Text = "&Info über NoteItDown";
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// tbMain
			// 
			this.tbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tbMainSave,
			this.tbMainFind,
			this.toolStripSeparator7,
			this.tbMainAddNote,
			this.tbMainAddFolder,
			this.toolStripSeparator10,
			this.tbMainMoveUp,
			this.tbMainMoveDown,
			this.tbMainMoveLeft,
			this.tbMainMoveRight,
			this.toolStripSeparator8});
			this.tbMain.Location = new System.Drawing.Point(0, 24);
			this.tbMain.Name = "tbMain";
			this.tbMain.Padding = new System.Windows.Forms.Padding(1);
			this.tbMain.Size = new System.Drawing.Size(891, 25);
			this.tbMain.TabIndex = 1;
			// 
			// tbMainSave
			// 
			this.tbMainSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbMainSave.Image = global::NoteItDown.Properties.Resources.Save;
			this.tbMainSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbMainSave.Name = "tbMainSave";
			this.tbMainSave.Size = new System.Drawing.Size(23, 20);
			this.tbMainSave.ToolTipText = "Speichern";
			this.tbMainSave.Click += new System.EventHandler(this.mnuFileSave_Click);
			// 
			// tbMainFind
			// 
			this.tbMainFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbMainFind.Image = global::NoteItDown.Properties.Resources.Find;
			this.tbMainFind.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbMainFind.Name = "tbMainFind";
			this.tbMainFind.Size = new System.Drawing.Size(23, 20);
			this.tbMainFind.Click += new System.EventHandler(this.mnuFileFind_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 23);
			// 
			// tbMainAddNote
			// 
			this.tbMainAddNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbMainAddNote.Image = global::NoteItDown.Properties.Resources.AddNote;
			this.tbMainAddNote.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbMainAddNote.Name = "tbMainAddNote";
			this.tbMainAddNote.Size = new System.Drawing.Size(23, 20);
			this.tbMainAddNote.Text = "Neue Notiz hinzufügen";
			this.tbMainAddNote.Click += new System.EventHandler(this.pmnuNotesAddNote_Click);
			// 
			// tbMainAddFolder
			// 
			this.tbMainAddFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbMainAddFolder.Image = global::NoteItDown.Properties.Resources.AddFolder;
			this.tbMainAddFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbMainAddFolder.Name = "tbMainAddFolder";
			this.tbMainAddFolder.Size = new System.Drawing.Size(23, 20);
			this.tbMainAddFolder.Text = "Neuen Ordner erstellen";
			this.tbMainAddFolder.Click += new System.EventHandler(this.pmnuNotesAddFolder_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 23);
			// 
			// tbMainMoveUp
			// 
			this.tbMainMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbMainMoveUp.Image = global::NoteItDown.Properties.Resources.ArrowUp;
			this.tbMainMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbMainMoveUp.Name = "tbMainMoveUp";
			this.tbMainMoveUp.Size = new System.Drawing.Size(23, 20);
			this.tbMainMoveUp.Text = "toolStripButton2";
			this.tbMainMoveUp.Click += new System.EventHandler(this.pmnuNotesMoveUp_Click);
			// 
			// tbMainMoveDown
			// 
			this.tbMainMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbMainMoveDown.Image = global::NoteItDown.Properties.Resources.ArrowDown;
			this.tbMainMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbMainMoveDown.Name = "tbMainMoveDown";
			this.tbMainMoveDown.Size = new System.Drawing.Size(23, 20);
			this.tbMainMoveDown.Text = "toolStripButton3";
			this.tbMainMoveDown.Click += new System.EventHandler(this.pmnuNotesMoveDown_Click);
			// 
			// tbMainMoveLeft
			// 
			this.tbMainMoveLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbMainMoveLeft.Image = global::NoteItDown.Properties.Resources.ArrowLeft;
			this.tbMainMoveLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbMainMoveLeft.Name = "tbMainMoveLeft";
			this.tbMainMoveLeft.Size = new System.Drawing.Size(23, 20);
			this.tbMainMoveLeft.Text = "toolStripButton4";
			this.tbMainMoveLeft.Click += new System.EventHandler(this.pmnuNotesMoveLeft_Click);
			// 
			// tbMainMoveRight
			// 
			this.tbMainMoveRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbMainMoveRight.Image = global::NoteItDown.Properties.Resources.ArrowRight;
			this.tbMainMoveRight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbMainMoveRight.Name = "tbMainMoveRight";
			this.tbMainMoveRight.Size = new System.Drawing.Size(23, 20);
			this.tbMainMoveRight.Text = "toolStripButton5";
			this.tbMainMoveRight.Click += new System.EventHandler(this.pmnuNotesMoveRight_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 23);
			// 
			// ssMain
			// 
			this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsslLeft});
			this.ssMain.Location = new System.Drawing.Point(0, 339);
			this.ssMain.Name = "ssMain";
			this.ssMain.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
			this.ssMain.Size = new System.Drawing.Size(628, 18);
			this.ssMain.TabIndex = 2;
			this.ssMain.Visible = false;
			// 
			// tsslLeft
			// 
			this.tsslLeft.Name = "tsslLeft";
			this.tsslLeft.Size = new System.Drawing.Size(37, 13);
			this.tsslLeft.Text = "Bereit";
			// 
			// scMain
			// 
			this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scMain.Location = new System.Drawing.Point(0, 49);
			this.scMain.Margin = new System.Windows.Forms.Padding(2);
			this.scMain.Name = "scMain";
			// 
			// scMain.Panel1
			// 
			this.scMain.Panel1.AutoScroll = true;
			this.scMain.Panel1.Controls.Add(this.pnlSearchReplace);
			this.scMain.Panel1.Controls.Add(this.tvNotes);
			// 
			// scMain.Panel2
			// 
			this.scMain.Panel2.Controls.Add(this.rtfEdit);
			this.scMain.Panel2.Controls.Add(this.rtfTemp);
			this.scMain.Panel2.Controls.Add(this.txtNoteBack);
			this.scMain.Panel2.Controls.Add(this.tbFormat);
			this.scMain.Panel2.Controls.Add(this.tbNote);
			this.scMain.Size = new System.Drawing.Size(891, 425);
			this.scMain.SplitterDistance = 210;
			this.scMain.SplitterWidth = 3;
			this.scMain.TabIndex = 2;
			// 
			// pnlSearchReplace
			// 
			this.pnlSearchReplace.Controls.Add(this.btnReplaceAll);
			this.pnlSearchReplace.Controls.Add(this.grpSearchOptions);
			this.pnlSearchReplace.Controls.Add(this.btnReplace);
			this.pnlSearchReplace.Controls.Add(this.btnSearch);
			this.pnlSearchReplace.Controls.Add(this.cmbReplace);
			this.pnlSearchReplace.Controls.Add(this.cmbSearch);
			this.pnlSearchReplace.Controls.Add(this.lblReplace);
			this.pnlSearchReplace.Controls.Add(this.lblSearch);
			this.pnlSearchReplace.Location = new System.Drawing.Point(2, 2);
			this.pnlSearchReplace.Margin = new System.Windows.Forms.Padding(2);
			this.pnlSearchReplace.Name = "pnlSearchReplace";
			this.pnlSearchReplace.Size = new System.Drawing.Size(187, 292);
			this.pnlSearchReplace.TabIndex = 1;
			this.pnlSearchReplace.ClientSizeChanged += new System.EventHandler(this.pnlSearchReplace_ClientSizeChanged);
			// 
			// btnReplaceAll
			// 
			this.btnReplaceAll.AutoSize = true;
			this.btnReplaceAll.Location = new System.Drawing.Point(6, 261);
			this.btnReplaceAll.Margin = new System.Windows.Forms.Padding(2);
			this.btnReplaceAll.Name = "btnReplaceAll";
			this.btnReplaceAll.Size = new System.Drawing.Size(120, 23);
			this.btnReplaceAll.TabIndex = 8;
			this.btnReplaceAll.Text = "Alle ersetzen";
			this.btnReplaceAll.UseVisualStyleBackColor = true;
			this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
			// 
			// grpSearchOptions
			// 
			this.grpSearchOptions.Controls.Add(this.chkSearchCase);
			this.grpSearchOptions.Controls.Add(this.lblSearchDir);
			this.grpSearchOptions.Controls.Add(this.rbSearchNext);
			this.grpSearchOptions.Controls.Add(this.rbSearchPrev);
			this.grpSearchOptions.Location = new System.Drawing.Point(6, 90);
			this.grpSearchOptions.Margin = new System.Windows.Forms.Padding(2);
			this.grpSearchOptions.MinimumSize = new System.Drawing.Size(152, 0);
			this.grpSearchOptions.Name = "grpSearchOptions";
			this.grpSearchOptions.Padding = new System.Windows.Forms.Padding(2);
			this.grpSearchOptions.Size = new System.Drawing.Size(165, 108);
			this.grpSearchOptions.TabIndex = 2;
			this.grpSearchOptions.TabStop = false;
			this.grpSearchOptions.Text = "Suchoptionen";
			// 
			// chkSearchCase
			// 
			this.chkSearchCase.AutoSize = true;
			this.chkSearchCase.Location = new System.Drawing.Point(6, 18);
			this.chkSearchCase.Margin = new System.Windows.Forms.Padding(2);
			this.chkSearchCase.Name = "chkSearchCase";
			this.chkSearchCase.Size = new System.Drawing.Size(179, 17);
			this.chkSearchCase.TabIndex = 3;
			this.chkSearchCase.Text = "Groß-/Kleinschreibung beachten";
			this.chkSearchCase.UseVisualStyleBackColor = true;
			// 
			// lblSearchDir
			// 
			this.lblSearchDir.AutoSize = true;
			this.lblSearchDir.Location = new System.Drawing.Point(6, 42);
			this.lblSearchDir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblSearchDir.Name = "lblSearchDir";
			this.lblSearchDir.Size = new System.Drawing.Size(73, 13);
			this.lblSearchDir.TabIndex = 13;
			this.lblSearchDir.Text = "Suchrichtung:";
			// 
			// rbSearchNext
			// 
			this.rbSearchNext.AutoSize = true;
			this.rbSearchNext.Checked = true;
			this.rbSearchNext.Location = new System.Drawing.Point(24, 60);
			this.rbSearchNext.Margin = new System.Windows.Forms.Padding(2);
			this.rbSearchNext.Name = "rbSearchNext";
			this.rbSearchNext.Size = new System.Drawing.Size(68, 17);
			this.rbSearchNext.TabIndex = 4;
			this.rbSearchNext.TabStop = true;
			this.rbSearchNext.Text = "Vorwärts";
			this.rbSearchNext.UseVisualStyleBackColor = true;
			// 
			// rbSearchPrev
			// 
			this.rbSearchPrev.AutoSize = true;
			this.rbSearchPrev.Location = new System.Drawing.Point(24, 81);
			this.rbSearchPrev.Margin = new System.Windows.Forms.Padding(2);
			this.rbSearchPrev.Name = "rbSearchPrev";
			this.rbSearchPrev.Size = new System.Drawing.Size(75, 17);
			this.rbSearchPrev.TabIndex = 5;
			this.rbSearchPrev.Text = "Rückwärts";
			this.rbSearchPrev.UseVisualStyleBackColor = true;
			// 
			// btnReplace
			// 
			this.btnReplace.AutoSize = true;
			this.btnReplace.Location = new System.Drawing.Point(6, 234);
			this.btnReplace.Margin = new System.Windows.Forms.Padding(2);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(120, 23);
			this.btnReplace.TabIndex = 7;
			this.btnReplace.Text = "Ersetzen";
			this.btnReplace.UseVisualStyleBackColor = true;
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.AutoSize = true;
			this.btnSearch.Location = new System.Drawing.Point(6, 207);
			this.btnSearch.Margin = new System.Windows.Forms.Padding(2);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(120, 23);
			this.btnSearch.TabIndex = 6;
			this.btnSearch.Text = "Suchen";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// cmbReplace
			// 
			this.cmbReplace.FormattingEnabled = true;
			this.cmbReplace.Location = new System.Drawing.Point(6, 63);
			this.cmbReplace.Margin = new System.Windows.Forms.Padding(2);
			this.cmbReplace.Name = "cmbReplace";
			this.cmbReplace.Size = new System.Drawing.Size(145, 21);
			this.cmbReplace.TabIndex = 1;
			// 
			// cmbSearch
			// 
			this.cmbSearch.FormattingEnabled = true;
			this.cmbSearch.Location = new System.Drawing.Point(6, 18);
			this.cmbSearch.Margin = new System.Windows.Forms.Padding(2);
			this.cmbSearch.Name = "cmbSearch";
			this.cmbSearch.Size = new System.Drawing.Size(145, 21);
			this.cmbSearch.TabIndex = 0;
			this.cmbSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSearch_KeyPress);
			// 
			// lblReplace
			// 
			this.lblReplace.AutoSize = true;
			this.lblReplace.Location = new System.Drawing.Point(3, 45);
			this.lblReplace.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblReplace.Name = "lblReplace";
			this.lblReplace.Size = new System.Drawing.Size(83, 13);
			this.lblReplace.TabIndex = 12;
			this.lblReplace.Text = "Ersetzen durch:";
			// 
			// lblSearch
			// 
			this.lblSearch.AutoSize = true;
			this.lblSearch.Location = new System.Drawing.Point(2, 2);
			this.lblSearch.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(72, 13);
			this.lblSearch.TabIndex = 12;
			this.lblSearch.Text = "Suchen nach:";
			// 
			// tvNotes
			// 
			this.tvNotes.AllowDrop = true;
			this.tvNotes.ContextMenuStrip = this.pmnuNotes;
			this.tvNotes.FullRowSelect = true;
			this.tvNotes.HideSelection = false;
			this.tvNotes.ImageIndex = 0;
			this.tvNotes.ImageList = this.ilNotes;
			this.tvNotes.LabelEdit = true;
			this.tvNotes.Location = new System.Drawing.Point(0, 309);
			this.tvNotes.Margin = new System.Windows.Forms.Padding(2);
			this.tvNotes.Name = "tvNotes";
			this.tvNotes.SelectedImageIndex = 0;
			this.tvNotes.ShowNodeToolTips = true;
			this.tvNotes.ShowRootLines = false;
			this.tvNotes.Size = new System.Drawing.Size(128, 94);
			this.tvNotes.TabIndex = 0;
			this.tvNotes.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvNotes_BeforeLabelEdit);
			this.tvNotes.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvNotes_AfterLabelEdit);
			this.tvNotes.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvNotes_ItemDrag);
			this.tvNotes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvNotes_AfterSelect);
			this.tvNotes.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvNotes_DragDrop);
			this.tvNotes.DragOver += new System.Windows.Forms.DragEventHandler(this.tvNotes_DragOver);
			this.tvNotes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvNotes_MouseDown);
			// 
			// pmnuNotes
			// 
			this.pmnuNotes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.pmnuNotesAddNote,
			this.pmnuNotesAddFolder,
			this.toolStripMenuItem2,
			this.pmnuNotesRename,
			this.toolStripMenuItem1,
			this.pmnuNotesDelete,
			this.toolStripMenuItem6,
			this.pmnuNotesMove,
			this.pmnuNotesProperties});
			this.pmnuNotes.Name = "cmsNotes";
			this.pmnuNotes.Size = new System.Drawing.Size(242, 154);
			this.pmnuNotes.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.pmnuNotes_Closed);
			this.pmnuNotes.Opening += new System.ComponentModel.CancelEventHandler(this.pmnuNotes_Opening);
			// 
			// pmnuNotesAddNote
			// 
			this.pmnuNotesAddNote.Image = global::NoteItDown.Properties.Resources.AddNote;
			this.pmnuNotesAddNote.Name = "pmnuNotesAddNote";
			this.pmnuNotesAddNote.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.pmnuNotesAddNote.Size = new System.Drawing.Size(241, 22);
			this.pmnuNotesAddNote.Text = "Neue &Notiz hinzufügen";
			this.pmnuNotesAddNote.Click += new System.EventHandler(this.pmnuNotesAddNote_Click);
			// 
			// pmnuNotesAddFolder
			// 
			this.pmnuNotesAddFolder.Image = global::NoteItDown.Properties.Resources.AddFolder;
			this.pmnuNotesAddFolder.Name = "pmnuNotesAddFolder";
			this.pmnuNotesAddFolder.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.pmnuNotesAddFolder.Size = new System.Drawing.Size(241, 22);
			this.pmnuNotesAddFolder.Text = "Neuen &Ordner erstellen";
			this.pmnuNotesAddFolder.Click += new System.EventHandler(this.pmnuNotesAddFolder_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(238, 6);
			// 
			// pmnuNotesRename
			// 
			this.pmnuNotesRename.Image = global::NoteItDown.Properties.Resources.Rename;
			this.pmnuNotesRename.Name = "pmnuNotesRename";
			this.pmnuNotesRename.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.pmnuNotesRename.Size = new System.Drawing.Size(241, 22);
			this.pmnuNotesRename.Text = "&Umbenennen";
			this.pmnuNotesRename.Click += new System.EventHandler(this.pmnuNotesRename_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(238, 6);
			// 
			// pmnuNotesDelete
			// 
			this.pmnuNotesDelete.Image = global::NoteItDown.Properties.Resources.DeleteFolder;
			this.pmnuNotesDelete.Name = "pmnuNotesDelete";
			this.pmnuNotesDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete)));
			this.pmnuNotesDelete.Size = new System.Drawing.Size(241, 22);
			this.pmnuNotesDelete.Text = "&Löschen";
			this.pmnuNotesDelete.Click += new System.EventHandler(this.pmnuNotesDelete_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(238, 6);
			// 
			// pmnuNotesMove
			// 
			this.pmnuNotesMove.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.pmnuNotesMoveUp,
			this.pmnuNotesMoveDown,
			this.toolStripMenuItem7,
			this.pmnuNotesMoveRight,
			this.pmnuNotesMoveLeft});
			this.pmnuNotesMove.Name = "pmnuNotesMove";
			this.pmnuNotesMove.Size = new System.Drawing.Size(241, 22);
			this.pmnuNotesMove.Text = "&Verschieben";
			// 
			// pmnuNotesMoveUp
			// 
			this.pmnuNotesMoveUp.Image = global::NoteItDown.Properties.Resources.ArrowUp;
			this.pmnuNotesMoveUp.Name = "pmnuNotesMoveUp";
			this.pmnuNotesMoveUp.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Up)));
			this.pmnuNotesMoveUp.Size = new System.Drawing.Size(286, 22);
			this.pmnuNotesMoveUp.Text = "Nach &oben";
			this.pmnuNotesMoveUp.Click += new System.EventHandler(this.pmnuNotesMoveUp_Click);
			// 
			// pmnuNotesMoveDown
			// 
			this.pmnuNotesMoveDown.Image = global::NoteItDown.Properties.Resources.ArrowDown;
			this.pmnuNotesMoveDown.Name = "pmnuNotesMoveDown";
			this.pmnuNotesMoveDown.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Down)));
			this.pmnuNotesMoveDown.Size = new System.Drawing.Size(286, 22);
			this.pmnuNotesMoveDown.Text = "Nach &unten";
			this.pmnuNotesMoveDown.Click += new System.EventHandler(this.pmnuNotesMoveDown_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(283, 6);
			// 
			// pmnuNotesMoveRight
			// 
			this.pmnuNotesMoveRight.Image = global::NoteItDown.Properties.Resources.ArrowRight;
			this.pmnuNotesMoveRight.Name = "pmnuNotesMoveRight";
			this.pmnuNotesMoveRight.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Right)));
			this.pmnuNotesMoveRight.Size = new System.Drawing.Size(286, 22);
			this.pmnuNotesMoveRight.Text = "&Einrücken";
			this.pmnuNotesMoveRight.Click += new System.EventHandler(this.pmnuNotesMoveRight_Click);
			// 
			// pmnuNotesMoveLeft
			// 
			this.pmnuNotesMoveLeft.Image = global::NoteItDown.Properties.Resources.ArrowLeft;
			this.pmnuNotesMoveLeft.Name = "pmnuNotesMoveLeft";
			this.pmnuNotesMoveLeft.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Left)));
			this.pmnuNotesMoveLeft.Size = new System.Drawing.Size(286, 22);
			this.pmnuNotesMoveLeft.Text = "&Ausrücken";
			this.pmnuNotesMoveLeft.Click += new System.EventHandler(this.pmnuNotesMoveLeft_Click);
			// 
			// pmnuNotesProperties
			// 
			this.pmnuNotesProperties.Name = "pmnuNotesProperties";
			this.pmnuNotesProperties.Size = new System.Drawing.Size(241, 22);
			this.pmnuNotesProperties.Text = "&Eigenschaften...";
			this.pmnuNotesProperties.Click += new System.EventHandler(this.pmnuNotesProperties_Click);
			// 
			// ilNotes
			// 
			this.ilNotes.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilNotes.ImageSize = new System.Drawing.Size(16, 16);
			this.ilNotes.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// rtfEdit
			// 
			this.rtfEdit.AcceptsTab = true;
			this.rtfEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtfEdit.BulletIndent = 10;
			this.rtfEdit.ContextMenuStrip = this.pmnuEdit;
			this.rtfEdit.EnableAutoDragDrop = true;
			this.rtfEdit.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtfEdit.HideSelection = false;
			this.rtfEdit.Location = new System.Drawing.Point(3, 54);
			this.rtfEdit.Margin = new System.Windows.Forms.Padding(2);
			this.rtfEdit.Name = "rtfEdit";
			this.rtfEdit.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.rtfEdit.Size = new System.Drawing.Size(372, 273);
			this.rtfEdit.TabIndex = 4;
			this.rtfEdit.Text = "";
			this.rtfEdit.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtfEdit_LinkClicked);
			this.rtfEdit.SelectionChanged += new System.EventHandler(this.rtfEdit_SelectionChanged);
			this.rtfEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtfEdit_KeyPress);
			this.rtfEdit.Leave += new System.EventHandler(this.rtfEdit_Leave);
			// 
			// pmnuEdit
			// 
			this.pmnuEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.pmnuEditUndo,
			this.pmnuEditRedo,
			this.toolStripMenuItem3,
			this.pmnuEditCut,
			this.pmnuEditCopy,
			this.pmnuEditPaste,
			this.toolStripMenuItem4,
			this.pmnuEditSelectAll});
			this.pmnuEdit.Name = "cmsEdit";
			this.pmnuEdit.Size = new System.Drawing.Size(206, 148);
			this.pmnuEdit.Opening += new System.ComponentModel.CancelEventHandler(this.pmnuEdit_Opening);
			// 
			// pmnuEditUndo
			// 
			this.pmnuEditUndo.Image = global::NoteItDown.Properties.Resources.Undo;
			this.pmnuEditUndo.Name = "pmnuEditUndo";
			this.pmnuEditUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.pmnuEditUndo.Size = new System.Drawing.Size(205, 22);
			this.pmnuEditUndo.Text = "&Rückgängig";
			this.pmnuEditUndo.Click += new System.EventHandler(this.pmnuEditUndo_Click);
			// 
			// pmnuEditRedo
			// 
			this.pmnuEditRedo.Image = global::NoteItDown.Properties.Resources.Redo;
			this.pmnuEditRedo.Name = "pmnuEditRedo";
			this.pmnuEditRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.pmnuEditRedo.Size = new System.Drawing.Size(205, 22);
			this.pmnuEditRedo.Text = "&Wiederherstellen";
			this.pmnuEditRedo.Click += new System.EventHandler(this.pmnuEditRedo_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(202, 6);
			// 
			// pmnuEditCut
			// 
			this.pmnuEditCut.Image = global::NoteItDown.Properties.Resources.Cut;
			this.pmnuEditCut.Name = "pmnuEditCut";
			this.pmnuEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.pmnuEditCut.Size = new System.Drawing.Size(205, 22);
			this.pmnuEditCut.Text = "Auss&chneiden";
			this.pmnuEditCut.Click += new System.EventHandler(this.pmnuEditCut_Click);
			// 
			// pmnuEditCopy
			// 
			this.pmnuEditCopy.Image = global::NoteItDown.Properties.Resources.Copy;
			this.pmnuEditCopy.Name = "pmnuEditCopy";
			this.pmnuEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.pmnuEditCopy.Size = new System.Drawing.Size(205, 22);
			this.pmnuEditCopy.Text = "&Kopieren";
			this.pmnuEditCopy.Click += new System.EventHandler(this.pmnuEditCopy_Click);
			// 
			// pmnuEditPaste
			// 
			this.pmnuEditPaste.Image = global::NoteItDown.Properties.Resources.Paste;
			this.pmnuEditPaste.Name = "pmnuEditPaste";
			this.pmnuEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.pmnuEditPaste.Size = new System.Drawing.Size(205, 22);
			this.pmnuEditPaste.Text = "&Einfügen";
			this.pmnuEditPaste.Click += new System.EventHandler(this.pmnuEditPaste_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(202, 6);
			// 
			// pmnuEditSelectAll
			// 
			this.pmnuEditSelectAll.Image = global::NoteItDown.Properties.Resources.SelectAll;
			this.pmnuEditSelectAll.Name = "pmnuEditSelectAll";
			this.pmnuEditSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.pmnuEditSelectAll.Size = new System.Drawing.Size(205, 22);
			this.pmnuEditSelectAll.Text = "&Alles auswählen";
			this.pmnuEditSelectAll.Click += new System.EventHandler(this.pmnuEditSelectAll_Click);
			// 
			// rtfTemp
			// 
			this.rtfTemp.AcceptsTab = true;
			this.rtfTemp.BackColor = System.Drawing.SystemColors.Window;
			this.rtfTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rtfTemp.BulletIndent = 10;
			this.rtfTemp.ContextMenuStrip = this.pmnuEdit;
			this.rtfTemp.EnableAutoDragDrop = true;
			this.rtfTemp.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtfTemp.HideSelection = false;
			this.rtfTemp.Location = new System.Drawing.Point(378, 57);
			this.rtfTemp.Margin = new System.Windows.Forms.Padding(2);
			this.rtfTemp.Name = "rtfTemp";
			this.rtfTemp.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.rtfTemp.Size = new System.Drawing.Size(109, 20);
			this.rtfTemp.TabIndex = 2;
			this.rtfTemp.TabStop = false;
			this.rtfTemp.Text = "";
			// 
			// txtNoteBack
			// 
			this.txtNoteBack.BackColor = System.Drawing.SystemColors.Window;
			this.txtNoteBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNoteBack.Enabled = false;
			this.txtNoteBack.Location = new System.Drawing.Point(0, 50);
			this.txtNoteBack.Margin = new System.Windows.Forms.Padding(2);
			this.txtNoteBack.Multiline = true;
			this.txtNoteBack.Name = "txtNoteBack";
			this.txtNoteBack.ReadOnly = true;
			this.txtNoteBack.Size = new System.Drawing.Size(678, 375);
			this.txtNoteBack.TabIndex = 1;
			this.txtNoteBack.LocationChanged += new System.EventHandler(this.txtNoteBack_LocationChanged);
			this.txtNoteBack.SizeChanged += new System.EventHandler(this.txtNoteBack_SizeChanged);
			// 
			// tbFormat
			// 
			this.tbFormat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tbFormatFont,
			this.tbFormatFontName,
			this.tbFormatFontSize,
			this.toolStripSeparator3,
			this.tbFormatBold,
			this.tbFormatItalic,
			this.tbFormatUnderline,
			this.tbFormatStrikeout,
			this.toolStripSeparator2,
			this.tbFormatForeColor,
			this.tbFormatBackColor,
			this.toolStripSeparator1,
			this.tbFormatAlignLeft,
			this.tbFormatAlignCenter,
			this.tbFormatAlignRight,
			this.toolStripSeparator4,
			this.tbFormatListBullets,
			this.tbFormatIndent,
			this.tbFormatUnindent,
			this.toolStripSeparator5,
			this.tbFormatBackgroundColor,
			this.toolStripSeparator6,
			this.tbFormatText});
			this.tbFormat.Location = new System.Drawing.Point(0, 25);
			this.tbFormat.Name = "tbFormat";
			this.tbFormat.Padding = new System.Windows.Forms.Padding(1);
			this.tbFormat.Size = new System.Drawing.Size(678, 25);
			this.tbFormat.TabIndex = 1;
			// 
			// tbFormatFont
			// 
			this.tbFormatFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatFont.Image = global::NoteItDown.Properties.Resources.Font;
			this.tbFormatFont.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatFont.Name = "tbFormatFont";
			this.tbFormatFont.Size = new System.Drawing.Size(23, 20);
			this.tbFormatFont.Text = "Schriftart auswählen";
			this.tbFormatFont.Click += new System.EventHandler(this.tbFormatFont_Click);
			// 
			// tbFormatFontName
			// 
			this.tbFormatFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tbFormatFontName.DropDownWidth = 300;
			this.tbFormatFontName.Name = "tbFormatFontName";
			this.tbFormatFontName.Size = new System.Drawing.Size(200, 23);
			this.tbFormatFontName.ToolTipText = "Schriftart";
			this.tbFormatFontName.SelectedIndexChanged += new System.EventHandler(this.tbFormatFontName_SelectedIndexChanged);
			// 
			// tbFormatFontSize
			// 
			this.tbFormatFontSize.DropDownWidth = 100;
			this.tbFormatFontSize.MaxLength = 2;
			this.tbFormatFontSize.Name = "tbFormatFontSize";
			this.tbFormatFontSize.Size = new System.Drawing.Size(75, 23);
			this.tbFormatFontSize.ToolTipText = "Schriftgröße";
			this.tbFormatFontSize.SelectedIndexChanged += new System.EventHandler(this.tbFormatFontSize_SelectedIndexChanged);
			this.tbFormatFontSize.Leave += new System.EventHandler(this.tbFormatFontSize_Leave);
			this.tbFormatFontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFormatFontSize_KeyPress);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
			// 
			// tbFormatBold
			// 
			this.tbFormatBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatBold.Image = global::NoteItDown.Properties.Resources.TextBold;
			this.tbFormatBold.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatBold.Name = "tbFormatBold";
			this.tbFormatBold.Size = new System.Drawing.Size(23, 20);
			this.tbFormatBold.Text = "Fett";
			this.tbFormatBold.Click += new System.EventHandler(this.tbFormatBold_Click);
			// 
			// tbFormatItalic
			// 
			this.tbFormatItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatItalic.Image = global::NoteItDown.Properties.Resources.TextItalic;
			this.tbFormatItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatItalic.Name = "tbFormatItalic";
			this.tbFormatItalic.Size = new System.Drawing.Size(23, 20);
			this.tbFormatItalic.Text = "Kursiv";
			this.tbFormatItalic.Click += new System.EventHandler(this.tbFormatItalic_Click);
			// 
			// tbFormatUnderline
			// 
			this.tbFormatUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatUnderline.Image = global::NoteItDown.Properties.Resources.TextUnderline;
			this.tbFormatUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatUnderline.Name = "tbFormatUnderline";
			this.tbFormatUnderline.Size = new System.Drawing.Size(23, 20);
			this.tbFormatUnderline.Text = "Unterstrichen";
			this.tbFormatUnderline.Click += new System.EventHandler(this.tbFormatUnderline_Click);
			// 
			// tbFormatStrikeout
			// 
			this.tbFormatStrikeout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatStrikeout.Image = global::NoteItDown.Properties.Resources.TextStrikeout;
			this.tbFormatStrikeout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatStrikeout.Name = "tbFormatStrikeout";
			this.tbFormatStrikeout.Size = new System.Drawing.Size(23, 20);
			this.tbFormatStrikeout.Text = "Durchgestrichen";
			this.tbFormatStrikeout.Click += new System.EventHandler(this.tbFormatStrikeout_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
			// 
			// tbFormatForeColor
			// 
			this.tbFormatForeColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatForeColor.Image = global::NoteItDown.Properties.Resources.ForeColor;
			this.tbFormatForeColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatForeColor.Name = "tbFormatForeColor";
			this.tbFormatForeColor.Size = new System.Drawing.Size(23, 20);
			this.tbFormatForeColor.Text = "Textfarbe";
			this.tbFormatForeColor.Click += new System.EventHandler(this.tbFormatForeColor_Click);
			// 
			// tbFormatBackColor
			// 
			this.tbFormatBackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatBackColor.Image = global::NoteItDown.Properties.Resources.BackColor;
			this.tbFormatBackColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatBackColor.Name = "tbFormatBackColor";
			this.tbFormatBackColor.Size = new System.Drawing.Size(23, 20);
			this.tbFormatBackColor.Text = "Hintergrundfarbe";
			this.tbFormatBackColor.Click += new System.EventHandler(this.tbFormatBackColor_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
			// 
			// tbFormatAlignLeft
			// 
			this.tbFormatAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatAlignLeft.Image = global::NoteItDown.Properties.Resources.TextAlignLeft;
			this.tbFormatAlignLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatAlignLeft.Name = "tbFormatAlignLeft";
			this.tbFormatAlignLeft.Size = new System.Drawing.Size(23, 20);
			this.tbFormatAlignLeft.Text = "Linksbündig";
			this.tbFormatAlignLeft.Click += new System.EventHandler(this.tbFormatAlignLeft_Click);
			// 
			// tbFormatAlignCenter
			// 
			this.tbFormatAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatAlignCenter.Image = global::NoteItDown.Properties.Resources.TextAlignCenter;
			this.tbFormatAlignCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatAlignCenter.Name = "tbFormatAlignCenter";
			this.tbFormatAlignCenter.Size = new System.Drawing.Size(23, 20);
			this.tbFormatAlignCenter.Text = "Zentriert";
			this.tbFormatAlignCenter.Click += new System.EventHandler(this.tbFormatAlignCenter_Click);
			// 
			// tbFormatAlignRight
			// 
			this.tbFormatAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatAlignRight.Image = global::NoteItDown.Properties.Resources.TextAlignRight;
			this.tbFormatAlignRight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatAlignRight.Name = "tbFormatAlignRight";
			this.tbFormatAlignRight.Size = new System.Drawing.Size(23, 20);
			this.tbFormatAlignRight.Text = "Rechtsbündig";
			this.tbFormatAlignRight.Click += new System.EventHandler(this.tbFormatAlignRight_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 23);
			// 
			// tbFormatListBullets
			// 
			this.tbFormatListBullets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatListBullets.Image = global::NoteItDown.Properties.Resources.TextListBullets;
			this.tbFormatListBullets.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatListBullets.Name = "tbFormatListBullets";
			this.tbFormatListBullets.Size = new System.Drawing.Size(23, 20);
			this.tbFormatListBullets.Text = "Liste";
			this.tbFormatListBullets.Click += new System.EventHandler(this.tbFormatListBullets_Click);
			// 
			// tbFormatIndent
			// 
			this.tbFormatIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatIndent.Image = global::NoteItDown.Properties.Resources.TextIndent;
			this.tbFormatIndent.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatIndent.Name = "tbFormatIndent";
			this.tbFormatIndent.Size = new System.Drawing.Size(23, 20);
			this.tbFormatIndent.Text = "Einrücken";
			this.tbFormatIndent.Click += new System.EventHandler(this.tbFormatIndent_Click);
			// 
			// tbFormatUnindent
			// 
			this.tbFormatUnindent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatUnindent.Image = global::NoteItDown.Properties.Resources.TextExdent;
			this.tbFormatUnindent.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatUnindent.Name = "tbFormatUnindent";
			this.tbFormatUnindent.Size = new System.Drawing.Size(23, 20);
			this.tbFormatUnindent.Text = "Ausrücken";
			this.tbFormatUnindent.Click += new System.EventHandler(this.tbFormatUnindent_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 23);
			// 
			// tbFormatBackgroundColor
			// 
			this.tbFormatBackgroundColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatBackgroundColor.Image = global::NoteItDown.Properties.Resources.BackgroundColor;
			this.tbFormatBackgroundColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatBackgroundColor.Name = "tbFormatBackgroundColor";
			this.tbFormatBackgroundColor.Size = new System.Drawing.Size(23, 20);
			this.tbFormatBackgroundColor.Text = "Hindergrundfarbe der Notiz ändern";
			this.tbFormatBackgroundColor.Click += new System.EventHandler(this.tbFormatBackgroundColor_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 23);
			// 
			// tbFormatText
			// 
			this.tbFormatText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFormatText.Image = global::NoteItDown.Properties.Resources.TextPlain;
			this.tbFormatText.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFormatText.Name = "tbFormatText";
			this.tbFormatText.Size = new System.Drawing.Size(23, 20);
			this.tbFormatText.Text = "Alle Formatierungen entfernen";
			this.tbFormatText.Click += new System.EventHandler(this.tbFormatText_Click);
			// 
			// tbNote
			// 
			this.tbNote.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tbNoteWordWrap,
			this.toolStripSeparator12,
			this.tbNoteExecuteSel,
			this.toolStripSeparator9,
			this.tbNoteSearchReplace,
			this.toolStripSeparator13,
			this.tbNoteIncSearchLabel,
			this.tbNoteIncSearch,
			this.tbNoteInsertLine});
			this.tbNote.Location = new System.Drawing.Point(0, 0);
			this.tbNote.Name = "tbNote";
			this.tbNote.Padding = new System.Windows.Forms.Padding(1);
			this.tbNote.Size = new System.Drawing.Size(678, 25);
			this.tbNote.TabIndex = 3;
			// 
			// tbNoteWordWrap
			// 
			this.tbNoteWordWrap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbNoteWordWrap.Image = global::NoteItDown.Properties.Resources.WordWrap;
			this.tbNoteWordWrap.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbNoteWordWrap.Name = "tbNoteWordWrap";
			this.tbNoteWordWrap.Size = new System.Drawing.Size(23, 20);
			this.tbNoteWordWrap.Text = "Automatischer Zeilenumbruch";
			this.tbNoteWordWrap.Click += new System.EventHandler(this.mnuViewWordWrap_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(6, 23);
			// 
			// tbNoteExecuteSel
			// 
			this.tbNoteExecuteSel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbNoteExecuteSel.Image = global::NoteItDown.Properties.Resources.StartSel;
			this.tbNoteExecuteSel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbNoteExecuteSel.Name = "tbNoteExecuteSel";
			this.tbNoteExecuteSel.Size = new System.Drawing.Size(23, 20);
			this.tbNoteExecuteSel.Text = "toolStripButton1";
			this.tbNoteExecuteSel.Click += new System.EventHandler(this.mnuExtrasExecuteSel_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 23);
			// 
			// tbNoteSearchReplace
			// 
			this.tbNoteSearchReplace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbNoteSearchReplace.Image = global::NoteItDown.Properties.Resources.Replace;
			this.tbNoteSearchReplace.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbNoteSearchReplace.Name = "tbNoteSearchReplace";
			this.tbNoteSearchReplace.Size = new System.Drawing.Size(23, 20);
			this.tbNoteSearchReplace.Text = "toolStripButton1";
			this.tbNoteSearchReplace.Click += new System.EventHandler(this.mnuViewSearchReplace_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(6, 23);
			// 
			// tbNoteIncSearchLabel
			// 
			this.tbNoteIncSearchLabel.Name = "tbNoteIncSearchLabel";
			this.tbNoteIncSearchLabel.Size = new System.Drawing.Size(42, 20);
			this.tbNoteIncSearchLabel.Text = "Suche:";
			// 
			// tbNoteIncSearch
			// 
			this.tbNoteIncSearch.DropDownWidth = 400;
			this.tbNoteIncSearch.Name = "tbNoteIncSearch";
			this.tbNoteIncSearch.Size = new System.Drawing.Size(200, 23);
			this.tbNoteIncSearch.Enter += new System.EventHandler(this.tbNoteIncSearch_Enter);
			this.tbNoteIncSearch.Leave += new System.EventHandler(this.tbNoteIncSearch_Leave);
			this.tbNoteIncSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNoteIncSearch_KeyDown);
			this.tbNoteIncSearch.TextChanged += new System.EventHandler(this.tbNoteIncSearch_TextChanged);
			// 
			// tbNoteInsertLine
			// 
			this.tbNoteInsertLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbNoteInsertLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tbNoteInsertLineItem1,
			this.tbNoteInsertLineItem2,
			this.tbNoteInsertLineItem3,
			this.tbNoteInsertLineItem4,
			this.tbNoteInsertLineItem5,
			this.tbNoteInsertLineItem6,
			this.tbNoteInsertLineItem7,
			this.tbNoteInsertLineItem8,
			this.tbNoteInsertLineItem9});
			this.tbNoteInsertLine.Image = global::NoteItDown.Properties.Resources.TextLine;
			this.tbNoteInsertLine.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbNoteInsertLine.Name = "tbNoteInsertLine";
			this.tbNoteInsertLine.Size = new System.Drawing.Size(29, 20);
			// 
			// tbNoteInsertLineItem1
			// 
			this.tbNoteInsertLineItem1.Name = "tbNoteInsertLineItem1";
			this.tbNoteInsertLineItem1.Size = new System.Drawing.Size(184, 22);
			this.tbNoteInsertLineItem1.Text = "##########";
			this.tbNoteInsertLineItem1.Click += new System.EventHandler(this.tbNoteInsertLineItem_Click);
			// 
			// tbNoteInsertLineItem2
			// 
			this.tbNoteInsertLineItem2.Name = "tbNoteInsertLineItem2";
			this.tbNoteInsertLineItem2.Size = new System.Drawing.Size(184, 22);
			this.tbNoteInsertLineItem2.Text = "**********";
			this.tbNoteInsertLineItem2.Click += new System.EventHandler(this.tbNoteInsertLineItem_Click);
			// 
			// tbNoteInsertLineItem3
			// 
			this.tbNoteInsertLineItem3.Name = "tbNoteInsertLineItem3";
			this.tbNoteInsertLineItem3.Size = new System.Drawing.Size(184, 22);
			this.tbNoteInsertLineItem3.Text = "----------";
			this.tbNoteInsertLineItem3.Click += new System.EventHandler(this.tbNoteInsertLineItem_Click);
			// 
			// tbNoteInsertLineItem4
			// 
			this.tbNoteInsertLineItem4.Name = "tbNoteInsertLineItem4";
			this.tbNoteInsertLineItem4.Size = new System.Drawing.Size(184, 22);
			this.tbNoteInsertLineItem4.Text = "++++++++++";
			this.tbNoteInsertLineItem4.Click += new System.EventHandler(this.tbNoteInsertLineItem_Click);
			// 
			// tbNoteInsertLineItem5
			// 
			this.tbNoteInsertLineItem5.Name = "tbNoteInsertLineItem5";
			this.tbNoteInsertLineItem5.Size = new System.Drawing.Size(184, 22);
			this.tbNoteInsertLineItem5.Text = "~~~~~~~~~~";
			this.tbNoteInsertLineItem5.Click += new System.EventHandler(this.tbNoteInsertLineItem_Click);
			// 
			// tbNoteInsertLineItem6
			// 
			this.tbNoteInsertLineItem6.Name = "tbNoteInsertLineItem6";
			this.tbNoteInsertLineItem6.Size = new System.Drawing.Size(184, 22);
			this.tbNoteInsertLineItem6.Text = "@@@@@@@@@@";
			this.tbNoteInsertLineItem6.Click += new System.EventHandler(this.tbNoteInsertLineItem_Click);
			// 
			// tbNoteInsertLineItem7
			// 
			this.tbNoteInsertLineItem7.Name = "tbNoteInsertLineItem7";
			this.tbNoteInsertLineItem7.Size = new System.Drawing.Size(184, 22);
			this.tbNoteInsertLineItem7.Text = ">>>>>>>>>>";
			this.tbNoteInsertLineItem7.Click += new System.EventHandler(this.tbNoteInsertLineItem_Click);
			// 
			// tbNoteInsertLineItem8
			// 
			this.tbNoteInsertLineItem8.Name = "tbNoteInsertLineItem8";
			this.tbNoteInsertLineItem8.Size = new System.Drawing.Size(184, 22);
			this.tbNoteInsertLineItem8.Text = "<<<<<<<<<<";
			this.tbNoteInsertLineItem8.Click += new System.EventHandler(this.tbNoteInsertLineItem_Click);
			// 
			// tbNoteInsertLineItem9
			// 
			this.tbNoteInsertLineItem9.Name = "tbNoteInsertLineItem9";
			this.tbNoteInsertLineItem9.Size = new System.Drawing.Size(184, 22);
			this.tbNoteInsertLineItem9.Text = "__________";
			this.tbNoteInsertLineItem9.Click += new System.EventHandler(this.tbNoteInsertLineItem_Click);
			// 
			// notifyMain
			// 
			this.notifyMain.ContextMenuStrip = this.pmnuNotify;
			this.notifyMain.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyMain.Icon")));
			this.notifyMain.Text = "NoteItDown";
			this.notifyMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyMain_MouseClick);
			// 
			// pmnuNotify
			// 
			this.pmnuNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.pmnuNotifyShow,
			this.toolStripMenuItem10,
			this.pmnuNotifyExit});
			this.pmnuNotify.Name = "pmnuNotify";
			this.pmnuNotify.Size = new System.Drawing.Size(127, 54);
			// 
			// pmnuNotifyShow
			// 
			this.pmnuNotifyShow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pmnuNotifyShow.Name = "pmnuNotifyShow";
			this.pmnuNotifyShow.Size = new System.Drawing.Size(126, 22);
			this.pmnuNotifyShow.Text = "&Anzeigen";
			this.pmnuNotifyShow.Click += new System.EventHandler(this.pmnuNotifyShow_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(123, 6);
			// 
			// pmnuNotifyExit
			// 
			this.pmnuNotifyExit.Image = global::NoteItDown.Properties.Resources.Exit;
			this.pmnuNotifyExit.Name = "pmnuNotifyExit";
			this.pmnuNotifyExit.Size = new System.Drawing.Size(126, 22);
			this.pmnuNotifyExit.Text = "B&eenden";
			this.pmnuNotifyExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// dlgColor
			// 
			this.dlgColor.AnyColor = true;
			this.dlgColor.FullOpen = true;
			// 
			// timerAutoSave
			// 
			this.timerAutoSave.Interval = 60000;
			this.timerAutoSave.Tick += new System.EventHandler(this.timerAutoSave_Tick);
			// 
			// pdPrintDocument
			// 
			this.pdPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.pdPrintDocument_BeginPrint);
			this.pdPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdPrintDocument_PrintPage);
			// 
			// dlgPrint
			// 
			this.dlgPrint.Document = this.pdPrintDocument;
			this.dlgPrint.UseEXDialog = true;
			// 
			// dlgPrintPreview
			// 
			this.dlgPrintPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.dlgPrintPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.dlgPrintPreview.ClientSize = new System.Drawing.Size(400, 300);
			this.dlgPrintPreview.Document = this.pdPrintDocument;
			this.dlgPrintPreview.Enabled = true;
			this.dlgPrintPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("dlgPrintPreview.Icon")));
			this.dlgPrintPreview.Name = "dlgPrintPreview";
			this.dlgPrintPreview.ShowIcon = false;
			this.dlgPrintPreview.UseAntiAlias = true;
			this.dlgPrintPreview.Visible = false;
			// 
			// formMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(891, 474);
			this.Controls.Add(this.scMain);
			this.Controls.Add(this.ssMain);
			this.Controls.Add(this.tbMain);
			this.Controls.Add(this.mnuMain);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.mnuMain;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "formMain";
			this.Text = "NoteItDown";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formMain_FormClosing);
			this.Load += new System.EventHandler(this.formMain_Load);
			this.Shown += new System.EventHandler(this.formMain_Shown);
			this.SizeChanged += new System.EventHandler(this.formMain_SizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formMain_KeyDown);
			this.Move += new System.EventHandler(this.formMain_Move);
			this.Resize += new System.EventHandler(this.formMain_Resize);
			this.mnuMain.ResumeLayout(false);
			this.mnuMain.PerformLayout();
			this.tbMain.ResumeLayout(false);
			this.tbMain.PerformLayout();
			this.ssMain.ResumeLayout(false);
			this.ssMain.PerformLayout();
			this.scMain.Panel1.ResumeLayout(false);
			this.scMain.Panel2.ResumeLayout(false);
			this.scMain.Panel2.PerformLayout();
			this.scMain.ResumeLayout(false);
			this.pnlSearchReplace.ResumeLayout(false);
			this.pnlSearchReplace.PerformLayout();
			this.grpSearchOptions.ResumeLayout(false);
			this.grpSearchOptions.PerformLayout();
			this.pmnuNotes.ResumeLayout(false);
			this.pmnuEdit.ResumeLayout(false);
			this.tbFormat.ResumeLayout(false);
			this.tbFormat.PerformLayout();
			this.tbNote.ResumeLayout(false);
			this.tbNote.PerformLayout();
			this.pmnuNotify.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip mnuMain;
		private System.Windows.Forms.ToolStrip tbMain;
		private System.Windows.Forms.StatusStrip ssMain;
		private System.Windows.Forms.SplitContainer scMain;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
		private System.Windows.Forms.TreeView tvNotes;
		private System.Windows.Forms.ToolStrip tbFormat;
		private System.Windows.Forms.TextBox txtNoteBack;
		private System.Windows.Forms.ToolStripButton tbFormatText;
		private System.Windows.Forms.ContextMenuStrip pmnuNotes;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotesAddFolder;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotesAddNote;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotesRename;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotesDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ContextMenuStrip pmnuEdit;
		private System.Windows.Forms.ToolStripMenuItem pmnuEditSelectAll;
		private System.Windows.Forms.ToolStripButton tbMainSave;
		private System.Windows.Forms.ToolStripMenuItem pmnuEditUndo;
		private System.Windows.Forms.ToolStripMenuItem pmnuEditRedo;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem pmnuEditCut;
		private System.Windows.Forms.ToolStripMenuItem pmnuEditCopy;
		private System.Windows.Forms.ToolStripMenuItem pmnuEditPaste;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripStatusLabel tsslLeft;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotesMove;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotesMoveUp;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotesMoveDown;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotesMoveLeft;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotesMoveRight;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbFormatBold;
		private System.Windows.Forms.ToolStripButton tbFormatItalic;
		private System.Windows.Forms.ToolStripButton tbFormatUnderline;
		private System.Windows.Forms.ToolStripButton tbFormatStrikeout;
		private System.Windows.Forms.ToolStripComboBox tbFormatFontName;
		private System.Windows.Forms.ToolStripComboBox tbFormatFontSize;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tbFormatIndent;
		private System.Windows.Forms.ToolStripButton tbFormatUnindent;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tbFormatAlignLeft;
		private System.Windows.Forms.ToolStripButton tbFormatAlignCenter;
		private System.Windows.Forms.ToolStripButton tbFormatAlignRight;
		private System.Windows.Forms.ToolStripMenuItem mnuExtras;
		private System.Windows.Forms.ToolStripMenuItem mnuExtrasSettings;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpWebsite;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpEMail;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpSupport;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
		private System.Windows.Forms.NotifyIcon notifyMain;
		private System.Windows.Forms.ContextMenuStrip pmnuNotify;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotifyShow;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotifyExit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton tbFormatListBullets;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tbFormatForeColor;
		private System.Windows.Forms.ToolStripButton tbFormatBackColor;
		private System.Windows.Forms.ColorDialog dlgColor;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton tbFormatBackgroundColor;
		private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem mnuView;
		private System.Windows.Forms.ToolStripMenuItem mnuViewWordWrap;
		private System.Windows.Forms.ToolStripButton tbMainAddNote;
		private System.Windows.Forms.ToolStripButton tbMainAddFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton tbFormatFont;
		private System.Windows.Forms.FontDialog dlgFont;
		private System.Windows.Forms.ToolStripMenuItem mnuInsert;
		private System.Windows.Forms.ToolStripMenuItem mnuInsertDate;
		private System.Windows.Forms.ToolStripMenuItem mnuInsertTime;
		private System.Windows.Forms.ToolStripMenuItem mnuInsertDateTime;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem mnuViewTopMost;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripButton tbMainMoveUp;
		private System.Windows.Forms.ToolStripButton tbMainMoveDown;
		private System.Windows.Forms.ToolStripButton tbMainMoveLeft;
		private System.Windows.Forms.ToolStripButton tbMainMoveRight;
		private System.Windows.Forms.ToolStripMenuItem mnuExtrasExecuteSel;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem mnuFileFind;
		private System.Windows.Forms.RichTextBox rtfTemp;
		private System.Windows.Forms.ToolStrip tbNote;
		private System.Windows.Forms.ToolStripButton tbNoteWordWrap;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripLabel tbNoteIncSearchLabel;
		private System.Windows.Forms.ToolStripComboBox tbNoteIncSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripButton tbNoteExecuteSel;
		private System.Windows.Forms.ToolStripButton tbMainFind;
		private System.Windows.Forms.Timer timerAutoSave;
		private System.Windows.Forms.ToolStripMenuItem pmnuNotesProperties;
		private System.Windows.Forms.ToolStripButton tbNoteSearchReplace;
		private System.Windows.Forms.Panel pnlSearchReplace;
		private System.Windows.Forms.Button btnReplaceAll;
		private System.Windows.Forms.GroupBox grpSearchOptions;
		private System.Windows.Forms.CheckBox chkSearchCase;
		private System.Windows.Forms.Label lblSearchDir;
		private System.Windows.Forms.RadioButton rbSearchNext;
		private System.Windows.Forms.RadioButton rbSearchPrev;
		private System.Windows.Forms.Button btnReplace;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.ComboBox cmbReplace;
		private System.Windows.Forms.ComboBox cmbSearch;
		private System.Windows.Forms.Label lblReplace;
		private System.Windows.Forms.Label lblSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
		private System.Windows.Forms.ToolStripMenuItem mnuViewSearchReplace;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripDropDownButton tbNoteInsertLine;
		private System.Windows.Forms.ToolStripMenuItem tbNoteInsertLineItem1;
		private System.Windows.Forms.ToolStripMenuItem tbNoteInsertLineItem2;
		private System.Windows.Forms.ToolStripMenuItem tbNoteInsertLineItem3;
		private System.Windows.Forms.ToolStripMenuItem tbNoteInsertLineItem4;
		private System.Windows.Forms.ToolStripMenuItem tbNoteInsertLineItem5;
		private System.Windows.Forms.ToolStripMenuItem tbNoteInsertLineItem6;
		private System.Windows.Forms.ToolStripMenuItem tbNoteInsertLineItem7;
		private System.Windows.Forms.ToolStripMenuItem tbNoteInsertLineItem8;
		private System.Windows.Forms.ToolStripMenuItem tbNoteInsertLineItem9;
		private System.Windows.Forms.ImageList ilNotes;
		private PrintableRichTextBox.PrintableRichTextBox rtfEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
		private System.Windows.Forms.ToolStripMenuItem mnuFilePrint;
		private System.Windows.Forms.ToolStripMenuItem mnuFilePrintPreview;
		private System.Drawing.Printing.PrintDocument pdPrintDocument;
		private System.Windows.Forms.PrintDialog dlgPrint;
		private System.Windows.Forms.PrintPreviewDialog dlgPrintPreview;
	}
}
