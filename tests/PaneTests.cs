/*
 * Tests the search and wide-letter task panes, reaching their controls through Find by control
 * name. Each test opens its pane from the ribbon, drives it as a user would, and hides it in
 * finally. Results list each paragraph's text with a trailing space in place of the paragraph
 * mark.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WordAccessories.Tests
{
    public class PaneTests : WordTest
    {
        public PaneTests(HostFixture f) : base(f) { }

        /// <summary>Runs a query in the search pane; returns the results listed.</summary>
        string[] Search(Microsoft.Office.Tools.CustomTaskPane pane, string query)
        {
            // The query is typed into the text box and then the search button is clicked. The
            // results list is read back as strings.
            Find<TextBox>(pane.Control, "textBox1").Text = query;
            Find<Button>(pane.Control, "btnSearch").PerformClick();
            return Find<ListBox>(pane.Control, "lstResults").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void SearchFindsTheParagraphHoldingAllTheWords()
        {
            var doc = Open("אבא הלך לשוק", "הבן הלך הביתה", "אבא נשאר בבית");
            Press("btnSearch");
            var pane = ThisAddIn.getSearchPane(App.ActiveWindow);
            try
            {
                Assert.True(pane.Visible);
                // Every word of the query must be in the paragraph. "בית" matches within "בבית".
                Assert.Equal(new[] { "אבא נשאר בבית " }, Search(pane, "אבא בית"));
                Find<ListBox>(pane.Control, "lstResults").SelectedIndex = 0;
                // Choosing a result selects its whole paragraph in the document.
                Assert.Equal("אבא נשאר בבית\r", App.Selection.Text);
                Assert.Equal(new[] { "אבא הלך לשוק ", "הבן הלך הביתה " }, Search(pane, "הלך"));
                Assert.Equal(new[] { "לא נמצאו תוצאות" }, Search(pane, "הבן לשוק"));
                // A slash between words means either one: each of the three paragraphs holds one
                // of them.
                Assert.Equal(new[] { "אבא הלך לשוק ", "הבן הלך הביתה ", "אבא נשאר בבית " }, Search(pane, "אבא/הבן"));
            }
            finally { pane.Visible = false; }
        }

        [Fact]
        public void DistanceFindsWordsUpToThatManyWordsApart()
        {
            var doc = Open("אבא הלך היום לשוק.", "ואמא נשארה בבית כל היום.", "אבא רץ לשוק");
            Press("btnSearch");
            var pane = ThisAddIn.getSearchPane(App.ActiveWindow);
            try
            {
                // In the "n:" prefix, "אבא רץ לשוק" has the words two apart. The first paragraph,
                // with them three apart, needs a limit of 3.
                Assert.Equal(new[] { "אבא רץ לשוק " }, Search(pane, "2:אבא לשוק"));
                Assert.Equal(new[] { "אבא הלך היום לשוק. ", "אבא רץ לשוק " }, Search(pane, "3:אבא לשוק"));
                // A prefix that is not a number gives exactly one message box.
                var seen = Answering(() => Search(pane, "x:אבא"), OK);
                Assert.Single(seen);
            }
            finally { pane.Visible = false; }
        }

        [Fact]
        public void WideLettersWidenAndRestoreTheChosenLettersInTheSelection()
        {
            var doc = Open("דבר תורה", "דבר תורה");
            Press("btnWideLetters");
            var pane = ThisAddIn.getWideLettersPane(App.ActiveWindow);
            try
            {
                Assert.True(pane.Visible);
                // Each label stands for one letter, and only the chosen ones are widened.
                Find<SelectableLable>(pane.Control, "selectableLable2").Selected = true; // ד
                Find<SelectableLable>(pane.Control, "selectableLable8").Selected = true; // ת
                Select(doc, "דבר תורה");
                Find<Button>(pane.Control, "btnWide").PerformClick();
                // Only the selected first paragraph changes: ד becomes U+FB22 (wide dalet) and ת
                // becomes U+FB28 (wide tav).
                Assert.Equal("\uFB22בר \uFB28ורה\rדבר תורה\r", Text(doc));
                Select(doc, "\uFB22בר \uFB28ורה");
                Find<Button>(pane.Control, "btnUnwide").PerformClick();
                // Unwide maps the wide forms back to the plain letters.
                Assert.Equal("דבר תורה\rדבר תורה\r", Text(doc));
            }
            finally { pane.Visible = false; }
        }
    }
}
