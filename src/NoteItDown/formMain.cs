/*
 * Runs the main window of a notes program: a tree on the left lists folders and notes, and one
 * rich text editor on the right shows the selected note. Note nodes carry an int Tag that indexes
 * Notes.NotesList, folder nodes carry the string "F", and rtfEdit.Tag holds the index of the note
 * on screen, or null when none is shown. UpdateNote copies the editor back into that list entry
 * and runs before every note switch, save, search, settings dialog and close, so the list is
 * current whenever it is read. Load reads settings and language and fills the controls, Shown
 * loads the note database, and FormClosing saves it and may minimize instead of closing. Character
 * formatting goes through the hidden rtfTemp editor, and several bool fields stop event handlers
 * from reacting while the code itself changes the editor or the font boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using NoteItDown.Properties;

namespace NoteItDown
{
	public partial class formMain : Form
	{
		/// <summary>
		/// Builds the designer controls first, because the next line needs tbNoteIncSearch to
		/// exist.
		/// </summary>
		public formMain()
		{
			this.InitializeComponent();
			// The handler is attached to the ComboBox hosted inside the tool strip item, not to
			// the item itself; it lets Ctrl key combinations reach the box as ordinary input.
			this.tbNoteIncSearch.ComboBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.tbNoteIncSearchComboBox_PreviewKeyDown);
		}
		#region Hilfsroutinen
		/// <summary>
		/// Tab stops handed to rtfEdit.SelectionTabs. Load fills all 32 slots with positions 20
		/// apart, so the stops lie at 20, 40 and so on up to 640.
		/// </summary>
		private int[] privTabWidthArray = new int[32];
		/// <summary>
		/// Text typed in place of the Tab key when Settings.Editor.UseTabSpace is on.
		/// UpdateSettings builds it as TabSpaceWidth spaces and leaves it empty otherwise.
		/// </summary>
		private string privTabSpaceWidthString = "";
		/// <summary>
		/// Set only by the Exit command, so that FormClosing really closes instead of minimizing
		/// when MinimizeOnClose is on.
		/// </summary>
		private bool privExitApp;
		/// <summary>
		/// Set when Shown cannot load the database. FormClosing then neither asks, nor saves, nor
		/// minimizes.
		/// </summary>
		private bool privLoadFailed;
		/// <summary>
		/// While true, Move, Resize and SizeChanged do not copy the window bounds into
		/// Settings.Window. Load sets it around restoring the saved size and position, so the
		/// intermediate values are not written back.
		/// </summary>
		private bool privNoPosSizeUpdate;
		/// <summary>
		/// While true, rtfEdit_SelectionChanged returns at once. It is set around code that
		/// replaces editor content or selection, so the format toolbar is not refreshed from
		/// half-changed text.
		/// </summary>
		private bool privNoSelectionChangedUpdate;
		/// <summary>
		/// True while the incremental search box has focus. The font name and size handlers then
		/// leave focus where it is instead of moving it to the editor.
		/// </summary>
		private bool privNoSetFocus;
		/// <summary>
		/// True while rtfEdit_SelectionChanged writes the current font into the name and size
		/// boxes, so that their change handlers do not apply that font to the selection again.
		/// </summary>
		private bool privNoFontUpdate;
		/// <summary>
		/// Tells SaveNotes whether the user asked to save or the timer fired. Only AutoSave may
		/// redirect the write to a separate file.
		/// </summary>
		private enum ESaveNotesMode
		{
			User = 1,
			AutoSave = 2
		}
		/// <summary>
		/// Applies the loaded language to the window. It sets the UI font and then the text of
		/// every menu, tool bar button, context menu item and search panel control from Lng.Str,
		/// with the German text as each fallback. Call it after Lng.LoadLanguage, as Load and
		/// mnuLanguageItem_Click do.
		/// </summary>
		private void UpdateLanguage()
		{
			int privFontSize;
			// A font size that Convert cannot read as a whole number falls back to 8 points.
			try
			{
				privFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
			}
			catch
			{
				privFontSize = 8;
			}
			// The same font is handed on to the menu, the main tool bar and the status bar
			// explicitly, so they match the window font.
			this.Font = new System.Drawing.Font(Lng.Str("General.Font.Name", "Tahoma"), privFontSize);
			this.mnuMain.Font = this.Font;
			this.tbMain.Font = this.Font;
			this.ssMain.Font = this.Font;
			string privStr = Lng.Str("Main.mnuLanguage", "Sprache");
			// The language menu always keeps the English word. For example "Sprache" becomes
			// "Sprache / Language", while a language whose text is already "Language" shows it
			// alone.
			if (privStr != "Language")
			{
				privStr = privStr + " / Language";
			}
			this.mnuLanguage.Text = privStr;
			this.mnuFile.Text = Lng.Str("Main.mnuFile", "&Datei");
			this.mnuFileSave.Text = Lng.Str("Main.mnuFileSave", "&Speichern");
			this.mnuFileFind.Text = Lng.Str("Main.mnuFileFind", "Notizen &finden...");
			this.mnuFilePrintPreview.Text = Lng.Str("Main.mnuFilePrintPreview", "Druck&vorschau...");
			this.mnuFilePrint.Text = Lng.Str("Main.mnuFilePrint", "&Drucken...");
			this.mnuFileExit.Text = Lng.Str("Main.mnuFileExit", "B&eenden");
			this.mnuView.Text = Lng.Str("Main.mnuView", "&Ansicht");
			this.mnuViewWordWrap.Text = Lng.Str("Main.mnuViewWordWrap", "Automatischer &Zeilenumbruch");
			this.mnuViewSearchReplace.Text = Lng.Str("Main.mnuViewSearchReplace", "&Suchen und Ersetzen");
			this.mnuViewTopMost.Text = Lng.Str("Main.mnuViewTopMost", "Programmfenster &oben halten");
			this.mnuInsert.Text = Lng.Str("Main.mnuInsert", "&Einfügen");
			this.mnuInsertDateTime.Text = Lng.Str("Main.mnuInsertDateTime", "Dat&um und Uhrzeit");
			this.mnuInsertDate.Text = Lng.Str("Main.mnuInsertDate", "&Datum");
			this.mnuInsertTime.Text = Lng.Str("Main.mnuInsertTime", "Uhr&zeit");
			this.mnuExtras.Text = Lng.Str("Main.mnuExtras", "&Extras");
			this.mnuExtrasExecuteSel.Text = Lng.Str("Main.mnuExtrasExecuteSel", "&Auswahl ausführen");
			this.mnuExtrasSettings.Text = Lng.Str("Main.mnuExtrasSettings", "&Einstellungen...");
			this.mnuHelp.Text = Lng.Str("Main.mnuHelp", "&Hilfe");
			this.mnuHelpHelp.Text = Lng.Str("Main.mnuHelpHelp", "&Hilfe");
			this.mnuHelpWebsite.Text = Lng.Str("Main.mnuHelpWebsite", "Produktseite im &Web besuchen");
			this.mnuHelpEMail.Text = Lng.Str("Main.mnuHelpEMail", "E-&Mail an den Autor senden");
			// The third argument is filled into the {0} placeholder of the text, here the product
			// name.
			this.mnuHelpSupport.Text = Lng.Str("Main.mnuHelpDonate", "{0} &unterstützen", "NoteItDown");
			this.mnuHelpAbout.Text = Lng.Str("Main.mnuHelpAbout", "&Info über {0}", "NoteItDown");
			this.tbMainSave.ToolTipText = Lng.Str("Main.tbMainSave", "Speichern");
			this.tbMainFind.ToolTipText = Lng.Str("Main.tbMainFind", "Notizen finden");
			this.tbMainAddNote.ToolTipText = Lng.Str("Main.tbMainAddNote", "Neue Notiz erstellen");
			this.tbMainAddFolder.ToolTipText = Lng.Str("Main.tbMainAddFolder", "Neuen Ordner erstellen");
			this.tbMainMoveUp.ToolTipText = Lng.Str("Main.tbMainMoveUp", "Nach oben verschieben");
			this.tbMainMoveDown.ToolTipText = Lng.Str("Main.tbMainMoveDown", "Nach unten verschieben");
			this.tbMainMoveRight.ToolTipText = Lng.Str("Main.tbMainMoveRight", "Einrücken");
			this.tbMainMoveLeft.ToolTipText = Lng.Str("Main.tbMainMoveLeft", "Ausrücken");
			this.tbNoteWordWrap.ToolTipText = Lng.Str("Main.tbNoteWordWrap", "Automatischer Zeilenumbruch");
			this.tbNoteExecuteSel.ToolTipText = Lng.Str("Main.tbNoteExecuteSel", "Auswahl ausführen");
			this.tbNoteSearchReplace.ToolTipText = Lng.Str("Main.tbNoteSearchReplace", "Suchen und Ersetzen");
			this.tbNoteIncSearchLabel.Text = Lng.Str("Main.tbNoteIncSearchLabel", "Suchen:");
			this.tbNoteInsertLine.ToolTipText = Lng.Str("Main.tbNoteInsertLine", "Trennlinie einfügen");
			this.tbFormatFont.ToolTipText = Lng.Str("Main.tbFormatFont", "Schriftart auswählen");
			this.tbFormatFontName.ToolTipText = Lng.Str("Main.tbFormatFontName", "Schriftart");
			this.tbFormatFontSize.ToolTipText = Lng.Str("Main.tbFormatFontSize", "Schriftgröße");
			this.tbFormatBold.ToolTipText = Lng.Str("Main.tbFormatBold", "Fett");
			this.tbFormatItalic.ToolTipText = Lng.Str("Main.tbFormatItalic", "Kursiv");
			this.tbFormatUnderline.ToolTipText = Lng.Str("Main.tbFormatUnderline", "Unterstrichen");
			this.tbFormatStrikeout.ToolTipText = Lng.Str("Main.tbFormatStrikeout", "Durchgestrichen");
			this.tbFormatForeColor.ToolTipText = Lng.Str("Main.tbFormatForeColor", "Textfarbe");
			this.tbFormatBackColor.ToolTipText = Lng.Str("Main.tbFormatBackColor", "Hintergrundfarbe");
			this.tbFormatAlignLeft.ToolTipText = Lng.Str("Main.tbFormatAlignLeft", "Linksbündig");
			this.tbFormatAlignCenter.ToolTipText = Lng.Str("Main.tbFormatAlignCenter", "Zentriert");
			this.tbFormatAlignRight.ToolTipText = Lng.Str("Main.tbFormatAlignRight", "Rechtsbündig");
			this.tbFormatIndent.ToolTipText = Lng.Str("Main.tbFormatIndent", "Einrücken");
			this.tbFormatUnindent.ToolTipText = Lng.Str("Main.tbFormatUnindent", "Ausrücken");
			this.tbFormatListBullets.ToolTipText = Lng.Str("Main.tbFormatListBullets", "Liste");
			this.tbFormatBackgroundColor.ToolTipText = Lng.Str("Main.tbFormatBackgroundColor", "Hindergrundfarbe der Notiz");
			this.tbFormatText.ToolTipText = Lng.Str("Main.tbFormatText", "Alle Formatierungen entfernen");
			this.pmnuNotesAddNote.Text = Lng.Str("Main.pmnuNotesAddNote", "Neue &Notiz erstellen");
			this.pmnuNotesAddFolder.Text = Lng.Str("Main.pmnuNotesAddFolder", "Neuen &Ordner erstellen");
			this.pmnuNotesRename.Text = Lng.Str("Main.pmnuNotesRename", "&Umbenennen");
			this.pmnuNotesDelete.Text = Lng.Str("Main.pmnuNotesDelete", "&Löschen");
			this.pmnuNotesMove.Text = Lng.Str("Main.pmnuNotesMove", "&Verschieben");
			this.pmnuNotesMoveUp.Text = Lng.Str("Main.pmnuNotesMoveUp", "Nach &oben");
			this.pmnuNotesMoveDown.Text = Lng.Str("Main.pmnuNotesMoveDown", "Nach &unten");
			this.pmnuNotesMoveRight.Text = Lng.Str("Main.pmnuNotesMoveRight", "&Einrücken");
			this.pmnuNotesMoveLeft.Text = Lng.Str("Main.pmnuNotesMoveLeft", "&Ausrücken");
			this.pmnuNotesProperties.Text = Lng.Str("Main.pmnuNotesProperties", "&Eigenschaften...");
			this.pmnuEditUndo.Text = Lng.Str("Main.pmnuEditUndo", "&Rückgängig");
			this.pmnuEditRedo.Text = Lng.Str("Main.pmnuEditRedo", "&Wiederherstellen");
			this.pmnuEditCut.Text = Lng.Str("Main.pmnuEditCut", "Auss&chneiden");
			this.pmnuEditCopy.Text = Lng.Str("Main.pmnuEditCopy", "&Kopieren");
			this.pmnuEditPaste.Text = Lng.Str("Main.pmnuEditPaste", "&Einfügen");
			this.pmnuEditSelectAll.Text = Lng.Str("Main.pmnuEditSelectAll", "&Alles auswählen");
			this.pmnuNotifyShow.Text = Lng.Str("Main.pmnuNotifyShow", "&Anzeigen");
			this.pmnuNotifyExit.Text = Lng.Str("Main.pmnuNotifyExit", "B&eenden");
			// The root node exists only after Shown has loaded the database. At Load time this
			// rename is skipped, and Shown sets the same text itself.
			if (this.tvNotes.Nodes.Count > 0)
			{
				this.tvNotes.Nodes[0].Text = Lng.Str("Main.tvNotesRoot", "Notizen");
			}
			this.lblSearch.Text = Lng.Str("Main.lblSearch", "Suchen nach:");
			this.lblReplace.Text = Lng.Str("Main.lblReplace", "Ersetzen durch:");
			this.grpSearchOptions.Text = Lng.Str("Main.grpSearchOptions", "Suchoptionen");
			this.chkSearchCase.Text = Lng.Str("Main.chkSearchCase", "Groß-/Kleinschreibung beachten");
			this.lblSearchDir.Text = Lng.Str("Main.lblSearchDir", "Suchrichtung:");
			this.rbSearchNext.Text = Lng.Str("Main.rbSearchNext", "Vorwärts");
			this.rbSearchPrev.Text = Lng.Str("Main.rbSearchPrev", "Rückwärts");
			this.btnSearch.Text = Lng.Str("Main.btnSearch", "Suchen");
			this.btnReplace.Text = Lng.Str("Main.btnReplace", "Ersetzen");
			this.btnReplaceAll.Text = Lng.Str("Main.btnReplaceAll", "Alle ersetzen");
		}
		/// <summary>
		/// Handler for each language entry that Lng.UpdateLanguageListMenu adds. It moves the check
		/// mark to the clicked entry, loads that language by the entry's text, stores the result in
		/// the settings and relabels the whole window.
		/// </summary>
		private void mnuLanguageItem_Click(object sender, EventArgs e)
		{
			foreach (ToolStripMenuItem privItem in this.mnuLanguage.DropDownItems)
			{
				if (privItem.Checked)
				{
					privItem.Checked = false;
				}
			}
			((ToolStripMenuItem)sender).Checked = true;
			Lng.LoadLanguage(sender.ToString());
			// Lng.CurrentLanguage is stored rather than the clicked text, so the settings hold
			// whatever name the loader settled on.
			Settings.General.Language = Lng.CurrentLanguage;
			this.UpdateLanguage();
		}
		/// <summary>
		/// WM_COPYDATA is treated as a request to bring this instance to the front and is not passed
		/// on.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// Behandlungsroutine für Meldungen
			if (m.Msg == WinAPI.WM_COPYDATA)
			{
				// Es wird versucht, eine zweite Programminstanz zu starten
				this.Cursor = Cursors.WaitCursor;
				// ShowMainForm also brings the window back when it is hidden behind the tray icon,
				// not only when it is minimized.
				this.ShowMainForm();
				this.Refresh();
				this.Cursor = Cursors.Default;
				return;
			}
			// A minimize is handled here in full and never reaches base.WndProc. With
			// ShowInNotifyOnMinimize the window hides and only the tray icon stays visible;
			// otherwise WindowState is set to Minimized.
			if (m.Msg == WinAPI.WM_SIZE && (int)m.WParam == 1)
			{
				// WM_SIZE mit SIZE_MINIMIZED (Fenster wird minimiert)
				if (Settings.General.ShowInNotifyOnMinimize)
				{
					this.notifyMain.Visible = true;
					this.Visible = false;
					return;
				}
				this.WindowState = FormWindowState.Minimized;
				return;
			}
			base.WndProc(ref m);
		}
		#endregion Hilfsroutinen

		#region Ereignisse

		#region Anwendungsinit und -ende

		/// <summary>
		/// Prepares the window while it is hidden. Settings must be initialized and loaded before
		/// the language, because the language name comes from them, and UpdateLanguage must follow
		/// LoadLanguage. The database itself is loaded later, in formMain_Shown.
		/// </summary>
		private void formMain_Load(object sender, EventArgs e)
		{
			this.Visible = false;

			// Einstellungen initialisieren und laden
			Settings.Initialize();
			Settings.Load();

			// Sprachdatei laden und Anwendung anpassen
			Lng.LoadLanguage(Settings.General.Language);

			// Menü "Sprachen" aktualisieren
			Lng.UpdateLanguageListMenu(this.mnuLanguage, new EventHandler(this.mnuLanguageItem_Click));

			// Benutzeroberfläche an die Sprachdatei anpassen
			this.UpdateLanguage();

			// Alle installierten Fonts in die Combobox einfügen
			var fonts = new System.Drawing.Text.InstalledFontCollection();
			// Every installed font family becomes one entry of the font name box, listed by family
			// name.
			foreach (var font in fonts.Families)
			{
				this.tbFormatFontName.Items.Add(font.Name);
			}

			// Symbole für Ordner- und Textdokument-Symbole in eine ImageList laden
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Notes);
			// The order of these Add calls, starting with Notes just above, fixes the image
			// indices used elsewhere. 0 is Notes, 1 Folder, 2 to 9 the Folder_L colours, 10 to 17
			// Folder_M, 18 to 25 Folder_D, 26 to 33 Note_L, 34 to 41 Note_M, 42 to 49 Note_D and
			// 50 Note_Yellow. Inserting or reordering an image shifts the indices 18 and 28 that
			// new folders and notes receive.
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_L_Yellow);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_L_Green);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_L_Cyan);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_L_Blue);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_L_Violet);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_L_Pink);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_L_Red);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_L_Gray);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_M_Yellow);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_M_Green);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_M_Cyan);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_M_Blue);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_M_Violet);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_M_Pink);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_M_Red);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_M_Gray);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_D_Yellow);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_D_Green);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_D_Cyan);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_D_Blue);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_D_Violet);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_D_Pink);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_D_Red);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Folder_D_Gray);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_L_Yellow);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_L_Green);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_L_Cyan);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_L_Blue);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_L_Violet);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_L_Pink);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_L_Red);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_L_Gray);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_M_Yellow);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_M_Green);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_M_Cyan);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_M_Blue);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_M_Violet);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_M_Pink);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_M_Red);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_M_Gray);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_D_Yellow);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_D_Green);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_D_Cyan);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_D_Blue);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_D_Violet);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_D_Pink);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_D_Red);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_D_Gray);
			this.ilNotes.Images.Add(NoteItDown.Properties.Resources.Note_Yellow);

			// Gängige Schriftgrößen in die Combobox einfügen
			byte[] privFontSizes = {6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72};
			// Sizes are stored as text, the same form in which rtfEdit_SelectionChanged writes the
			// rounded size back and the size handler parses it.
			foreach (byte privSize in privFontSizes)
			{
				this.tbFormatFontSize.Items.Add(privSize.ToString());
			}

			// Tabulatorenarrays ausfüllen
			int privTabPos = 0;
			// Each step adds 20, so the stop for i = 0 is 20 and the stop for i = 31 is 640.
			for (int i = 0; i < 32; i++)
			{
				privTabPos += 20; // 20 = 1 cm
				this.privTabWidthArray[i] = privTabPos;
			}

			// Dummy-Editor unsichtbar machen/initialisieren
			this.rtfTemp.Visible = false;
			// rtfTemp stays hidden and zero sized. The formatting handlers use it only as a
			// scratch copy of the selected RTF.
			this.rtfTemp.Height = 0;
			this.rtfTemp.Width = 0;

			// Treeview zuweisen
			this.tvNotes.Dock = DockStyle.Fill;
			// The tree and the search panel are both docked to fill the left split panel. Only one
			// of them is visible at a time, and mnuViewSearchReplace_Click switches between them.
			this.tvNotes.Show();

			// pnlSearchReplace zuweisen
			this.pnlSearchReplace.Dock = DockStyle.Fill;
			this.pnlSearchReplace.Hide();

			// Splitter-Position ermitteln
			this.scMain.SplitterDistance = Settings.Window.SplitterDistance;

			// Oben-Status ermitteln
			this.mnuViewTopMost.Checked = Settings.Window.TopMost;

			// Farben zurückgeben
			this.dlgColor.CustomColors = Settings.General.CustomColors;

			// Inkrementelles Suchfenster erstellen
			foreach (var privTerm in Settings.General.RecentIncSearchTerms)
			{
				// The recent terms go straight into the hosted ComboBox, in the order they were
				// saved by FormClosing.
				this.tbNoteIncSearch.ComboBox.Items.Add(privTerm);
			}

			// Letzte Suchbegriffe ins Fenster übernehmen
			foreach (var privTerm in Settings.General.RecentNoteSearchTerms)
			{
				this.cmbSearch.Items.Add(privTerm);
			}
			foreach (var privTerm in Settings.General.RecentNoteReplaceTerms)
			{
				this.cmbReplace.Items.Add(privTerm);
			}

			// Suchoptionen
			this.chkSearchCase.Checked = Settings.General.NoteSearchCase;
			// Only the backward case needs setting, since the forward button is checked in the
			// designer.
			if (Settings.General.NoteSearchDirPrev)
			{
				this.rbSearchPrev.Checked = true;
			}

			// Den automatischen Zeilenumbruch setzen
			this.mnuViewWordWrap.Checked = Settings.Editor.WordWrap;
			this.tbNoteWordWrap.Checked = Settings.Editor.WordWrap;
			// The menu item, the tool button and the editor all start from the same setting;
			// mnuViewWordWrap_Click keeps them in step afterwards.
			this.rtfEdit.WordWrap = Settings.Editor.WordWrap;

			// PrintPreview-Dialog maximieren
			this.dlgPrintPreview.WindowState = FormWindowState.Maximized;

			// Update Fenterposition/Größe deaktivieren
			this.privNoPosSizeUpdate = true;

			// Höhe und Breite des Fensters festlegen
			this.Height = Settings.Window.Height;
			// Height and Width are set first, because the screen checks below use them.
			this.Width = Settings.Window.Width;

			// Prüfen ob das Fenster noch am Bildschirm liegt
			if (Settings.Window.Top + this.Height > Screen.PrimaryScreen.WorkingArea.Height)
			{
				// A window that would reach past the primary screen's work area is pulled back so
				// its far edge lies on it. For example, with a work area 1040 high, a height of
				// 600 and a saved Top of 700, Top becomes 440.
				Settings.Window.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height;
			}
			if (Settings.Window.Left + this.Width > Screen.PrimaryScreen.WorkingArea.Width)
			{
				Settings.Window.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
			}
			// A value below -1 is reset to 0, for example after the clamp above when the window is
			// larger than the work area. Exactly -1 is kept as the marker for centring below.
			if (Settings.Window.Top < -1)
			{
				Settings.Window.Top = 0;
			}
			if (Settings.Window.Left < -1)
			{
				Settings.Window.Left = 0;
			}

			// Fensterposition festlegen
			if (Settings.Window.Top == -1 || Settings.Window.Left == -1)
			{
				// Fenster soll zentriert werden
				this.Top = Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2;
				// Centring example: a work area 1920 wide and a window width of 800 give Left 560.
				this.Left = Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2;
			}
			else
			{
				// Fenster an diese Position setzen
				this.Top = Settings.Window.Top;
				this.Left = Settings.Window.Left;
			}

			// Letztes Fensterstatus wiederherstellen
			// (Das hat bei mir unter Windows vista unter bestimmten (unbekannten) Umständen nicht funktioniert, bzw. wurde rückgängig gemacht)
			this.WindowState = (FormWindowState)Settings.Window.State;
			// When started with the WindowsStart option and StartWithWindowsMinimized set, the
			// window opens minimized, whatever state was saved.
			if (Fnc.OptionExists(HlpMain.CmdLineArgs, "WindowsStart", false))
			{
				if (Settings.General.StartWithWindowsMinimized)
				{
					if (this.WindowState != FormWindowState.Minimized)
					{
						this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
					}
				}
			}

			// Update Fenterposition/Größe aktivieren
			this.privNoPosSizeUpdate = false;

			// Fenster sichtbar machen
			this.Visible = true;
		}

		/// <summary>
		/// Runs once the window is on screen. It applies TopMost and the editor options, loads the
		/// note database into the tree, releases the loading mutex and applies the remaining
		/// settings. A failed load ends the program here through Close.
		/// </summary>
		private void formMain_Shown(object sender, EventArgs e)
		{
			// Oben-Status setzen
			this.TopMost = Settings.Window.TopMost;

			// Lineale setzen
			this.txtNoteBack_LocationChanged(sender, e);
			// Both txtNoteBack handlers are called directly, so rtfEdit gets its inset position
			// and size now rather than only on the next move or resize.
			this.txtNoteBack_SizeChanged(sender, e);

			// sonstige Einstellungen lde aus den Einstellungen setzen 
			this.rtfEdit.AutoWordSelection = Settings.Editor.AutoWordSelection;
			this.rtfEdit.DetectUrls = Settings.Editor.DetectUrls;
			this.rtfEdit.ShowSelectionMargin = Settings.Editor.ShowSelectionMargin;

			// Datenbank laden / erstellen
			if (Notes.Load(Settings.Config.UserDataPath + "NoteItDown.db", this.tvNotes) < 0)
			{
				MessageBox.Show(Lng.Str("Main.MsgDatabaseLoadErrorText", "Die Datenbank konnte nicht geladen werden."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The tree holds none of the file's notes, so this close neither saves nor minimizes.
				this.privLoadFailed = true;
				this.Close();
				return;
			}
			// The root node gets its text in the current language once the tree is filled.
			if (this.tvNotes.Nodes.Count > 0)
			{
				this.tvNotes.Nodes[0].Text = Lng.Str("Main.tvNotesRoot", "Notizen");
			}

			// Programm als nicht mehr nicht laden andeuten
			if (HlpMain.LoadingMutex != null)
			{
				try
				{
					// ReleaseMutex can throw, for instance when the calling thread does not own
					// the mutex. Any such error is ignored so that startup continues.
					HlpMain.LoadingMutex.ReleaseMutex();
				}
				catch (Exception)
				{
					// ignor
				}
			}

			// UpdateSettings builds the tab string, sets the colours and starts or stops the
			// autosave timer. ToolbarMainUpdate then sets the move buttons for the initial
			// selection.
			this.UpdateSettings();
			this.ToolbarMainUpdate();
			this.tvNotes.Focus();
		}

		/// <summary>
		/// Decides three things in order: whether to minimize instead of closing, whether to save
		/// the database, and which window settings to store. A Cancel answer to the save question
		/// stops the close before any setting is written. Otherwise the settings are saved even
		/// when the window only minimizes.
		/// </summary>
		private void formMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Letzte Änderung am Text speichern
			this.UpdateNote();

			// Prüfen, ob das Fenster geschlossen oder minimiert werden soll
			var privMinimize = Settings.General.MinimizeOnClose;
			// An explicit Exit always closes, whatever MinimizeOnClose says.
			if (this.privExitApp)
			{
				privMinimize = false;
			}
			// Holding exactly Ctrl, with no other modifier, turns the choice around. A user can
			// then close when MinimizeOnClose is on, or minimize when it is off.
			if (Control.ModifierKeys == Keys.Control)
			{
				privMinimize = !privMinimize;
			}
			// Closes not started by the user, such as a Windows shutdown, never minimize, and
			// neither does the close after a failed load.
			if (e.CloseReason != System.Windows.Forms.CloseReason.UserClosing || this.privLoadFailed)
			{
				privMinimize = false;
			}

			// If the editor had focus, moving focus to the tree runs its Leave handler, which
			// stores the note once more before the save below.
			this.tvNotes.Focus();

			// ggfls. Änderungen speichern
			DialogResult res;
			if (this.privLoadFailed)
			{
				res = System.Windows.Forms.DialogResult.No;
			}
			else if (Settings.General.AutoSaveOnExit)
			{
				res = System.Windows.Forms.DialogResult.Yes;
			}
			else
			{
				res = MessageBox.Show(Lng.Str("Main.MsgDatabaseSaveText", "Sollen die Änderungen gespeichert werden?"), this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			}
			// A failed save is reported but does not stop the close.
			if (res == DialogResult.Yes)
			{
				if (Notes.Save(Settings.Config.UserDataPath + "NoteItDown.db", this.tvNotes) < 0)
				{
					MessageBox.Show(Lng.Str("Main.MsgDatabaseSaveErrorText", "Die Datenbank konnte nicht gespeichert werden."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (res == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}

			// Einstellungen zuweisen
			Settings.Window.SplitterDistance = this.scMain.SplitterDistance;
			Settings.Window.TopMost = this.TopMost;
			Settings.General.CustomColors = this.dlgColor.CustomColors;
			// Each recent-term list is rebuilt from its combo box items and keeps their order.
			Settings.General.RecentIncSearchTerms.Clear();
			for (int privIndex = 0; privIndex < this.tbNoteIncSearch.ComboBox.Items.Count; privIndex++)
			{
				Settings.General.RecentIncSearchTerms.Add(this.tbNoteIncSearch.ComboBox.Items[privIndex].ToString());
			}
			Settings.General.RecentNoteSearchTerms.Clear();
			for (int privIndex = 0; privIndex < this.cmbSearch.Items.Count; privIndex++)
			{
				Settings.General.RecentNoteSearchTerms.Add(this.cmbSearch.Items[privIndex].ToString());
			}
			Settings.General.RecentNoteReplaceTerms.Clear();
			for (int privIndex = 0; privIndex < this.cmbReplace.Items.Count; privIndex++)
			{
				Settings.General.RecentNoteReplaceTerms.Add(this.cmbReplace.Items[privIndex].ToString());
			}
			Settings.General.NoteSearchCase = this.chkSearchCase.Checked;
			Settings.General.NoteSearchDirPrev = this.rbSearchPrev.Checked;

			Settings.Editor.WordWrap = this.rtfEdit.WordWrap;

			// Einstellungen speichern
			Settings.Save();

			// rtfEdit.Enter wird beim Runterfahren nicht ausgelöst
			this.rtfEdit.Focus();

			// Normales Schlißen oder Minimieren
			if (privMinimize)
			{
				// Minimizing cancels the close. With ShowInNotifyOnClose the window hides behind
				// the tray icon; otherwise it is minimized to the task bar.
				if (Settings.General.ShowInNotifyOnClose)
				{
					this.notifyMain.Visible = true;
					this.Visible = false;
				}
				else
				{
					this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
				}
				e.Cancel = true;
			}
			else
			{
				e.Cancel = false;
			}
		}

		/// <summary>
		/// KeyPreview is on, so the form sees Escape before the focused control does. This acts
		/// only with CloseWithEsc set. With CloseWithEscConfirm, any answer other than Yes, Cancel
		/// included, leaves the window open. Close then goes through FormClosing, which may still
		/// minimize.
		/// </summary>
		private void formMain_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape && Settings.General.CloseWithEsc)
			{
				// Beenden
				if (Settings.General.CloseWithEscConfirm)
				{
					if (MessageBox.Show(Lng.Str("Main.MsgFormCloseText", "Möchten Sie {0} jetzt beenden?", Application.ProductName), Lng.Str("Main.MsgFormCloseTitle", "{0} beenden", Application.ProductName), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						return;
					}
				}
				e.Handled = true;
				this.Close();
			}
		}

		/// <summary>
		/// Stores the position only in the Normal state, so a maximized or minimized window does
		/// not overwrite the restore position.
		/// </summary>
		private void formMain_Move(object sender, EventArgs e)
		{
			// Position des Fensters im Einstellungsobjekt speichern
			if (this.privNoPosSizeUpdate == false)
			{
				if (this.WindowState == FormWindowState.Normal)
				{
					Settings.Window.Top = this.Top;
					Settings.Window.Left = this.Left;
				}
			}
		}

		/// <summary>
		/// Stores Normal or Maximized but never Minimized, so this value cannot make the next start
		/// open minimized.
		/// </summary>
		private void formMain_Resize(object sender, EventArgs e)
		{
			// Status des Fensters im Einstellungsobjekt speichern
			if (this.privNoPosSizeUpdate == false)
			{
				if (this.WindowState != FormWindowState.Minimized)
				{
					Settings.Window.State = (int)this.WindowState;
				}
			}
		}

		/// <summary>
		/// Like Move, this stores the size only in the Normal state, so a maximized size is not
		/// kept as the restore size.
		/// </summary>
		private void formMain_SizeChanged(object sender, EventArgs e)
		{
			// Größe des Fensters im Einstellungsobjekt speichern
			if (this.privNoPosSizeUpdate == false)
			{
				if (this.WindowState == FormWindowState.Normal)
				{
					Settings.Window.Height = this.Height;
					Settings.Window.Width = this.Width;
				}
			}
		}
		#endregion Anwendungsinit und -ende

		#region Minimierung in den Infobereich der Taskleiste
		/// <summary>
		/// Only a left click restores the window; the right button is left to the tray icon's
		/// context menu.
		/// </summary>
		private void notifyMain_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				this.ShowMainForm();
			}
		}

		private void pmnuNotifyShow_Click(object sender, EventArgs e)
		{
			this.ShowMainForm();
		}
		#endregion Minimierung in den Infobereich der Taskleiste

		#region Datei
		/// <summary>
		/// Saves on the user's request into the main database file, never into the autosave file.
		/// </summary>
		private void mnuFileSave_Click(object sender, EventArgs e)
		{
			this.SaveNotes(ESaveNotesMode.User);
		}

		/// <summary>
		/// The note being edited is stored first, so the dialog sees current data. The dialog gets
		/// the tree, and choosing a result selects its node, which runs tvNotes_AfterSelect and
		/// shows that note. The dialog is disposed after use.
		/// </summary>
		private void mnuFileFind_Click(object sender, EventArgs e)
		{
			this.UpdateNote();
			var privFind = new formFind();
			privFind.TopMost = this.TopMost;
			privFind.pub_TreeView = this.tvNotes;
			if (privFind.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (privFind.pub_SelectedTreeNode != null)
				{
					this.tvNotes.SelectedNode = privFind.pub_SelectedTreeNode;
				}
			}
			privFind.Dispose();
		}

		/// <summary>
		/// dlgPrint is bound to pdPrintDocument in the designer, so Print runs BeginPrint once and
		/// then PrintPage for each page.
		/// </summary>
		private void mnuFilePrint_Click(object sender, EventArgs e)
		{
			if (this.dlgPrint.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.pdPrintDocument.Print();
			}
		}

		private void mnuFilePrintPreview_Click(object sender, EventArgs e)
		{
			// Mono's preview leaves its own controller on the document, so the next print would go to the preview.
			PrintController privController = this.pdPrintDocument.PrintController;
			this.dlgPrintPreview.ShowDialog();
			this.pdPrintDocument.PrintController = privController;
		}

		/// <summary>
		/// Marks an explicit exit so that FormClosing closes instead of minimizing. The tray menu's
		/// exit item uses this handler too.
		/// </summary>
		private void mnuFileExit_Click(object sender, EventArgs e)
		{
			this.privExitApp = true;
			this.Close();
		}
		#endregion Datei

		#region Ansicht
		/// <summary>
		/// The menu item's check state is the source. The tool button and the editor's WordWrap are
		/// set from it, so both entry points toggle the same value.
		/// </summary>
		private void mnuViewWordWrap_Click(object sender, EventArgs e)
		{
			this.mnuViewWordWrap.Checked = !this.mnuViewWordWrap.Checked;
			this.tbNoteWordWrap.Checked = this.mnuViewWordWrap.Checked;
			this.rtfEdit.WordWrap = this.tbNoteWordWrap.Checked;
		}

		/// <summary>
		/// Switches the left panel between the note tree and the search and replace panel, and
		/// keeps the menu item and the tool button checked alike. While the tree is hidden,
		/// ToolbarMainUpdate disables the move buttons.
		/// </summary>
		private void mnuViewSearchReplace_Click(object sender, EventArgs e)
		{
			this.mnuViewSearchReplace.Checked = !this.mnuViewSearchReplace.Checked;
			this.tbNoteSearchReplace.Checked = this.mnuViewSearchReplace.Checked;
			if (this.mnuViewSearchReplace.Checked)
			{
				this.tvNotes.Hide();
				this.pnlSearchReplace.Show();
				this.cmbSearch.Focus();
			}
			else
			{
				this.tvNotes.Show();
				this.pnlSearchReplace.Hide();
			}

			this.ToolbarMainUpdate();
		}

		private void mnuViewTopMost_Click(object sender, EventArgs e)
		{
			this.mnuViewTopMost.Checked = !this.mnuViewTopMost.Checked;
			this.TopMost = this.mnuViewTopMost.Checked;
		}
		#endregion Ansicht

		#region Einfügen
		private void mnuInsertDateTime_Click(object sender, EventArgs e)
		{
			// Replaces the current selection, or inserts at the caret, with the current date and
			// time, both formatted by the current culture.
			this.rtfEdit.SelectedText = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
		}

		private void mnuInsertDate_Click(object sender, EventArgs e)
		{
			this.rtfEdit.SelectedText = DateTime.Now.ToShortDateString();
		}

		private void mnuInsertTime_Click(object sender, EventArgs e)
		{
			this.rtfEdit.SelectedText = DateTime.Now.ToLongTimeString();
		}
		#endregion Einfügen

		#region Extras
		/// <summary>
		/// Opens the selected text with the shell. The text is trimmed, a leading &lt; and a
		/// trailing &gt; are each removed, and a bare mail address gets "mailto:" in front.
		/// Environment variables are then expanded, and anything without ":\", "://" or "mailto:"
		/// is taken as relative to the program folder. For example "&lt;readme.txt&gt;" becomes
		/// Settings.Config.AppPath + "readme.txt". A start failure is reported in a message box.
		/// </summary>
		private void mnuExtrasExecuteSel_Click(object sender, EventArgs e)
		{
			if (this.rtfEdit.SelectedText != null)
			{
				string privFile = this.rtfEdit.SelectedText.Trim();
				if (privFile == "")
				{
					return;
				}
				if (privFile.StartsWith("<"))
				{
					privFile = privFile.Substring(1);
				}
				if (privFile.EndsWith(">"))
				{
					privFile = privFile.Substring(0, privFile.Length - 1);
				}
				if (!privFile.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
				{
					if (Fnc.IsMailAddress(privFile))
					{
						privFile = "mailto:" + privFile;
					}
				}

				privFile = Fnc.ExpandEnvVars(privFile);

				if (privFile.IndexOf(":\\") == -1)
				{
					if (privFile.IndexOf("://") == -1)
					{
						if (privFile.IndexOf("mailto:") == -1)
						{
							privFile = Settings.Config.AppPath + privFile;
						}
					}
				}
				try
				{
					var privProc = new Process();
					privProc.StartInfo.FileName = privFile;
					privProc.StartInfo.UseShellExecute = true;
					privProc.Start();
				}
				catch (Exception)
				{
					MessageBox.Show(Lng.Str("Main.MsgExecuteSelText", "Die Auswahl konnte nicht ausgeführt bzw. geöffnet werden."), Lng.Str("Main.MsgExecuteSelTitle", "Auswahl ausführen"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Stores the note and the current custom colours first, so the dialog starts from current
		/// values. The dialog opens on its second tab when a note is selected and on its first
		/// otherwise. Only OK applies the changes, through UpdateSettings.
		/// </summary>
		private void mnuExtrasSettings_Click(object sender, EventArgs e)
		{
			this.UpdateNote();
			Settings.General.CustomColors = this.dlgColor.CustomColors;
			var privSettings = new formSettings();
			privSettings.TopMost = this.TopMost;
			if (Notes.GetTreeNodeType(this.tvNotes.SelectedNode) == Notes.ETreeNodeType.Note)
			{
				// Reiter "Notizen" anzeigen
				privSettings.tcSettings.SelectedIndex = 1;
			}
			else
			{
				privSettings.tcSettings.SelectedIndex = 0;
			}
			if (privSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.UpdateSettings();
			}
			privSettings.Dispose();
		}
		#endregion Extras

		#region Hilfe
		/// <summary>
		/// The language file may name its own help file; if that path does not exist, the chm in
		/// the program folder is used. hh.exe receives the path in quotes so that spaces survive. A
		/// start failure shows the path in an error message.
		/// </summary>
		private void mnuHelpHelp_Click(object sender, EventArgs e)
		{
			var privHelpFile = Fnc.ExpandEnvVars(Lng.Str("Language.HelpFile", Settings.Config.AppPath + "NoteItDown.chm"));
			if (!System.IO.File.Exists(privHelpFile))
			{
				privHelpFile = Settings.Config.AppPath + "NoteItDown.chm";
			}
			try
			{
				var privProc = new Process();
				privProc.StartInfo.FileName = "hh.exe";
				privProc.StartInfo.Arguments = "\"" + privHelpFile + "\"";
				privProc.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
				privProc.StartInfo.UseShellExecute = true;
				privProc.Start();
			}
			catch (Exception)
			{
				MessageBox.Show(this, Lng.Str("General.Msg.Text.NoHelp", "Die Hilfedatei \"{0}\" konnte nicht geöffnet werden.", privHelpFile), Lng.Str("General.Msg.Title.NoHelp", "Keine Hilfe verfügbar"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The German product page is opened while the default language is active, and the English
		/// one otherwise. Any start failure is reported as a missing default browser.
		/// </summary>
		private void mnuHelpWebsite_Click(object sender, EventArgs e)
		{
			try
			{
				var privProc = new Process();
				if (Lng.CurrentLanguage == Lng.DefaultLanguageName)
				{
					privProc.StartInfo.FileName = "https://www.vendor.example/de/software/noteitdown";
				}
				else
				{
					privProc.StartInfo.FileName = "https://www.vendor.example/en/software/noteitdown";
				}
				privProc.StartInfo.UseShellExecute = true;
				privProc.Start();
			}
			catch (Exception)
			{
				MessageBox.Show(Lng.Str("General.Msg.Text.NoDefaultBrowser", "Ihr Standard-Webbrowser konnte nicht gestartet werden."), Lng.Str("General.Msg.Title.NoDefaultBrowser", "Standard-Webbrowser nicht gefunden"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Builds a mailto link whose subject is the product name and version read from the
		/// executable. UrlEncode writes spaces as "+", which are turned into "%20", so "A B"
		/// becomes "A%20B" in the subject.
		/// </summary>
		private void mnuHelpEMail_Click(object sender, EventArgs e)
		{
			// Program Eigenschaften ermitteln
			try
			{
				var privfvi = FileVersionInfo.GetVersionInfo(Settings.Config.AppExeFile);
				var privProc = new Process();
				string privSubject = string.Format("{0} {1}", privfvi.ProductName, privfvi.ProductVersion);
				privSubject = System.Web.HttpUtility.UrlEncode(privSubject).Replace("+", "%20");
				privProc.StartInfo.FileName = "mailto:info@vendor.example?subject=" + privSubject;
				privProc.StartInfo.UseShellExecute = true;
				privProc.Start();
			}
			catch (Exception)
			{
				MessageBox.Show(Lng.Str("General.Msg.Text.NoDefaultMailer", "Ihr Standard-Mailclient konnte nicht gestartet werden."), Lng.Str("General.Msg.Title.NoDefaultMailer", "Standard-Mailclient nicht gefunden"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Makes the same language choice as the website command, for the support page.
		/// </summary>
		private void mnuHelpSupport_Click(object sender, EventArgs e)
		{
			// Browser-Fenster mit der Supportseite öffnen
			try
			{
				var privProc = new Process();
				if (Lng.CurrentLanguage == Lng.DefaultLanguageName)
				{
					privProc.StartInfo.FileName = "https://www.vendor.example/de/support";
				}
				else
				{
					privProc.StartInfo.FileName = "https://www.vendor.example/en/support";
				}
				privProc.StartInfo.UseShellExecute = true;
				privProc.Start();
			}
			catch (Exception)
			{
				MessageBox.Show(Lng.Str("General.Msg.Text.NoDefaultBrowser", "Ihr Standard-Webbrowser konnte nicht gestartet werden."), Lng.Str("General.Msg.Title.NoDefaultBrowser", "Standard-Webbrowser nicht gefunden"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The dialog takes over TopMost, so it is not hidden behind a top-most main window, and it
		/// is disposed after closing.
		/// </summary>
		private void mnuHelpAbout_Click(object sender, EventArgs e)
		{
			var privAbout = new formAbout();
			privAbout.TopMost = this.TopMost;
			privAbout.ShowDialog();
			privAbout.Dispose();
		}
		#endregion Hilfe

		#region Suchfenster
		/// <summary>
		/// Searches as the user types, ignoring case, starting at the current selection start, so
		/// the match found so far stays selected while the term grows. If nothing is found from
		/// there, the search wraps once to the start of the text. A miss turns the box dark, and an
		/// empty box clears the selection and restores the colours. Example: in "abc abd", typing
		/// "ab" selects position 0, and extending it to "abd" continues from 0 and selects position
		/// 4.
		/// </summary>
		private void tbNoteIncSearch_TextChanged(object sender, EventArgs e)
		{
			if (this.tbNoteIncSearch.Text == "")
			{
				this.tbNoteIncSearch.BackColor = System.Drawing.SystemColors.Window;
				this.tbNoteIncSearch.ForeColor = System.Drawing.SystemColors.WindowText;
				this.rtfEdit.SelectionStart = 0;
				this.rtfEdit.SelectionLength = 0;
				return;
			}
			int privPos = this.rtfEdit.Text.IndexOf(this.tbNoteIncSearch.Text, this.rtfEdit.SelectionStart, System.StringComparison.CurrentCultureIgnoreCase);
			if (privPos == -1)
			{
				if (this.rtfEdit.SelectionStart > 0)
				{
					privPos = this.rtfEdit.Text.IndexOf(this.tbNoteIncSearch.Text, 0, System.StringComparison.CurrentCultureIgnoreCase);
				}
			}
			if (privPos > -1)
			{
				this.rtfEdit.SelectionStart = privPos;
				this.rtfEdit.SelectionLength = this.tbNoteIncSearch.Text.Length;
				this.rtfEdit.ScrollToCaret();
				this.tbNoteIncSearch.BackColor = System.Drawing.SystemColors.Window;
				this.tbNoteIncSearch.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			else
			{
				this.tbNoteIncSearch.BackColor = System.Drawing.SystemColors.ControlDark;
				this.tbNoteIncSearch.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			}
		}

		/// <summary>
		/// Ctrl+A selects the box's own text. Return jumps to the next match after the selection
		/// start and Shift+Return to the previous one before it, without wrapping. Either way the
		/// term is added to the box's history list.
		/// </summary>
		private void tbNoteIncSearch_KeyDown(object sender, KeyEventArgs e)
		{
			// Alles markieren
			if (e.Control && e.KeyCode == Keys.A)
			{
				this.tbNoteIncSearch.SelectAll();
				return;
			}

			// Nächstes Suchergebnis
			if (e.KeyCode == Keys.Return)
			{
				int privPos = -1;
				// The start can fall outside the text, for example -1 when going back from the
				// caret at 0. That throws ArgumentOutOfRangeException, which is handled as no
				// match.
				try
				{
					if (e.Modifiers == Keys.Shift)
					{
						// Bisherige Suche rückwärts
						privPos = this.rtfEdit.Text.LastIndexOf(this.tbNoteIncSearch.Text, this.rtfEdit.SelectionStart - 1, System.StringComparison.CurrentCultureIgnoreCase);
					}
					else
					{
						// Bisherige Suche vorwärts
						privPos = this.rtfEdit.Text.IndexOf(this.tbNoteIncSearch.Text, this.rtfEdit.SelectionStart + 1, System.StringComparison.CurrentCultureIgnoreCase);
					}
				}
				catch (ArgumentOutOfRangeException)
				{
					// Suchposition außerhalb des Textes
					privPos = -1;
				}
				if (privPos > -1)
				{
					this.rtfEdit.SelectionStart = privPos;
					this.rtfEdit.SelectionLength = this.tbNoteIncSearch.Text.Length;
					this.rtfEdit.ScrollToCaret();
					this.tbNoteIncSearch.BackColor = System.Drawing.SystemColors.Window;
					this.tbNoteIncSearch.ForeColor = System.Drawing.SystemColors.WindowText;
				}
				else
				{
					this.tbNoteIncSearch.BackColor = System.Drawing.SystemColors.ControlDark;
					this.tbNoteIncSearch.ForeColor = System.Drawing.SystemColors.ControlLightLight;
				}
				// Suchausdruck in Liste einfügen
				Fnc.AddToComboList(this.tbNoteIncSearch.ComboBox, this.tbNoteIncSearch.Text, 30);
			}
		}

		/// <summary>
		/// Marks every key pressed with Ctrl as an input key for the hosted ComboBox, so
		/// combinations such as Ctrl+A reach tbNoteIncSearch_KeyDown.
		/// </summary>
		private void tbNoteIncSearchComboBox_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			if (e.Control)
			{
				e.IsInputKey = true;
			}
		}

		/// <summary>
		/// Focus in the search box keeps the font handlers from moving focus to the editor, until
		/// tbNoteIncSearch_Leave clears the flag.
		/// </summary>
		private void tbNoteIncSearch_Enter(object sender, EventArgs e)
		{
			this.privNoSetFocus = true;
		}

		private void tbNoteIncSearch_Leave(object sender, EventArgs e)
		{
			this.privNoSetFocus = false;
		}
		#endregion Suchfenster

		#region Trennlinie
		/// <summary>
		/// Shared by all nine separator items. The first character of the item's text is repeated
		/// 80 times and followed by a line break, so "----------" inserts 80 dashes plus CRLF at
		/// the caret. An item with empty text inserts nothing, and any error is ignored.
		/// </summary>
		private void tbNoteInsertLineItem_Click(object sender, EventArgs e)
		{
			try
			{
				var privSender = (ToolStripMenuItem)sender;
				if (privSender.Text.Length < 1)
				{
					return;
				}
				this.rtfEdit.SelectedText = "".PadRight(80, privSender.Text[0]) + "\r\n";
			}
			catch (Exception)
			{
			}
		}
		#endregion Trennlinie

		#region Format - Schriftart, Stil, Farbe
		/// <summary>
		/// Applies the font chosen in the font dialog to each character of the selection. The
		/// dialog starts from the selection's font, or from the editor font when SelectionFont is
		/// null because the selection mixes fonts. The work is done on a copy in rtfTemp, which
		/// then replaces the selection while SelectionChanged updates are suppressed, and the
		/// original range is selected again.
		/// </summary>
		private void tbFormatFont_Click(object sender, EventArgs e)
		{
			System.Drawing.Font privSelectedFont;
			if (this.rtfEdit.SelectionFont != null)
			{
				privSelectedFont = this.rtfEdit.SelectionFont;
			}
			else
			{
				privSelectedFont = this.rtfEdit.Font;
			}

			int privSelectionStart = this.rtfEdit.SelectionStart;
			int privSelectionLength = this.rtfEdit.SelectionLength;
			this.dlgFont.Font = privSelectedFont;
			if (this.dlgFont.ShowDialog() == DialogResult.OK)
			{
				Fnc.BeginUpdate(this.rtfTemp.Handle);
				this.rtfTemp.Rtf = this.rtfEdit.SelectedRtf;
				this.rtfTemp.Select(0, 1);
				// One character at a time, so the loop runs SelectionLength times; an empty
				// selection changes nothing.
				for (int i = 0; i < privSelectionLength; i++)
				{
					this.rtfTemp.Select(i, 1);
					this.rtfTemp.SelectionFont = this.dlgFont.Font;
				}
				this.rtfTemp.Select(0, privSelectionLength);
				Fnc.EndUpdate(this.rtfTemp.Handle);
				this.privNoSelectionChangedUpdate = true;
				this.rtfEdit.SelectedRtf = this.rtfTemp.SelectedRtf;
				this.privNoSelectionChangedUpdate = false;
				this.rtfEdit.Select(privSelectionStart, privSelectionLength);
			}

			// Focus wieder auf Editor setzen
			this.rtfEdit.Focus();
		}

		/// <summary>
		/// After a Yes, removes all formatting: the plain text is read, the RTF cleared and the
		/// text put back. The default tab stops, font, text colour and background colour are then
		/// applied to the whole note, and the old selection is restored. The background colour set
		/// here is the one UpdateNote later stores for the note.
		/// </summary>
		private void tbFormatText_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(Lng.Str("Main.MsgFormatTextText", "Sollen alle Formatierungen aus dem Text entfernt werden?\\wDiese Aktion kann nicht rückgängig gemacht werden."), Lng.Str("Main.MsgFormatTextTitle", "Alle Formatierungen entfernen"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				int privSelStart = this.rtfEdit.SelectionStart;
				int privSelLength = this.rtfEdit.SelectionLength;
				string privText = this.rtfEdit.Text;
				this.rtfEdit.Rtf = "";
				this.rtfEdit.Text = privText;
				this.rtfEdit.SelectAll();
				// Einstellungen vom Standard-Dokument
				this.rtfEdit.SelectionTabs = this.privTabWidthArray;
				this.rtfEdit.Font = Settings.Editor.DefaultFont;
				this.rtfEdit.ForeColor = Settings.Editor.DefaultForeColor;
				this.rtfEdit.BackColor = Settings.Editor.DefaultBackColor;
				// ursprüngliche Auswahl wiederherstellen
				this.rtfEdit.SelectionStart = privSelStart;
				this.rtfEdit.SelectionLength = privSelLength;
				// Symbolleiste aktualisieren
				this.rtfEdit_SelectionChanged(sender, e);
			}

			// Focus wieder auf Editor setzen
			this.rtfEdit.Focus();
		}

		/// <summary>
		/// Changes only the font family of each selected character and keeps its size and style,
		/// using the same rtfTemp round trip as tbFormatFont_Click. Returns early while
		/// rtfEdit_SelectionChanged fills the box.
		/// </summary>
		private void tbFormatFontName_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.privNoFontUpdate)
			{
				return;
			}
			System.Drawing.Font privTempFont;
			int privSelectionStart = this.rtfEdit.SelectionStart;
			int privSelectionLength = this.rtfEdit.SelectionLength;

			// Optimierung
			Fnc.BeginUpdate(this.rtfTemp.Handle);

			this.rtfTemp.Rtf = this.rtfEdit.SelectedRtf;
			this.rtfTemp.Select(0, 1);
			for (int i = 0; i < privSelectionLength; i++)
			{
				this.rtfTemp.Select(i, 1);
				privTempFont = this.rtfTemp.SelectionFont;
				this.rtfTemp.SelectionFont = new System.Drawing.Font(this.tbFormatFontName.Text, privTempFont.Size, privTempFont.Style);
			}
			this.rtfTemp.Select(0, privSelectionLength);

			// Optimierung beenden
			Fnc.EndUpdate(this.rtfTemp.Handle);

			this.privNoSelectionChangedUpdate = true;
			this.rtfEdit.SelectedRtf = this.rtfTemp.SelectedRtf;
			this.privNoSelectionChangedUpdate = false;
			this.rtfEdit.Select(privSelectionStart, privSelectionLength);
			if (this.privNoSetFocus == false)
			{
				this.rtfEdit.Focus();
			}
		}

		/// <summary>
		/// Works like the font name handler but keeps each character's family and style and sets
		/// the size. Text outside 1 to 99, or text that is not a number, gives 9; for example "0"
		/// or an empty box becomes 9. The box's MaxLength of 2 keeps typed values below 100.
		/// </summary>
		private void tbFormatFontSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.privNoFontUpdate)
			{
				return;
			}
			System.Drawing.Font privTempFont;
			int privNewSize;
			try
			{
				privNewSize = Convert.ToInt16(this.tbFormatFontSize.Text);
				if (privNewSize < 1 || privNewSize > 99)
				{
					privNewSize = 9;
				}
			}
			catch
			{
				privNewSize = 9;
			}
			int privSelectionStart = this.rtfEdit.SelectionStart;
			int privSelectionLength = this.rtfEdit.SelectionLength;

			// Optimierung
			Fnc.BeginUpdate(this.rtfTemp.Handle);

			this.rtfTemp.Rtf = this.rtfEdit.SelectedRtf;
			this.rtfTemp.Select(0, 1);
			for (int i = 0; i < privSelectionLength; i++)
			{
				this.rtfTemp.Select(i, 1);
				privTempFont = this.rtfTemp.SelectionFont;
				this.rtfTemp.SelectionFont = new System.Drawing.Font(privTempFont.FontFamily, privNewSize, privTempFont.Style);
			}
			this.rtfTemp.Select(0, privSelectionLength);

			// Optimierung beenden
			Fnc.EndUpdate(this.rtfTemp.Handle);

			this.privNoSelectionChangedUpdate = true;
			this.rtfEdit.SelectedRtf = this.rtfTemp.SelectedRtf;
			this.privNoSelectionChangedUpdate = false;
			this.rtfEdit.Select(privSelectionStart, privSelectionLength);
			if (this.privNoSetFocus == false)
			{
				this.rtfEdit.Focus();
			}
		}

		/// <summary>
		/// Leaving the size box, or pressing Return in it (next handler), applies the typed size,
		/// which typing alone does not do.
		/// </summary>
		private void tbFormatFontSize_Leave(object sender, EventArgs e)
		{
			this.tbFormatFontSize_SelectedIndexChanged(sender, e);
			this.rtfEdit.Focus();
		}

		private void tbFormatFontSize_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.tbFormatFontSize_SelectedIndexChanged(sender, e);
				this.rtfEdit.Focus();
			}
		}

		/// <summary>
		/// Toggles bold over the selection. The first selected character decides the direction: if
		/// it is bold, bold is removed from every character, otherwise it is added to every one,
		/// and the other style bits of each character stay. For "aB" with only B bold, both letters
		/// end up bold. The change is made in rtfTemp and copied back as in the font handlers.
		/// </summary>
		private void tbFormatBold_Click(object sender, EventArgs e)
		{
			// Ausgewählter Text in Fett setzen / Fett-Stil löschen
			System.Drawing.FontStyle privStyle;
			bool privIsBold;
			int privSelectionStart = this.rtfEdit.SelectionStart;
			int privSelectionLength = this.rtfEdit.SelectionLength;

			// Optimierung
			Fnc.BeginUpdate(this.rtfTemp.Handle);

			// Workaround damit der RTF-Editor zum Ende des Absatzes geht
			bool privUpdateParEnd = this.rtfEdit.SelectedRtf.EndsWith("\\par\r\n}\r\n");

			this.rtfTemp.Rtf = this.rtfEdit.SelectedRtf;
			this.rtfTemp.Select(0, 1);
			privIsBold = this.rtfTemp.SelectionFont.Bold;
			for (int i = 0; i < privSelectionLength; i++)
			{
				this.rtfTemp.Select(i, 1);
				privStyle = this.rtfTemp.SelectionFont.Style;
				if (privIsBold)
				{
					privStyle = privStyle & ~System.Drawing.FontStyle.Bold;
				}
				else
				{
					privStyle = privStyle | System.Drawing.FontStyle.Bold;
				}

				this.rtfTemp.SelectionFont = new System.Drawing.Font(this.rtfTemp.SelectionFont, privStyle);
			}
			this.rtfTemp.Select(0, privSelectionLength);

			// Optimierung beenden
			Fnc.EndUpdate(this.rtfTemp.Handle);

			this.privNoSelectionChangedUpdate = true;

			// Workaround damit der RTF-Editor zum Ende des Absatzes geht
			if (privUpdateParEnd)
			{
				// When the original selection ended with a paragraph mark, the last three
				// characters of rtfTemp's output are replaced by that same ending before it is
				// pasted back.
				this.rtfEdit.SelectedRtf = this.rtfTemp.SelectedRtf.Remove(this.rtfTemp.SelectedRtf.Length - 3, 3) + "\\par\r\n}\r\n";
			}
			else
			{
				this.rtfEdit.SelectedRtf = this.rtfTemp.SelectedRtf;
			}

			this.privNoSelectionChangedUpdate = false;
			this.rtfEdit.Select(privSelectionStart, privSelectionLength);
			this.rtfEdit.Focus();
		}

		/// <summary>
		/// Follows tbFormatBold_Click step by step with the italic bit, including the paragraph-end
		/// handling.
		/// </summary>
		private void tbFormatItalic_Click(object sender, EventArgs e)
		{
			// Ausgewählter Text in Kursiv setzen / Kursiv-Stil löschen
			System.Drawing.FontStyle privStyle;
			bool privIsItalic;
			int privSelectionStart = this.rtfEdit.SelectionStart;
			int privSelectionLength = this.rtfEdit.SelectionLength;

			// Optimierung
			Fnc.BeginUpdate(this.rtfTemp.Handle);

			// Workaround damit der RTF-Editor zum Ende des Absatzes geht
			bool privUpdateParEnd = this.rtfEdit.SelectedRtf.EndsWith("\\par\r\n}\r\n");

			this.rtfTemp.Rtf = this.rtfEdit.SelectedRtf;
			this.rtfTemp.Select(0, 1);
			privIsItalic = this.rtfTemp.SelectionFont.Italic;
			for (int i = 0; i < privSelectionLength; i++)
			{
				this.rtfTemp.Select(i, 1);
				privStyle = this.rtfTemp.SelectionFont.Style;
				if (privIsItalic)
				{
					privStyle = privStyle & ~System.Drawing.FontStyle.Italic;
				}
				else
				{
					privStyle = privStyle | System.Drawing.FontStyle.Italic;
				}

				this.rtfTemp.SelectionFont = new System.Drawing.Font(this.rtfTemp.SelectionFont, privStyle);
			}
			this.rtfTemp.Select(0, privSelectionLength);

			// Optimierung beenden
			Fnc.EndUpdate(this.rtfTemp.Handle);

			this.privNoSelectionChangedUpdate = true;

			// Workaround damit der RTF-Editor zum Ende des Absatzes geht
			if (privUpdateParEnd)
			{
				this.rtfEdit.SelectedRtf = this.rtfTemp.SelectedRtf.Remove(this.rtfTemp.SelectedRtf.Length - 3, 3) + "\\par\r\n}\r\n";
			}
			else
			{
				this.rtfEdit.SelectedRtf = this.rtfTemp.SelectedRtf;
			}

			this.privNoSelectionChangedUpdate = false;
			this.rtfEdit.Select(privSelectionStart, privSelectionLength);
			this.rtfEdit.Focus();
		}

		/// <summary>
		/// Follows tbFormatBold_Click step by step with the underline bit.
		/// </summary>
		private void tbFormatUnderline_Click(object sender, EventArgs e)
		{
			// Ausgewählter Text in Unterstrichen setzen / Unterstrichen-Stil löschen
			System.Drawing.FontStyle privStyle;
			bool privIsUnderline;
			int privSelectionStart = this.rtfEdit.SelectionStart;
			int privSelectionLength = this.rtfEdit.SelectionLength;

			// Optimierung
			Fnc.BeginUpdate(this.rtfTemp.Handle);

			// Workaround damit der RTF-Editor zum Ende des Absatzes geht
			bool privUpdateParEnd = this.rtfEdit.SelectedRtf.EndsWith("\\par\r\n}\r\n");

			this.rtfTemp.Rtf = this.rtfEdit.SelectedRtf;
			this.rtfTemp.Select(0, 1);
			privIsUnderline = this.rtfTemp.SelectionFont.Underline;
			for (int i = 0; i < privSelectionLength; i++)
			{
				this.rtfTemp.Select(i, 1);
				privStyle = this.rtfTemp.SelectionFont.Style;
				if (privIsUnderline)
				{
					privStyle = privStyle & ~System.Drawing.FontStyle.Underline;
				}
				else
				{
					privStyle = privStyle | System.Drawing.FontStyle.Underline;
				}

				this.rtfTemp.SelectionFont = new System.Drawing.Font(this.rtfTemp.SelectionFont, privStyle);
			}
			this.rtfTemp.Select(0, privSelectionLength);

			// Optimierung beenden
			Fnc.EndUpdate(this.rtfTemp.Handle);

			this.privNoSelectionChangedUpdate = true;

			// Workaround damit der RTF-Editor zum Ende des Absatzes geht
			if (privUpdateParEnd)
			{
				this.rtfEdit.SelectedRtf = this.rtfTemp.SelectedRtf.Remove(this.rtfTemp.SelectedRtf.Length - 3, 3) + "\\par\r\n}\r\n";
			}
			else
			{
				this.rtfEdit.SelectedRtf = this.rtfTemp.SelectedRtf;
			}

			this.privNoSelectionChangedUpdate = false;
			this.rtfEdit.Select(privSelectionStart, privSelectionLength);
			this.rtfEdit.Focus();
		}

		/// <summary>
		/// Follows tbFormatBold_Click step by step with the strikeout bit.
		/// </summary>
		private void tbFormatStrikeout_Click(object sender, EventArgs e)
		{
			// Ausgewählter Text in Durchgestrichen setzen / Durchgestrichen-Stil löschen
			System.Drawing.FontStyle privStyle;
			bool privIsStrikeout;
			int privSelectionStart = this.rtfEdit.SelectionStart;
			int privSelectionLength = this.rtfEdit.SelectionLength;

			// Optimierung
			Fnc.BeginUpdate(this.rtfTemp.Handle);

			// Workaround damit der RTF-Editor zum Ende des Absatzes geht
			bool privUpdateParEnd = this.rtfEdit.SelectedRtf.EndsWith("\\par\r\n}\r\n");

			this.rtfTemp.Rtf = this.rtfEdit.SelectedRtf;
			this.rtfTemp.Select(0, 1);
			privIsStrikeout = this.rtfTemp.SelectionFont.Strikeout;
			for (int i = 0; i < privSelectionLength; i++)
			{
				this.rtfTemp.Select(i, 1);
				privStyle = this.rtfTemp.SelectionFont.Style;
				if (privIsStrikeout)
				{
					privStyle = privStyle & ~System.Drawing.FontStyle.Strikeout;
				}
				else
				{
					privStyle = privStyle | System.Drawing.FontStyle.Strikeout;
				}
				this.rtfTemp.SelectionFont = new System.Drawing.Font(this.rtfTemp.SelectionFont, privStyle);
			}
			this.rtfTemp.Select(0, privSelectionLength);

			// Optimierung beenden
			Fnc.EndUpdate(this.rtfTemp.Handle);

			this.privNoSelectionChangedUpdate = true;

			// Workaround damit der RTF-Editor zum Ende des Absatzes geht
			if (privUpdateParEnd)
			{
				this.rtfEdit.SelectedRtf = this.rtfTemp.SelectedRtf.Remove(this.rtfTemp.SelectedRtf.Length - 3, 3) + "\\par\r\n}\r\n";
			}
			else
			{
				this.rtfEdit.SelectedRtf = this.rtfTemp.SelectedRtf;
			}

			this.privNoSelectionChangedUpdate = false;
			this.rtfEdit.Select(privSelectionStart, privSelectionLength);
			this.rtfEdit.Focus();
		}

		/// <summary>
		/// The colour dialog starts from the selection's text colour. Cancel leaves the text
		/// unchanged and focus where it is.
		/// </summary>
		private void tbFormatForeColor_Click(object sender, EventArgs e)
		{
			this.dlgColor.Color = this.rtfEdit.SelectionColor;
			if (this.dlgColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.rtfEdit.SelectionColor = this.dlgColor.Color;
				this.rtfEdit.Focus();
			}
		}

		/// <summary>
		/// Same as the text colour command, for the highlight colour behind the selected
		/// characters.
		/// </summary>
		private void tbFormatBackColor_Click(object sender, EventArgs e)
		{
			this.dlgColor.Color = this.rtfEdit.SelectionBackColor;
			if (this.dlgColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.rtfEdit.SelectionBackColor = this.dlgColor.Color;
				this.rtfEdit.Focus();
			}
		}
		#endregion Format - Schriftart, Stil, Farbe

		#region Format - Ausrichtungen
		/// <summary>
		/// After setting the alignment, SelectionChanged is called so that the three alignment
		/// buttons show the new state.
		/// </summary>
		private void tbFormatAlignLeft_Click(object sender, EventArgs e)
		{
			this.rtfEdit.SelectionAlignment = HorizontalAlignment.Left;
			this.rtfEdit_SelectionChanged(sender, e);
			this.rtfEdit.Focus();
		}

		private void tbFormatAlignCenter_Click(object sender, EventArgs e)
		{
			this.rtfEdit.SelectionAlignment = HorizontalAlignment.Center;
			this.rtfEdit_SelectionChanged(sender, e);
			this.rtfEdit.Focus();
		}

		private void tbFormatAlignRight_Click(object sender, EventArgs e)
		{
			this.rtfEdit.SelectionAlignment = HorizontalAlignment.Right;
			this.rtfEdit_SelectionChanged(sender, e);
			this.rtfEdit.Focus();
		}

		private void tbFormatIndent_Click(object sender, EventArgs e)
		{
			// Each click adds 20 pixels of indent, the same step as the tab stops.
			this.rtfEdit.SelectionIndent += 20;
			this.rtfEdit.Focus();
		}

		private void tbFormatUnindent_Click(object sender, EventArgs e)
		{
			this.rtfEdit.SelectionIndent -= 20;
			// Clamped so the indent never goes negative: an indent of 10 would become -10 and is
			// set to 0.
			if (this.rtfEdit.SelectionIndent < 0)
			{
				this.rtfEdit.SelectionIndent = 0;
			}
			this.rtfEdit.Focus();
		}

		private void tbFormatListBullets_Click(object sender, EventArgs e)
		{
			// Toggles bullets for the selected paragraphs and refreshes the list button through
			// SelectionChanged.
			this.rtfEdit.SelectionBullet = !this.rtfEdit.SelectionBullet;
			this.rtfEdit_SelectionChanged(sender, e);
			this.rtfEdit.Focus();
		}
		#endregion Format - Ausrichtungen

		#region Format - Hintergrundfarbe

		/// <summary>
		/// Sets the background of the whole note, not of the selection. UpdateNote stores it with
		/// the note, and DisplayNote restores it.
		/// </summary>
		private void tbFormatBackgroundColor_Click(object sender, EventArgs e)
		{
			this.dlgColor.Color = this.rtfEdit.BackColor;
			if (this.dlgColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.rtfEdit.BackColor = this.dlgColor.Color;
				this.rtfEdit.Focus();
			}
		}
		#endregion Format - Hintergrundfarbe

		#region Treeview (Notizen)
		private void tvNotes_MouseDown(object sender, MouseEventArgs e)
		{
			// A right click selects the node under the mouse first, so the context menu acts on
			// it. A click on empty space sets SelectedNode to null, and pmnuNotes_Opening then
			// disables the whole menu.
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				this.tvNotes.Focus();
				this.tvNotes.SelectedNode = this.tvNotes.GetNodeAt(e.X, e.Y);
			}
		}

		private void tvNotes_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Ziehen des TreeNode beginnen
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// Only the root node, whose Name is "ROOT", cannot be dragged.
				if (((TreeNode)e.Item).Name == "ROOT")
				{
					// nicht in View.Root
					return;
				}
				this.DoDragDrop(e.Item, DragDropEffects.Move);
			}
		}

		private void tvNotes_DragOver(object sender, DragEventArgs e)
		{
			// Bestätigen, daß das Ziehen des Node zugelassen ist
			// Treenode aus DragEventArgs abrufen
			var privTreeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
			// Aktuelle Mausposition in den Koordinaten des Treeview angeben
			var privMousePosition = this.tvNotes.PointToClient(new System.Drawing.Point(e.X, e.Y));
			// Den Knoten unter dem aktuellen Mauszeiger ermitteln
			var privTargetNode = this.tvNotes.GetNodeAt(privMousePosition);
			// Den Knoten unter dem Mauszeiger markieren
			this.tvNotes.SelectedNode = privTargetNode;

			// The node under the mouse is selected, which runs tvNotes_AfterSelect for it. No
			// target, the dragged node itself, or one of its own descendants gives no effect. Any
			// other target is expanded when collapsed and accepts the offered effect.
			e.Effect = DragDropEffects.None;
			// Kein Knoten unter dem Mauszeiger
			if (privTargetNode == null)
			{
				return;
			}
			// Auf sich selbst geht ned
			if (privTreeNode == null || privTreeNode.Equals(privTargetNode))
			{
				return;
			}
			// Nicht in einen eigenen Unterknoten verschieben
			if (this.ContainsNode(privTreeNode, privTargetNode))
			{
				return;
			}

			// ggfls. Knoten Ausklappen, falls der Zielknoten sonst kein Ziel wäre
			if (!privTargetNode.IsExpanded)
			{
				privTargetNode.Expand();
			}

			// Vielleicht: Es ist ok !!!
			e.Effect = e.AllowedEffect;
		}

		private void tvNotes_DragDrop(object sender, DragEventArgs e)
		{
			// Knoten verschieben
			var privTreeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
			var privMousePosition = this.tvNotes.PointToClient(new System.Drawing.Point(e.X, e.Y));
			var privTargetNode = this.tvNotes.GetNodeAt(privMousePosition);

			// Dropping on a folder or the root appends the node as that folder's last child.
			// Dropping on a note inserts the node just before that note in the note's parent. The
			// target index is read after Remove, so within the same parent the node still lands
			// directly above the target. The moved node is selected afterwards.
			if (Notes.TreeNodeIsFolderOrRoot(privTargetNode))
			{
				if (e.Effect == DragDropEffects.Move)
				{
					// Node löschen und im Ziel als Child einfügen
					privTreeNode.Remove();
					int index = privTargetNode.Nodes.Add(privTreeNode);
					privTargetNode.Expand();
					this.tvNotes.SelectedNode = privTargetNode.Nodes[index];
				}
			}
			else
			{
				if (e.Effect == DragDropEffects.Move)
				{
					// Node löschen und oberhalb des Zielknoten einfügen
					privTreeNode.Remove();
					int index = privTargetNode.Index;
					privTargetNode.Parent.Nodes.Insert(index, privTreeNode);
					this.tvNotes.SelectedNode = privTargetNode.Parent.Nodes[index];
				}
			}
		}

		// Prüft, ob tnNode2 ein Unterknoten von tnNode1 ist
		private bool ContainsNode(TreeNode tnNode1, TreeNode tnNode2)
		{
			// Walks up from tnNode2 through its parents. With ROOT > A > B, ContainsNode(A, B) is
			// true and ContainsNode(B, A) is false. A node is not its own descendant, so
			// ContainsNode(A, A) is false.
			if (tnNode2.Parent == null)
			{
				return false;
			}
			if (tnNode2.Parent.Equals(tnNode1))
			{
				return true;
			}
			return this.ContainsNode(tnNode1, tnNode2.Parent);
		}
		#endregion Treeview (Treeview)

		#region Steuerelemente

		private void tvNotes_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The shown note is stored before another one is shown; the Tag still names it here.
			this.UpdateNote();
			// Folders and the root disable the editor, the formatting bar and the insert and
			// search commands, and enable the add buttons. A note does the reverse and is shown
			// through DisplayNote, which points rtfEdit.Tag at it. Execute Selection follows the
			// editor's selection.
			bool privValidNote = Notes.TreeNodeIsValidNote(e.Node);
			this.tbMainAddNote.Enabled = !privValidNote;
			this.tbMainAddFolder.Enabled = !privValidNote;
			this.rtfEdit.Enabled = privValidNote;
			this.tbFormat.Enabled = privValidNote;
			this.mnuInsert.Enabled = privValidNote;
			this.mnuViewSearchReplace.Enabled = privValidNote;
			this.tbNoteIncSearchLabel.Enabled = privValidNote;
			this.tbNoteIncSearch.Enabled = privValidNote;
			this.tbNoteSearchReplace.Enabled = privValidNote;
			this.tbNoteInsertLine.Enabled = privValidNote;
			if (privValidNote)
			{
				this.mnuExtrasExecuteSel.Enabled = this.rtfEdit.SelectionLength > 0;
				this.tbNoteExecuteSel.Enabled = this.mnuExtrasExecuteSel.Enabled;
				this.DisplayNote((int)e.Node.Tag);
			}
			else
			{
				// Tag is cleared before the editor is emptied, so a later UpdateNote cannot write
				// the empty text into the note shown before.
				this.rtfEdit.Tag = null;
				this.rtfEdit.Rtf = "";
				this.rtfEdit.Text = "";
				this.mnuExtrasExecuteSel.Enabled = false;
				this.tbNoteExecuteSel.Enabled = false;
			}
			this.ToolbarMainUpdate();
		}

		private void tvNotes_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Only folders and notes may be renamed; the root's label edit is cancelled. The check
			// uses SelectedNode, which right clicks and the add commands set before editing
			// begins.
			if (Notes.GetTreeNodeType(this.tvNotes.SelectedNode) == Notes.ETreeNodeType.Folder)
			{
				return;
			}
			if (Notes.GetTreeNodeType(this.tvNotes.SelectedNode) == Notes.ETreeNodeType.Note)
			{
				return;
			}
			e.CancelEdit = true;
		}

		private void tvNotes_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Text der Notiz ist nach dem Editieren schon aktualisier
			// Alles gut
		}

		private void pmnuNotes_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Sets each item from the selected node's type and position. Add commands work only on
			// folders or the root; rename, delete and properties only on folders or notes. Up and
			// down depend on the sibling position, out needs a grandparent, and in needs a
			// previous sibling that is a folder or the root. Texts and the delete icon name the
			// type. Without a selected node the whole menu is disabled.
			if (this.tvNotes.SelectedNode != null)
			{
				this.pmnuNotes.Enabled = true;

				// TreeNode prüfen
				Notes.ETreeNodeType privType = Notes.GetTreeNodeType(this.tvNotes.SelectedNode);
				this.pmnuNotesAddFolder.Enabled = (privType == Notes.ETreeNodeType.NotesRoot) || (privType == Notes.ETreeNodeType.Folder);
				this.pmnuNotesAddNote.Enabled = (privType == Notes.ETreeNodeType.NotesRoot) || (privType == Notes.ETreeNodeType.Folder);
				this.pmnuNotesRename.Enabled = (privType == Notes.ETreeNodeType.Folder) || (privType == Notes.ETreeNodeType.Note);
				this.pmnuNotesDelete.Enabled = (privType == Notes.ETreeNodeType.Folder) || (privType == Notes.ETreeNodeType.Note);
				if (privType == Notes.ETreeNodeType.Note)
				{
					this.pmnuNotesRename.Text = Lng.Str("Main.pmnuNotesRename.Note", "Notiz &umbenennen");
					this.pmnuNotesDelete.Text = Lng.Str("Main.pmnuNotesDelete.Note", "Notiz &löschen");
					this.pmnuNotesDelete.Image = Resources.DeleteNote;
				}
				else
				{
					this.pmnuNotesRename.Text = Lng.Str("Main.pmnuNotesRename.Folder", "Ordner &umbenennen");
					this.pmnuNotesDelete.Text = Lng.Str("Main.pmnuNotesDelete.Folder", "Ordner &löschen");
					this.pmnuNotesDelete.Image = Resources.DeleteFolder;
				}
				// pmnuNotesMove
				this.pmnuNotesMove.Enabled = (privType != Notes.ETreeNodeType.NotesRoot);
				if (this.tvNotes.SelectedNode.Parent != null)
				{
					this.pmnuNotesMoveUp.Enabled = (this.tvNotes.SelectedNode.Index > 0);
					this.pmnuNotesMoveDown.Enabled = (this.tvNotes.SelectedNode.Index < (this.tvNotes.SelectedNode.Parent.Nodes.Count - 1));
					this.pmnuNotesMoveLeft.Enabled = (this.tvNotes.SelectedNode.Parent.Parent != null);
				}
				else
				{
					this.pmnuNotesMoveUp.Enabled = false;
					this.pmnuNotesMoveDown.Enabled = false;
					this.pmnuNotesMoveLeft.Enabled = false;
				}
				if (this.tvNotes.SelectedNode.PrevNode != null)
				{
					this.pmnuNotesMoveRight.Enabled = Notes.TreeNodeIsFolderOrRoot(this.tvNotes.SelectedNode.PrevNode);
				}
				else
				{
					this.pmnuNotesMoveRight.Enabled = false;
				}
				this.pmnuNotesProperties.Enabled = (privType == Notes.ETreeNodeType.Folder) || (privType == Notes.ETreeNodeType.Note);
			}
			else
			{
				this.pmnuNotes.Enabled = false;
			}
		}

		private void pmnuNotes_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// Enables the items again after the menu closes, so that their shortcut keys, such as
			// Ctrl+N or F2, are not left blocked by the state computed for one opening.
			this.pmnuNotesAddFolder.Enabled = true;
			this.pmnuNotesAddNote.Enabled = true;
			this.pmnuNotesRename.Enabled = true;
			this.pmnuNotesDelete.Enabled = true;
			this.pmnuNotesMoveUp.Enabled = true;
			this.pmnuNotesMoveDown.Enabled = true;
			this.pmnuNotesMoveLeft.Enabled = true;
			this.pmnuNotesMoveRight.Enabled = true;
		}

		/// <summary>
		/// Adds a folder below the selected folder or root, with a name from
		/// Fnc.GetFreeChildTreeNodeName, and tags it with the string "F", where notes carry an int
		/// index. The new folder is then selected and put into rename mode. Image 18 is
		/// Folder_D_Yellow in the order Load fills ilNotes.
		/// </summary>
		private void pmnuNotesAddFolder_Click(object sender, EventArgs e)
		{
			if (this.tvNotes.SelectedNode != null)
			{
				// Nur in einem Ordner zulässig
				if (Notes.TreeNodeIsFolderOrRoot(this.tvNotes.SelectedNode))
				{
					var privNewFolder = this.tvNotes.SelectedNode.Nodes.Add(Fnc.GetFreeChildTreeNodeName(this.tvNotes.SelectedNode, Lng.Str("Main.AddFolderDefaultName", "Neuer Ordner")));
					privNewFolder.Tag = "F";
					privNewFolder.ImageIndex = 18;
					privNewFolder.SelectedImageIndex = 18;
					privNewFolder.ForeColor = this.tvNotes.ForeColor;
					privNewFolder.BackColor = this.tvNotes.BackColor;
					this.tvNotes.SelectedNode.Expand();
					this.tvNotes.SelectedNode = privNewFolder;
					this.tvNotes.SelectedNode.BeginEdit();
				}
				else
				{
					MessageBox.Show(Lng.Str("Main.MsgAddFolderInNoFolder", "Nur in einem Ordner können weitere Ordner erstellt werden."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Adds an entry to the end of Notes.NotesList and links the new node to it through its
		/// index. With five entries already in the list, the new entry has index 5 and the node's
		/// Tag is 5. Image 28 is Note_L_Cyan in ilNotes' order. Selecting the node shows the empty
		/// note, and BeginEdit lets the user name it.
		/// </summary>
		private void pmnuNotesAddNote_Click(object sender, EventArgs e)
		{
			if (this.tvNotes.SelectedNode != null)
			{
				// Nur in einem Ordner zulässig
				if (Notes.TreeNodeIsFolderOrRoot(this.tvNotes.SelectedNode))
				{
					var privNewNote = this.tvNotes.SelectedNode.Nodes.Add(Fnc.GetFreeChildTreeNodeName(this.tvNotes.SelectedNode, Lng.Str("Main.AddNodeDefaultName", "Neue Notiz")));
					var privNoteData = new Notes.NoteEntry();
					// Standard-Ausrichtung u.a. festlegen
					privNoteData.Text = "";
					privNoteData.LastCursorPosition = 0;
					privNoteData.BackgroundColor = Settings.Editor.DefaultBackColor;
					// Notes mit privNoteData speichern
					Notes.NotesList.Add(privNoteData);

					// Index merken
					int privIndex = Notes.NotesList.Count - 1;

					// Notizeneintrag in TreeView hinzufügen
					privNewNote.Tag = privIndex;
					privNewNote.ImageIndex = 28;
					privNewNote.SelectedImageIndex = 28;
					privNewNote.ForeColor = this.tvNotes.ForeColor;
					privNewNote.BackColor = this.tvNotes.BackColor;
					this.tvNotes.SelectedNode.Expand();
					this.tvNotes.SelectedNode = privNewNote;
					this.tvNotes.SelectedNode.BeginEdit();
				}
				else
				{
					MessageBox.Show(Lng.Str("Main.MsgAddNoteInNoFolder", "Notizen können nur in einem Ordner erstellt werden."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Starts label editing only on a folder or a note; tvNotes_BeforeLabelEdit applies the
		/// same rule.
		/// </summary>
		private void pmnuNotesRename_Click(object sender, EventArgs e)
		{
			if ((Notes.GetTreeNodeType(this.tvNotes.SelectedNode) == Notes.ETreeNodeType.Folder) || Notes.GetTreeNodeType(this.tvNotes.SelectedNode) == Notes.ETreeNodeType.Note)
			{
				if (this.tvNotes.SelectedNode != null)
				{
					this.tvNotes.SelectedNode.BeginEdit();
				}
			}
		}

		/// <summary>
		/// Asks before deleting. A deleted note's entry stays in Notes.NotesList with its text
		/// emptied, so the indices stored in other nodes' Tags keep pointing at the right entries.
		/// A folder is removed together with every node below it; only the wording of the question
		/// differs for an empty folder.
		/// </summary>
		private void pmnuNotesDelete_Click(object sender, EventArgs e)
		{
			// "welchselement"-Tag auslesen, um diesen zu Löschen
			if (this.tvNotes.SelectedNode != null)
			{
				Notes.ETreeNodeType privType = Notes.GetTreeNodeType(this.tvNotes.SelectedNode);
				if (privType == Notes.ETreeNodeType.Note)
				{
					// Note löschen
					if (MessageBox.Show(Lng.Str("Main.MsgDeleteNoteText", "Soll die Notiz '{0}' gelöscht werden?", this.tvNotes.SelectedNode.Text), Lng.Str("Main.MsgDeleteNoteTitle", "Notiz löschen"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						Notes.NotesList[(int)this.tvNotes.SelectedNode.Tag].Text = "";
						this.tvNotes.SelectedNode.Remove();
					}
				}
				else if (privType == Notes.ETreeNodeType.Folder)
				{
					// Ordner löschen
					if (this.tvNotes.SelectedNode.Nodes.Count > 0)
					{
						if (MessageBox.Show(Lng.Str("Main.MsgDeleteFolderText", "Soll der Ordner '{0}' mit allen Unterordnern und Notizen gelöscht werden?", this.tvNotes.SelectedNode.Text), Lng.Str("Main.MsgDeleteFolderTitle", "Ordner löschen"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							this.tvNotes.SelectedNode.Remove();
						}
					}
					else
					{
						if (MessageBox.Show(Lng.Str("Main.MsgDeleteFolderEmptyText", "Soll der Ordner '{0}' gelöscht werden?", this.tvNotes.SelectedNode.Text), Lng.Str("Main.MsgDeleteFolderTitle", "Ordner löschen"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							this.tvNotes.SelectedNode.Remove();
						}
					}
				}
			}
		}

		/// <summary>
		/// Swaps the selected node with its previous sibling by removing it and inserting it one
		/// index lower. Reselecting keeps it current. The first child, or the root, stays where it
		/// is.
		/// </summary>
		private void pmnuNotesMoveUp_Click(object sender, EventArgs e)
		{
			TreeNode privNote = this.tvNotes.SelectedNode;
			TreeNode privFolder = privNote.Parent;
			if (privFolder == null)
			{
				return;
			}
			if (privNote.Index > 0)
			{
				int privIndex = privNote.Index;
				privNote.Remove();
				privFolder.Nodes.Insert(privIndex - 1, privNote);
				this.tvNotes.SelectedNode = privNote;
			}
		}

		/// <summary>
		/// Mirrors the upward move: the node is inserted one index higher unless it is already the
		/// last child.
		/// </summary>
		private void pmnuNotesMoveDown_Click(object sender, EventArgs e)
		{
			TreeNode privNote = this.tvNotes.SelectedNode;
			TreeNode privFolder = privNote.Parent;
			if (privFolder == null)
			{
				return;
			}
			if (privNote.Index < (privFolder.Nodes.Count - 1))
			{
				int privIndex = privNote.Index;
				privNote.Remove();
				privFolder.Nodes.Insert(privIndex + 1, privNote);
				this.tvNotes.SelectedNode = privNote;
			}
		}

		/// <summary>
		/// Moves the node out of its folder to the end of the folder's parent. With ROOT &gt; F
		/// &gt; N, N becomes the last child of ROOT. Nodes directly below the root, and the root
		/// itself, stay where they are.
		/// </summary>
		private void pmnuNotesMoveLeft_Click(object sender, EventArgs e)
		{
			TreeNode privNote = this.tvNotes.SelectedNode;
			TreeNode privFolder = privNote.Parent;
			if (privFolder == null)
			{
				return;
			}
			privFolder = privFolder.Parent;
			if (privFolder == null)
			{
				return;
			}
			privNote.Remove();
			privFolder.Nodes.Add(privNote);
			this.tvNotes.SelectedNode = privNote;
		}

		/// <summary>
		/// Moves the node into its previous sibling as that sibling's last child, but only when the
		/// sibling is a folder or the root.
		/// </summary>
		private void pmnuNotesMoveRight_Click(object sender, EventArgs e)
		{
			TreeNode privNote = this.tvNotes.SelectedNode;
			TreeNode privFolder = privNote.PrevNode;
			if (privFolder == null)
			{
				return;
			}
			if (Notes.TreeNodeIsFolderOrRoot(privFolder))
			{
				privNote.Remove();
				privFolder.Nodes.Add(privNote);
				this.tvNotes.SelectedNode = privNote;
			}
		}

		/// <summary>
		/// Opens the property dialog for the selected node with the tree's image list. On OK,
		/// SetNodeProperties applies the returned colours and icon to this node or to a group of
		/// nodes.
		/// </summary>
		private void pmnuNotesProperties_Click(object sender, EventArgs e)
		{
			var privNote = this.tvNotes.SelectedNode;
			if (privNote == null)
			{
				return;
			}

			var privProperties = new formItemProperty();
			privProperties.pubTreeNode = privNote;
			privProperties.pubNoteImageList = this.ilNotes;
			if (privProperties.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.SetNodeProperties(privNote, privProperties.pubNodeProperties);
			}
			privProperties.Dispose();
		}
		#endregion Steuerelemente

		#region Suchen
		/// <summary>
		/// Finds the next match of the search text from the caret, forward or backward, with case
		/// counted only when the box is checked. With a selection the start moves one character, so
		/// the current match is not found again. For "foo foo" with the second "foo" selected at 4,
		/// a forward search starts at 5 and finds nothing, while a backward one starts at 3 and
		/// finds 0. A match is selected, scrolled into view and added to the history.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			if (this.cmbSearch.Text == "")
			{
				return;
			}
			int privPos = -1;
			System.StringComparison privSearchCase;
			int privSelStart = this.rtfEdit.SelectionStart;
			if (this.chkSearchCase.Checked)
			{
				privSearchCase = System.StringComparison.CurrentCulture;
			}
			else
			{
				privSearchCase = System.StringComparison.CurrentCultureIgnoreCase;
			}
			// A start outside the text throws; the error is swallowed and treated like no match,
			// which leaves the selection unchanged.
			try
			{
				if (this.rbSearchPrev.Checked)
				{
					if (this.rtfEdit.SelectionLength > 0)
					{
						privSelStart--;
					}
					privPos = this.rtfEdit.Text.LastIndexOf(this.cmbSearch.Text, privSelStart, privSearchCase);
				}
				else
				{
					if (this.rtfEdit.SelectionLength > 0)
					{
						privSelStart++;
					}
					privPos = this.rtfEdit.Text.IndexOf(this.cmbSearch.Text, privSelStart, privSearchCase);
				}
			}
			catch (Exception)
			{
			}
			if (privPos == -1)
			{
				return;
			}
			this.rtfEdit.SelectionStart = privPos;
			this.rtfEdit.SelectionLength = this.cmbSearch.Text.Length;
			this.rtfEdit.ScrollToCaret();
			// Suchausdruck in Liste einfügen
			Fnc.AddToComboList(this.cmbSearch, this.cmbSearch.Text, 30);
		}

		private void cmbSearch_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Return in the search box searches exactly like the button.
			if (e.KeyChar == '\r')
			{
				this.btnSearch_Click(sender, e);
			}
		}

		private void btnReplace_Click(object sender, EventArgs e)
		{
			// Selektierten Text ersetzen
			if (this.rtfEdit.SelectionLength == 0)
			{
				return;
			}
			this.rtfEdit.SelectedText = this.cmbReplace.Text;
			// Suchausdruck in Liste einfügen
			Fnc.AddToComboList(this.cmbReplace, this.cmbReplace.Text, 30);
		}

		/// <summary>
		/// Replaces every match, running from one end of the text to the other. The old selection
		/// is not restored; the caret stays at the last replacement. Example forward, "X" to "YY"
		/// in "aXaXa": the match at 1 gives "aYYaXa" with the caret at 3, the search from 3 finds 4
		/// and gives "aYYaYYa", and the third search finds nothing. Because each search continues
		/// past the inserted text, a replacement that contains the search text is not replaced
		/// again.
		/// </summary>
		private void btnReplaceAll_Click(object sender, EventArgs e)
		{
			if (this.cmbSearch.Text == "")
			{
				return;
			}
			int privPos = -1;
			System.StringComparison privSearchCase;
			int privSelStart = this.rtfEdit.SelectionStart;
			int privSelLength = this.rtfEdit.SelectionLength;
			if (this.chkSearchCase.Checked)
			{
				privSearchCase = System.StringComparison.CurrentCulture;
			}
			else
			{
				privSearchCase = System.StringComparison.CurrentCultureIgnoreCase;
			}
			// Replace-all begins at the start of the text, or at its end when searching backwards,
			// whatever the selection was.
			this.rtfEdit.SelectionStart = this.rbSearchPrev.Checked ? this.rtfEdit.TextLength : 0;
			this.rtfEdit.SelectionLength = 0;
			while (true)
			{
				privPos = -1;
				privSelStart = this.rtfEdit.SelectionStart;
				// Any exception from the search, such as a backward start of -1 in an empty text,
				// ends the loop.
				try
				{
					if (this.rbSearchPrev.Checked)
					{
						if (this.rtfEdit.SelectionLength > 0)
						{
							privSelStart--;
						}
						privPos = this.rtfEdit.Text.LastIndexOf(this.cmbSearch.Text, privSelStart - 1, privSearchCase);
					}
					else
					{
						if (this.rtfEdit.SelectionLength > 0)
						{
							privSelStart++;
						}
						privPos = this.rtfEdit.Text.IndexOf(this.cmbSearch.Text, privSelStart, privSearchCase);
					}
				}
				catch (Exception)
				{
					break;
				}
				if (privPos == -1)
				{
					break;
				}
				this.rtfEdit.SelectionStart = privPos;
				this.rtfEdit.SelectionLength = this.cmbSearch.Text.Length;
				// Each replacement leaves the caret after the inserted text, or before it when
				// searching backwards, and the next search continues from there.
				this.rtfEdit.SelectedText = this.cmbReplace.Text;
				if (this.rbSearchPrev.Checked)
				{
					// Backwards, the caret returns to the start of the replacement, so the next
					// search looks only before it. For "aXa", the search from 2 finds 1 and gives
					// "aYYa" with the caret at 1; the next search from 0 finds nothing.
					this.rtfEdit.SelectionStart = privPos;
				}
			}
			this.rtfEdit.ScrollToCaret();
			// Suchausdruck in Liste einfügen
			Fnc.AddToComboList(this.cmbSearch, this.cmbSearch.Text, 30);
			Fnc.AddToComboList(this.cmbReplace, this.cmbReplace.Text, 30);
		}
		#endregion Suchen

		#region Notizen-Editor
		private void txtNoteBack_LocationChanged(object sender, EventArgs e)
		{
			// rtfEdit.Location anpassen
			this.rtfEdit.Left = this.txtNoteBack.Left + 2;
			this.rtfEdit.Top = this.txtNoteBack.Top + 2;
		}

		private void txtNoteBack_SizeChanged(object sender, EventArgs e)
		{
			// rtfEdit.Size anpassen
			this.rtfEdit.Width = this.txtNoteBack.Width - 4;
			this.rtfEdit.Height = this.txtNoteBack.Height - 4;
		}

		private void rtfEdit_KeyPress(object sender, KeyPressEventArgs e)
		{
			// With AutoIndent on, Return scans back from two characters before the caret to the
			// nearest line break. It copies the spaces and tabs that follow that break and inserts
			// them at the caret, so a previous line "  x" yields two spaces. On the first line no
			// break is found, and nothing is inserted.
			if (e.KeyChar == '\r')
			{
				// Auto-Einrücken
				if (Settings.Editor.AutoIndent == true)
				{
					// CR eingegeben
					string privIndent = "";
					for (int i = this.rtfEdit.SelectionStart - 2; i > -1; i--)
					{
						if (this.rtfEdit.Text[i] == '\r' | this.rtfEdit.Text[i] == '\n')
						{
							// vorhandene Leerzeichen kopieren
							i++;
							for (; i < this.rtfEdit.Text.Length; i++)
							{
								if ((this.rtfEdit.Text[i] != ' ') && (this.rtfEdit.Text[i] != '\t'))
								{
									// anderes Zeichen gefunden
									break;
								}
								privIndent += this.rtfEdit.Text[i];
							}
							break;
						}
					}
					this.rtfEdit.SelectedText = privIndent;
				}
			}
			else if (e.KeyChar == '\t')
			{
				// bei Textdateien Tab mit Leerzeiche ersetzen
				if (Settings.Editor.UseTabSpace == true)
				{
					// With UseTabSpace on, the configured spaces are inserted and Handled keeps
					// the tab character itself out of the text.
					this.rtfEdit.SelectedText = this.privTabSpaceWidthString;
					e.Handled = true;
				}
			}
		}

		private void rtfEdit_Leave(object sender, EventArgs e)
		{
			// Text der Notiz speichern
			this.UpdateNote();
		}

		private void rtfEdit_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			// The link text is opened with the shell. A failure, such as no program for that kind
			// of link, is reported in a message box.
			try
			{
				var privProc = new Process();
				privProc.StartInfo.FileName = e.LinkText;
				privProc.StartInfo.UseShellExecute = true;
				privProc.Start();
			}
			catch (Exception)
			{
				MessageBox.Show(Lng.Str("Main.MsgLinkErrorText", "Der Link konnte nicht geöffnet werden."), Lng.Str("Main.MsgLinkErrorTitle", "Link öffnen"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void rtfEdit_SelectionChanged(object sender, EventArgs e)
		{
			// Mirrors the selection's format in the toolbar and enables Execute Selection only
			// when text is selected. privNoFontUpdate is set while the font boxes are written, so
			// their handlers do not reformat the text. A selection with mixed fonts, where
			// SelectionFont is null, shows the editor's base font and clears every toggle.
			if (this.privNoSelectionChangedUpdate == true)
			{
				return;
			}
			this.privNoFontUpdate = true;
			this.tbNoteExecuteSel.Enabled = this.rtfEdit.SelectionLength > 0;
			this.mnuExtrasExecuteSel.Enabled = this.tbNoteExecuteSel.Enabled;
			if (this.rtfEdit.SelectionFont != null || this.rtfEdit.SelectionLength == 0)
			{
				// Fontskalierung übergeben
				this.tbFormatFontName.Text = this.rtfEdit.SelectionFont.Name;
				this.tbFormatFontSize.Text = Math.Round(this.rtfEdit.SelectionFont.Size, 0).ToString();
				this.tbFormatBold.Checked = this.rtfEdit.SelectionFont.Bold;
				this.tbFormatItalic.Checked = this.rtfEdit.SelectionFont.Italic;
				this.tbFormatUnderline.Checked = this.rtfEdit.SelectionFont.Underline;
				this.tbFormatStrikeout.Checked = this.rtfEdit.SelectionFont.Strikeout;
				this.tbFormatAlignLeft.Checked = this.rtfEdit.SelectionAlignment == System.Windows.Forms.HorizontalAlignment.Left;
				this.tbFormatAlignCenter.Checked = this.rtfEdit.SelectionAlignment == System.Windows.Forms.HorizontalAlignment.Center;
				this.tbFormatAlignRight.Checked = this.rtfEdit.SelectionAlignment == System.Windows.Forms.HorizontalAlignment.Right;
				this.tbFormatListBullets.Checked = this.rtfEdit.SelectionBullet;
				this.tbFormatFontSize.Enabled = true;
				this.tbFormatBold.Enabled = true;
				this.tbFormatItalic.Enabled = true;
				this.tbFormatUnderline.Enabled = true;
				this.tbFormatStrikeout.Enabled = true;
			}
			else
			{
				// Übersprungen oder nichts ausgewählt
				this.tbFormatFontName.Text = this.rtfEdit.Font.Name;
				this.tbFormatFontSize.Text = Math.Round(this.rtfEdit.Font.Size, 0).ToString();
				this.tbFormatBold.Checked = false;
				this.tbFormatItalic.Checked = false;
				this.tbFormatUnderline.Checked = false;
				this.tbFormatStrikeout.Checked = false;
				this.tbFormatAlignLeft.Checked = false;
				this.tbFormatAlignCenter.Checked = false;
				this.tbFormatAlignRight.Checked = false;
				this.tbFormatListBullets.Checked = false;
			}
			this.privNoFontUpdate = false;
		}
		#endregion Notizen-Editor

		#region Context-Menü für den Text-Editor
		private void pmnuEdit_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Enables the items from the editor's state each time the menu opens. Paste is allowed
			// when the clipboard holds RTF, plain text or Unicode text.
			this.pmnuEditUndo.Enabled = this.rtfEdit.CanUndo;
			this.pmnuEditRedo.Enabled = this.rtfEdit.CanRedo;
			this.pmnuEditCut.Enabled = this.rtfEdit.SelectionLength > 0;
			this.pmnuEditCopy.Enabled = this.pmnuEditCut.Enabled;
			this.pmnuEditPaste.Enabled = this.rtfEdit.CanPaste(DataFormats.GetFormat(DataFormats.Rtf)) || this.rtfEdit.CanPaste(DataFormats.GetFormat(DataFormats.Text)) || this.rtfEdit.CanPaste(DataFormats.GetFormat(DataFormats.UnicodeText));
		}

		private void pmnuEdit_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			this.pmnuEditUndo.Enabled = true;
			this.pmnuEditRedo.Enabled = true;
			this.pmnuEditCut.Enabled = true;
			this.pmnuEditCopy.Enabled = true;
			this.pmnuEditPaste.Enabled = true;
		}

		private void pmnuEditUndo_Click(object sender, EventArgs e)
		{
			if (this.rtfEdit.CanUndo)
			{
				this.rtfEdit.Undo();
			}
		}

		private void pmnuEditRedo_Click(object sender, EventArgs e)
		{
			if (this.rtfEdit.CanRedo)
			{
				this.rtfEdit.Redo();
			}
		}

		private void pmnuEditCut_Click(object sender, EventArgs e)
		{
			if (this.rtfEdit.SelectionLength > 0)
			{
				this.rtfEdit.Cut();
			}
		}

		private void pmnuEditCopy_Click(object sender, EventArgs e)
		{
			if (this.rtfEdit.SelectionLength > 0)
			{
				this.rtfEdit.Copy();
			}
		}

		private void pmnuEditPaste_Click(object sender, EventArgs e)
		{
			// Pastes only the same three formats that enable the menu item.
			if (this.rtfEdit.CanPaste(DataFormats.GetFormat(DataFormats.Rtf)) || this.rtfEdit.CanPaste(DataFormats.GetFormat(DataFormats.Text)) || this.rtfEdit.CanPaste(DataFormats.GetFormat(DataFormats.UnicodeText)))
			{
				this.rtfEdit.Paste();
			}
		}

		private void pmnuEditSelectAll_Click(object sender, EventArgs e)
		{
			this.rtfEdit.SelectAll();
		}
		#endregion Context-Menü für den Text-Editor

		#region Drucken
		/// <summary>
		/// Character index where the next printed page starts. BeginPrint resets it, so every print
		/// or preview run starts at the top of the note.
		/// </summary>
		private int _iPrintPosition;

		private void pdPrintDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			this._iPrintPosition = 0;
		}

		private void pdPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Prints from the stored position to the end of the text. The returned value is taken
			// as the first character not yet printed, and another page is requested while it lies
			// before the end.
			this._iPrintPosition = this.rtfEdit.Print(this._iPrintPosition, this.rtfEdit.TextLength, e);

			// Check for more pages
			if (this._iPrintPosition < this.rtfEdit.TextLength)
			{
				e.HasMorePages = true;
			}
			else
			{
				e.HasMorePages = false;
			}
		}
		#endregion Drucken

		#region Sonstiges
		private void pnlSearchReplace_ClientSizeChanged(object sender, EventArgs e)
		{
			// Stretches the search controls to the panel width less the same margin on both sides:
			// with cmbSearch.Left at 6, a client width of 187 gives 175.
			this.cmbSearch.Width = this.pnlSearchReplace.ClientSize.Width - this.cmbSearch.Left * 2;
			this.cmbReplace.Width = this.cmbSearch.Width;
			this.grpSearchOptions.Width = this.cmbSearch.Width;
			this.btnSearch.Width = this.cmbSearch.Width;
			this.btnReplace.Width = this.cmbSearch.Width;
			this.btnReplaceAll.Width = this.cmbSearch.Width;
		}

		private void timerAutoSave_Tick(object sender, EventArgs e)
		{
			// Fires every AutoSaveTime minutes while autosave is enabled, as UpdateSettings sets
			// the timer.
			this.SaveNotes(ESaveNotesMode.AutoSave);
		}
		#endregion Sonstiges

		#endregion Ereignisse

		#region Allgemeine Funktionen

		// Zeigt das Hauptfenster an
		private void ShowMainForm()
		{
			// Makes the window visible, restores it through ShowWindow when it is minimized,
			// brings it forward and hides the tray icon. The tray icon, its menu and WM_COPYDATA
			// all come here.
			this.Visible = true;
			if (this.WindowState == FormWindowState.Minimized)
			{
				WinAPI.ShowWindow(this.Handle, WinAPI.SW_RESTORE);
			}
			this.BringToFront();
			this.Activate();
			this.notifyMain.Visible = false;
		}

		// Einstellungen in das Programm übernehmen
		private void UpdateSettings()
		{
			// Tab
			this.privTabSpaceWidthString = "";
			// Copies the settings into the controls; it runs after Shown and after OK in the
			// settings dialog. A TabSpaceWidth of 4 gives four spaces, and with UseTabSpace off
			// the string stays empty.
			if (Settings.Editor.UseTabSpace == true)
			{
				for (int privIndex = 0; privIndex < Settings.Editor.TabSpaceWidth; privIndex++)
				{
					this.privTabSpaceWidthString += " ";
				}
			}

			this.dlgColor.CustomColors = Settings.General.CustomColors;

			// AutoWordSelection umschalten, damit die Einstellung übernommen wird
			this.rtfEdit.AutoWordSelection = !Settings.Editor.AutoWordSelection;
			this.rtfEdit.AutoWordSelection = Settings.Editor.AutoWordSelection;

			this.rtfEdit.DetectUrls = Settings.Editor.DetectUrls;
			this.rtfEdit.ShowSelectionMargin = Settings.Editor.ShowSelectionMargin;

			// BackgroundColor
			if (this.rtfEdit.Enabled == true)
			{
				// The shown note's stored background colour is applied again, taken from its list
				// entry.
				if (this.rtfEdit.Tag != null)
				{
					int privNoteIdx = (int)this.rtfEdit.Tag;
					this.rtfEdit.BackColor = Notes.NotesList[privNoteIdx].BackgroundColor;
				}
			}

			// AutoSave
			this.timerAutoSave.Enabled = Settings.General.AutoSaveEnabled;
			// Converts minutes to milliseconds: an AutoSaveTime of 5 gives an interval of 300000.
			this.timerAutoSave.Interval = Settings.General.AutoSaveTime * 60 * 1000;
		}

		// Daten speichern
		private bool SaveNotes(ESaveNotesMode snmMode)
		{
			// letzte Änderung am Text speichern
			this.UpdateNote();

			// Stores the note, then writes the database to NoteItDown.db in the user data folder.
			// An autosave with AutoSaveUseSavFile writes NoteItDown.db.sav instead and leaves the
			// main file untouched. On a negative result from Notes.Save it shows the matching
			// message and returns false.
			string privFilename = "NoteItDown.db";
			string privMessage = Lng.Str("Main.MsgDatabaseSaveErrorText", "Die Datenbank konnte nicht gespeichert werden.");
			switch (snmMode)
			{
				case ESaveNotesMode.AutoSave:
					if (Settings.General.AutoSaveUseSavFile == true)
					{
						privFilename += ".sav";
						privMessage = Lng.Str("Main.MsgDatabaseAutoSaveErrorText", "Die Datenbank konnte nicht automatisch gespeichert werden.");
					}
					break;
			}

			// Datenbank speichern
			if (Notes.Save(Settings.Config.UserDataPath + privFilename, this.tvNotes) < 0)
			{
				MessageBox.Show(privMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		// Text der Notiz speichern
		private void UpdateNote()
		{
			try
			{
				// Writes the editor's RTF, background colour and caret position into the list
				// entry that rtfEdit.Tag indexes; with no note shown it does nothing.
				if (this.rtfEdit.Tag == null)
				{
					// keine Notiz ausgewählt
					return;
				}
				var privNoteIdx = (int)this.rtfEdit.Tag;
				Notes.NotesList[privNoteIdx].Text = this.rtfEdit.Rtf;
				Notes.NotesList[privNoteIdx].BackgroundColor = this.rtfEdit.BackColor;
				Notes.NotesList[privNoteIdx].LastCursorPosition = this.rtfEdit.SelectionStart;
			}
			catch
			{
				// tritt auf, wenn das treeview geleert wurde
			}
		}

		// Editieren-Symbolleiste aktualisieren
		private void ToolbarMainUpdate()
		{
			// Notiz nach unten verschieben
			// Notiz nach oben verschieben
			// Notiz ausrücken
			// Notiz einrücken
			this.tbMainMoveUp.Enabled = false;
			this.tbMainMoveDown.Enabled = false;
			this.tbMainMoveLeft.Enabled = false;
			this.tbMainMoveRight.Enabled = false;
			// The move buttons are enabled only while the tree is visible, so they stay off while
			// the search panel replaces it. Their rules match the context menu's move items: up
			// and down by sibling position, out with a grandparent, in with a folder or the root
			// as previous sibling.
			if (this.tvNotes.Visible == true)
			{
				if (this.tvNotes.SelectedNode != null)
				{
					if (this.tvNotes.SelectedNode.Parent != null)
					{
						this.tbMainMoveUp.Enabled = this.tvNotes.SelectedNode.Index > 0;
						this.tbMainMoveDown.Enabled = this.tvNotes.SelectedNode.Index < (this.tvNotes.SelectedNode.Parent.Nodes.Count - 1);
						this.tbMainMoveLeft.Enabled = this.tvNotes.SelectedNode.Parent.Parent != null;
					}
					if (this.tvNotes.SelectedNode.PrevNode != null)
					{
						this.tbMainMoveRight.Enabled = Notes.TreeNodeIsFolderOrRoot(this.tvNotes.SelectedNode.PrevNode);
					}
				}
			}
		}

		// Notiz anzeigen
		private void DisplayNote(int iNoteIdx)
		{
			// Tag is set first, so the UpdateNote run on the next switch writes this note back.
			this.rtfEdit.Tag = iNoteIdx;

			// Optimierung
			Fnc.BeginUpdate(this.rtfEdit.Handle);

			// SelectionChanged is suppressed while the defaults and the note's content are loaded,
			// because the selection changes several times along the way.
			this.privNoSelectionChangedUpdate = true;
			this.rtfEdit.Font = Settings.Editor.DefaultFont;
			this.rtfEdit.ForeColor = Settings.Editor.DefaultForeColor;
			this.rtfEdit.BackColor = Notes.NotesList[iNoteIdx].BackgroundColor;
			// Text that is not valid RTF makes the Rtf setter throw; it is then shown as plain
			// text.
			try
			{
				// .rtf wird versucht zu laden
				this.rtfEdit.Rtf = Notes.NotesList[iNoteIdx].Text;
			}
			catch
			{
				this.rtfEdit.Text = Notes.NotesList[iNoteIdx].Text;
			}
			// Selecting everything makes the tab stops apply to every paragraph of the note.
			this.rtfEdit.SelectAll();
			// Tab
			this.rtfEdit.SelectionTabs = this.privTabWidthArray;

			// RestoreCursorPosMode 1 returns to the saved caret position, moving to the end first;
			// 2 puts the caret at the end; 0 and any other value put it at the start.
			switch (Settings.Editor.RestoreCursorPosMode)
			{
				case 1:
					// letzte Cursorpositon
					this.rtfEdit.SelectionStart = this.rtfEdit.Rtf.Length;
					this.rtfEdit.SelectionStart = Notes.NotesList[iNoteIdx].LastCursorPosition;
					break;
				case 2:
					// unten
					this.rtfEdit.SelectionStart = this.rtfEdit.Rtf.Length;
					break;
				case 0:
				default:
					// oben
					this.rtfEdit.SelectionStart = 0;
					break;
			}
			this.rtfEdit.SelectionLength = 0;

			this.privNoSelectionChangedUpdate = false;

			// Optimierung beenden
			Fnc.EndUpdate(this.rtfEdit.Handle);

			// RTF-Editor neu zeichnen
			this.rtfEdit.Refresh();
			// Called after the suppression is lifted, so the toolbar matches the note just shown.
			this.rtfEdit_SelectionChanged(null, null);
		}

		// Setze Eigenschaften für die Knoten der Liste
		private void SetNodeProperties(TreeNode tnNote, Notes.CNodeProperties npNodeProperties)
		{
			// Der Startknoten für die Rekursion
			TreeNode tnStartNode = tnNote.Parent;
			// The start node is the given node's parent, so the group modes work on the node's
			// siblings, itself included. AllNodes starts at the "ROOT" node instead and continues
			// as AllInFolderRecursive. A node without a parent gets nothing, and SingleNode
			// changes only the given node.
			if (npNodeProperties.NodeProcessMode == Notes.ENodeProcessMode.AllNodes)
			{
				tnStartNode = tnNote.TreeView.Nodes["ROOT"];
				npNodeProperties.NodeProcessMode = Notes.ENodeProcessMode.AllInFolderRecursive;
			}
			if (tnStartNode == null)
			{
				return;
			}
			// Nur der ausgewählte Knoten
			if (npNodeProperties.NodeProcessMode == Notes.ENodeProcessMode.SingleNode)
			{
				if (npNodeProperties.AssignForeColor == true)
				{
					tnNote.ForeColor = npNodeProperties.ForeColor;
				}
				if (npNodeProperties.AssignBackColor == true)
				{
					tnNote.BackColor = npNodeProperties.BackColor;
				}
				if (npNodeProperties.AssignIcon == true)
				{
					tnNote.ImageIndex = npNodeProperties.ImageIndex;
					tnNote.SelectedImageIndex = npNodeProperties.ImageIndex;
				}
				return;
			}
			// Die TreeNodes
			if (tnStartNode != null)
			{
				// Each child of the start node whose type equals NodeType receives the chosen
				// colours and icon. Example with NodeType Note and AllNodes on ROOT > F > (N1, G >
				// N2): ROOT's children give no match, F is entered through N1, N1 is set, G is
				// entered through N2, and N2 is set.
				foreach (TreeNode tnNode in tnStartNode.Nodes)
				{
					var privType = Notes.GetTreeNodeType(tnNode);
					if (privType == npNodeProperties.NodeType)
					{
						if (npNodeProperties.AssignForeColor == true)
						{
							tnNode.ForeColor = npNodeProperties.ForeColor;
						}
						if (npNodeProperties.AssignBackColor == true)
						{
							tnNode.BackColor = npNodeProperties.BackColor;
						}
						if (npNodeProperties.AssignIcon == true)
						{
							tnNode.ImageIndex = npNodeProperties.ImageIndex;
							tnNode.SelectedImageIndex = npNodeProperties.ImageIndex;
						}
					}
					if ((npNodeProperties.NodeProcessMode == Notes.ENodeProcessMode.AllInFolderRecursive) && (privType == Notes.ETreeNodeType.Folder) && (tnNode.Nodes.Count > 0))
					{
						// The folder's first child is passed because this method starts from the
						// parent of the node it gets, which is that folder.
						this.SetNodeProperties(tnNode.Nodes[0], npNodeProperties);
					}
				}
			}
		}
		#endregion Allgemeine Funktionen
	}
}
