/*
 * Tests the paging of PrintableRichTextBox.Print. It draws the text from a start position into the
 * page's margin rectangle and returns where the next page must begin. Also tests the main window's
 * print handlers, which drive it page by page for the selected note. Pages are drawn into bitmaps,
 * and a page counts as printed when any pixel differs from white.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NoteItDown.Tests
{
    public class PrintTests
    {
        /// <summary>
        /// Prints one page of a 400 by 300 bitmap with 20-pixel margins, starting at from, and
        /// returns the position for the next page. inked tells whether anything was drawn.
        /// </summary>
        static int PrintPage(PrintableRichTextBox.PrintableRichTextBox box, int from, out bool inked)
        {
            using (Bitmap page = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                int next = box.Print(from, box.TextLength, new PrintPageEventArgs(g, new Rectangle(20, 20, 360, 260), new Rectangle(0, 0, 400, 300), null));
                inked = Enumerable.Range(0, 400).Any(x => Enumerable.Range(0, 300).Any(y => page.GetPixel(x, y).ToArgb() != Color.White.ToArgb()));
                return next;
            }
        }

        [Fact]
        public void ShortTextFitsOnOnePage()
        {
            PrintableRichTextBox.PrintableRichTextBox box = new PrintableRichTextBox.PrintableRichTextBox { Text = "A short note." };
            bool inked;
            Assert.Equal(box.TextLength, PrintPage(box, 0, out inked));
            Assert.True(inked);
            // Starting at the end gives back the end and draws nothing, so a loop on the returned
            // position stops there.
            Assert.Equal(box.TextLength, PrintPage(box, box.TextLength, out inked));
            Assert.False(inked);
        }

        [Fact]
        public void LongTextGoesOnWhereTheLastPageStopped()
        {
            PrintableRichTextBox.PrintableRichTextBox box = new PrintableRichTextBox.PrintableRichTextBox
            {
                Text = string.Join("\n", Enumerable.Range(1, 120).Select(i => "line " + i))
            };
            int pages = 0, position = 0;
            bool inked;
            while (position < box.TextLength)
            {
                int next = PrintPage(box, position, out inked);
                // Each page must move the position forward, or this loop would never end.
                Assert.True(next > position);
                Assert.True(inked);
                position = next;
                pages++;
            }
            Assert.Equal(box.TextLength, position);
            Assert.True(pages > 1);
        }

        [Fact]
        public void PrintingTheSelectedNoteGoesOnPageAfterPage()
        {
            // An RTF body of 200 paragraphs, which the test expects to need more than one
            // 900-pixel-high page.
            string body = "{\\rtf1 " + string.Join("\\par ", Enumerable.Range(1, 200).Select(i => "line " + i)) + "}";
            formMain form = TestEnv.OpenMain("<NoteItDown><Notes><note title=\"Long\" selected=\"1\">" + body + "</note></Notes></NoteItDown>");
            int pages = 0;
            using (Bitmap bitmap = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // BeginPrint is called first, as PrintDocument would do. PrintPage then repeats
                // until it clears HasMorePages. The 100-page cap turns runaway paging into a
                // failed range check instead of an endless loop.
                TestEnv.Call(form, "pdPrintDocument_BeginPrint", null, new PrintEventArgs());
                PrintPageEventArgs page;
                do
                {
                    page = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                    TestEnv.Call(form, "pdPrintDocument_PrintPage", null, page);
                    pages++;
                } while (page.HasMorePages && pages < 100);
            }
            Assert.InRange(pages, 2, 99);
            // Once every page is done, _iPrintPosition must stand at the editor's text length.
            Assert.Equal(TestEnv.Get<RichTextBox>(form, "rtfEdit").TextLength, TestEnv.Get<int>(form, "_iPrintPosition"));

            // After the preview, File > Print goes to the printer again, not to the preview's controller.
            // The preview draws its pages (with no printer it shows an error, and again each time that
            // error is closed), so the dialogs are closed from posted calls, not inside the timer.
            PrintDocument document = TestEnv.Get<PrintDocument>(form, "pdPrintDocument");
            // Kept to check that showing the preview leaves the document's controller as it was.
            PrintController controller = document.PrintController;
            using (Timer drawer = new Timer { Interval = 50 }, closer = new Timer { Interval = 50 })
            {
                drawer.Tick += (s, e) =>
                {
                    drawer.Stop();
                    closer.Start();
                    TestEnv.Get<PrintPreviewDialog>(form, "dlgPrintPreview").PrintPreviewControl.Refresh();
                };
                // This timer is never stopped, so every modal dialog the preview opens later is
                // cancelled too, until the using block disposes both timers.
                closer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                        dialog.BeginInvoke((Action)(() => dialog.DialogResult = DialogResult.Cancel));
                };
                drawer.Start();
                TestEnv.Click(form, "mnuFilePrintPreview_Click");
            }
            Assert.Same(controller, document.PrintController);
            TestEnv.Close(form);
        }
    }
}
