/*
 * Tests the bookmark, cross-reference and hyperlink buttons. Message boxes are answered through
 * Answer, which stores each box's text in the shared field shown for the next assert. The first
 * test clears Ref's static target by reflection before it starts. It then marks a word, refers to
 * it and links to it, and checks the refusals when nothing is marked and when the target belongs
 * to another document. The hyperlink test saves documents in a new temporary folder, which finally
 * deletes with its contents.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class RefTests : WordTest
    {
        public RefTests(HostFixture f) : base(f) { }

        /// <summary>
        /// Holds only the text of the latest message box answered, since each Answer call
        /// overwrites it.
        /// </summary>
        string shown;

        /// <summary>Notes the message box's text and presses its button.</summary>
        Action<Form> Answer(DialogResult r) => f =>
        {
            shown = MessageText(f);
            // Mono's "No" also carries DialogResult.Cancel: Cancel is given to the box itself.
            if (r == DialogResult.Cancel) { f.DialogResult = r; f.Close(); return; }
            Click(r)(f);
        };

        [Fact]
        public void RefShowsTheBookmarkedWord()
        {
            // Ref keeps its target across documents: start as if nothing was marked yet.
            typeof(Ref).GetField("targetBookmark", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
            // The second paragraph gives a place for the cross-reference later in the test.
            var doc = Open("ראה פרק שלום כאן", "ועוד טקסט");
            doc.Range(0, 0).Select();
            // With no target marked, Ref only shows a message and inserts no field.
            PressAnswering("btnRef", Answer(DialogResult.OK));
            Assert.Contains("עליך לסמן קודם", shown);
            Assert.Equal(0, doc.Fields.Count);

            Select(doc, "שלום");
            // In an unsaved document the bookmark button first asks a question. Cancel leaves the
            // document without a bookmark, while No below goes on and creates it.
            PressAnswering("btnBookmark", Answer(DialogResult.Cancel));
            Assert.Contains("טרם נשמר", shown);
            Assert.Equal(0, doc.Bookmarks.Count);
            PressAnswering("btnBookmark", No);
            Word.Bookmark bm = doc.Bookmarks[1];
            // The name is an underscore, twelve digits, then the selected text.
            Assert.Matches("^_[0-9]{12}שלום$", bm.Name);
            Assert.Equal("שלום", bm.Range.Text);

            Select(doc, "ועוד");
            // Collapsing to the end of "ועוד" leaves a cursor after the word, so the field is
            // inserted there and the word stays.
            App.Selection.Collapse(Word.WdCollapseDirection.wdCollapseEnd);
            Press("btnRef");
            Word.Field f = doc.Fields[1];
            Assert.Equal(Word.WdFieldType.wdFieldRef, f.Type);
            // The field code names the bookmark and carries the \h switch.
            Assert.Contains(bm.Name + " \\h", f.Code.Text);
            Assert.Equal("שלום", f.Result.Text);
            Press("btnHyperlink"); // within the unsaved document: the bookmark alone
            Word.Hyperlink h = doc.Hyperlinks[1];
            // In an unsaved document the link gets no address, only the bookmark as its
            // sub-address.
            Assert.Equal(("", bm.Name), (h.Address, h.SubAddress));

            // Opening another document makes it the active one. Ref there shows a message and adds
            // no field, because the target was marked in doc.
            Open("מסמך אחר");
            PressAnswering("btnRef", Answer(DialogResult.OK));
            Assert.Contains("רק במסמך שבו סומן היעד", shown);
            Assert.Equal(0, App.ActiveDocument.Fields.Count);

            doc = Open("בראשית ברא אלהים את השמים ואת הארץ"); // a long target: the name keeps to Word's 40 letters
            doc.Content.Select();
            PressAnswering("btnBookmark", No);
            // Spaces are dropped and the text is cut so the name totals 40: 1 underscore plus 12
            // digits plus the 27 letters shown.
            Assert.Matches("^_[0-9]{12}בראשיתבראאלהיםאתהשמיםואתהאר$", doc.Bookmarks[1].Name);
        }

        [Fact]
        public void HyperlinkGoesToTheBookmark()
        {
            // A fresh GUID-named folder keeps the saved files of one run apart from any other.
            string dir = Path.Combine(Path.GetTempPath(), "reftests-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var target = Open("יעד הקישור", "שורה שניה");
                target.SaveAs2(Path.Combine(dir, "target.docx"));
                Select(target, "יעד");
                Press("btnBookmark"); // saved: no question
                string bm = target.Bookmarks[1].Name;

                Select(target, "שניה");
                // Inside the target's own document, the link has an empty address and wraps the
                // selected word.
                Press("btnHyperlink");
                Word.Hyperlink here = target.Hyperlinks[1];
                Assert.Equal(("", bm), (here.Address, here.SubAddress));
                Assert.Equal("שניה", here.Range.Text);

                Open("לא נשמר");
                // With no selection to link from in an unsaved document, the button refuses with a
                // message.
                PressAnswering("btnHyperlink", Answer(DialogResult.OK));
                Assert.Contains("יש לשמור תחילה", shown);

                var other = Open("מסמך מפנה");
                other.SaveAs2(Path.Combine(dir, "other.docx"));
                // The link's address is the file name alone, not the full path inside dir, and its
                // sub-address is the bookmark.
                Press("btnHyperlink"); // at the cursor: the target's name becomes the link's text
                Word.Hyperlink there = other.Hyperlinks[1];
                Assert.Equal("target.docx", there.Address);
                Assert.Equal(bm, there.SubAddress);
                Assert.Equal("target", there.Range.Text);
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
