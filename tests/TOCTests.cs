/*
 * Tests the table-of-contents buttons on Doc, whose headings get their styles through the host's
 * style directive. The contents are checked as plain text with no fields: each entry is the
 * heading, a tab and page 1, and the entries come before the body. Other tests cover the copy made
 * in a new document, Word's own dialog chosen by a check box, an empty document, and an entry
 * added with a TC field.
 */
using System;
using System.Windows.Forms;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class TOCTests : WordTest
    {
        public TOCTests(HostFixture f) : base(f) { }

        /// <summary>
        /// A heading at level 1 and another at level 4, each followed by a body paragraph.
        /// </summary>
        static readonly string[] Doc = { "[[style=כותרת 1]]פרק", "טקסט", "[[style=כותרת 4]]סעיף", "עוד" };

        [Fact]
        public void TOCIsInsertedAsText()
        {
            var doc = Open(Doc);
            Press("btnTOC");
            // The contents go in at the start: both headings with page 1, then the four paragraphs
            // of the body.
            Assert.Equal("פרק\t1\rסעיף\t1\rפרק\rטקסט\rסעיף\rעוד\r", Text(doc));
            Assert.Equal(0, doc.Fields.Count);
            // The first entry takes the built-in TOC 1 style, checked by its local name.
            Assert.Equal("תוכן עניינים 1", ((Word.Style)doc.Paragraphs[1].Style).NameLocal);
        }

        [Fact]
        public void TOCInANewDocumentLeavesThisOneAsItWas()
        {
            var doc = Open(Doc);
            Select(doc, "טקסט");
            Press("btnTOCNewDoc");
            Word.Document created = App.ActiveDocument;
            Assert.NotSame(doc, created);
            Assert.StartsWith("פרק\t1\rסעיף\t1\r", Text(created));
            // The source document keeps exactly its four paragraphs.
            Assert.Equal("פרק\rטקסט\rסעיף\rעוד\r", Text(doc));
        }

        [Fact]
        public void WithTheCheckBoxWordsDialogMakesTheTOC()
        {
            var doc = Open(Doc);
            // The check box toggles the saved showTOCDialog setting, and finally presses it again
            // to turn it back.
            Press("chkTOCDialog");
            try
            {
                Assert.True(Properties.Settings.Default.showTOCDialog);
                Press("btnTOC"); // the stand-in's dialog takes levels 1-3: no "סעיף" (level 4)
                // The dialog's levels leave out the level 4 heading, so only פרק is listed.
                Assert.Equal("פרק\t1\rפרק\rטקסט\rסעיף\rעוד\r", Text(doc));
                Assert.Equal(0, doc.Fields.Count);
            }
            finally { Press("chkTOCDialog"); }
            Assert.False(Properties.Settings.Default.showTOCDialog);
        }

        [Fact]
        public void EmptyDocumentGetsAStatusBarMessage()
        {
            var doc = Open();
            Press("btnTOC");
            // An empty document gets only a status bar message, and its text stays a lone
            // paragraph mark.
            Assert.Equal("אין אפשרות ליצור תוכן ענינים במסמך ריק!", App.StatusBar);
            Assert.Equal("\r", Text(doc));
        }

        [Fact]
        public void AddTCEntryIsListedInTheTOC()
        {
            var doc = Open("פתיחה", "[[style=כותרת 1]]פרק");
            Select(doc, "פתיחה");
            string shown = null, proposed = null;
            Form dlg = null;
            Action<Form> ok = f => Find<Button>(f, "btnOK").PerformClick();
            PressAnswering("btnAddTC", f =>
            {
                dlg = f;
                proposed = Find<TextBox>(f, "txtText").Text;
                Find<TextBox>(f, "txtText").Text = "";
                // BeginInvoke posts the OK click, so it runs after this answer returns. The
                // message box it raises is then handed to the second answer.
                f.BeginInvoke((Action)(() => ok(f))); // empty: a message, the dialog stays
            }, m =>
            {
                shown = MessageText(m);
                OK(m);
                // After the message is dismissed, the dialog is filled again with valid text and
                // level 2 and confirmed.
                dlg.BeginInvoke((Action)(() =>
                {
                    Find<TextBox>(dlg, "txtText").Text = "רמב\"ם"; // a quote within the entry
                    Find<NumericUpDown>(dlg, "nudLevel").Value = 2;
                    ok(dlg);
                }));
            });
            // The dialog first proposes the selected text as the entry.
            Assert.Equal("פתיחה", proposed);
            Assert.Equal("יש להזין את טקסט הערך", shown);
            Word.Field tc = doc.Fields[1];
            Assert.Equal(Word.WdFieldType.wdFieldTOCEntry, tc.Type);
            // The quote inside the entry is escaped with a backslash in the field code, and \l 2
            // gives the level.
            Assert.Contains("\"רמב\\\"ם\" \\l 2", tc.Code.Text);

            doc.Range(0, 0).Select();
            Press("btnTOC");
            // The TC entry is listed ahead of the heading, with page 1.
            Assert.StartsWith("רמב\"ם\t1\rפרק\t1\r", Text(doc));
        }
    }
}
