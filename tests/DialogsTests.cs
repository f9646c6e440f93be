using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WordAccessories.Tests
{
    public class DialogsTests : WordTest
    {
        public DialogsTests(HostFixture f) : base(f) { }

        [Fact]
        public void AutoCorrectAddsTheWordWithItsPrefixes()
        {
            Open("טקסט");
            Press("btnAutoCorrect");
            Press("btnAutoCorrect"); // already open: the same window
            fAutoCorrect f = Application.OpenForms.OfType<fAutoCorrect>().Single();
            try
            {
                string shown = null;
                Find<TextBox>(f, "txtWrong").Text = "שגיא";
                // txtRight is still empty, so Add shows a message box instead of adding an entry;
                // the handler reads the text and dismisses the box.
                Answering(() => Find<Button>(f, "btnAdd").PerformClick(), m =>
                {
                    shown = MessageText(m);
                    OK(m);
                });
                Assert.Equal("יש למלא את המילה השגויה ואת תיקונה", shown);

                Find<TextBox>(f, "txtRight").Text = "שגיאה";
                Find<CheckBox>(f, "chkPrefixes").Checked = true;
                Find<Button>(f, "btnAdd").PerformClick();
                var entries = App.AutoCorrect.Entries;
                Assert.Equal("שגיאה", entries["שגיא"].Value);
                // With chkPrefixes checked, each of these one-letter prefixes gets its own entry,
                // with the prefix on both the wrong word and the correction.
                foreach (char c in "משהוכלב") Assert.Equal(c + "שגיאה", entries[c + "שגיא"].Value);
                // A successful Add empties the wrong-word box for the next entry.
                Assert.Equal("", Find<TextBox>(f, "txtWrong").Text);

                Find<TextBox>(f, "txtWrong").Text = "טעת";
                Find<TextBox>(f, "txtRight").Text = "טעות";
                Find<CheckBox>(f, "chkPrefixes").Checked = false;
                Find<Button>(f, "btnAdd").PerformClick();
                Assert.Equal("טעות", entries["טעת"].Value);
                // With chkPrefixes unchecked, only the bare word is added; one prefixed form is
                // checked to show this.
                Assert.DoesNotContain(entries.Cast<Microsoft.Office.Interop.Word.AutoCorrectEntry>(), e => e.Name == "הטעת");
            }
            finally { f.Close(); }
            Press("btnAutoCorrect"); // closed: a new window
            fAutoCorrect again = Application.OpenForms.OfType<fAutoCorrect>().Single();
            Assert.NotSame(f, again);
            again.Close();
        }

        [Fact]
        public void ShowHideSetsTheView()
        {
            Open("טקסט");
            var view = App.ActiveWindow.View;
            bool wasHighlight = view.ShowHighlight;
            try
            {
                PressAnswering("btnShowHide", f =>
                {
                    Assert.Equal(wasHighlight, Find<CheckBox>(f, "chkHighlight").Checked);
                    Find<CheckBox>(f, "chkHiddenText").Checked = true;
                    Find<CheckBox>(f, "chkFieldCodes").Checked = true;
                    Find<CheckBox>(f, "chkHighlight").Checked = false;
                    Find<Button>(f, "btnOK").PerformClick();
                });
                Assert.True(view.ShowHiddenText);
                Assert.True(view.ShowFieldCodes);
                Assert.False(view.ShowHighlight);

                // Cancel must leave the view as the last OK set it, even though a box was
                // unchecked.
                PressAnswering("btnShowHide", f =>
                {
                    Find<CheckBox>(f, "chkHiddenText").Checked = false;
                    Find<Button>(f, "btnCancel").PerformClick();
                });
                Assert.True(view.ShowHiddenText);
            }
            finally { view.ShowHiddenText = false; view.ShowFieldCodes = false; view.ShowHighlight = wasHighlight; }
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            Open("טקסט");
            string name = null, version = null;
            PressAnswering("btnAbout", f =>
            {
                name = Find<Label>(f, "lblName").Text;
                version = Find<Label>(f, "lblVersion").Text;
                Find<Button>(f, "btnClose").PerformClick();
            });
            Assert.Equal("עזרים לוורד", name);
            // The label is a fixed prefix followed by the assembly's own version, so it tracks the
            // build.
            Assert.Equal("גרסה " + typeof(fAbout).Assembly.GetName().Version, version);
        }

        [Fact]
        public void HelpOpensHelpPdfBesideTheAssembly()
        {
            Open("טקסט");
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.pdf")));
            // With no PDF viewer (Mono under Xvfb) Process.Start refuses the file.
            Exception ex = Record.Exception(() => Press("btnHelp"));
            // Either outcome passes; the test fails only if some other kind of exception escapes.
            Assert.True(ex == null || ex is Win32Exception, ex?.ToString());
        }
    }
}
