using System.Linq;
using System.Windows.Forms;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class HeaderTests : WordTest
    {
        public HeaderTests(HostFixture f) : base(f) { }

        /// <summary>Three sections; the cursor in the header of the section holding <paramref name="at"/>.</summary>
        Word.Document OpenInHeader(string at = "אחד")
        {
            var doc = Open("אחד", "[[section]]", "שתיים", "[[section]]", "שלוש");
            Select(doc, at);
            App.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageHeader;
            return doc;
        }

        static Word.Table Table(Word.Document doc, int section = 1) =>
            doc.Sections[section].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Tables[1];

        static float[] Widths(Word.Table t) => new[] { t.Columns[1].PreferredWidth, t.Columns[2].PreferredWidth, t.Columns[3].PreferredWidth };

        [Fact]
        public void DivideHeadingBuildsThreeCells()
        {
            var doc = OpenInHeader();
            Press("btnDivideHeading");
            Word.Table t = Table(doc);
            Assert.Equal(new float[] { 22, 56, 22 }, Widths(t));
            Assert.StartsWith("אאאא", t.Columns[1].Cells[1].Range.Text);
            Assert.StartsWith("כותרת פרק", t.Columns[2].Cells[1].Range.Text);
            Assert.StartsWith("בבבב", t.Columns[3].Cells[1].Range.Text);
            Assert.Equal(-1, t.Columns[1].Cells[1].Range.Font.BoldBi);
            Assert.Equal("אחד\fשתיים\fשלוש\r", Text(doc));
        }

        [Fact]
        public void MiddleColumnWidensAndNarrows()
        {
            var doc = OpenInHeader();
            Press("btnDivideHeading");
            Press("btnColWidthPlus");
            Assert.Equal(new float[] { 20, 60, 20 }, Widths(Table(doc)));
            Press("btnColWithMinus");
            Press("btnColWithMinus");
            Assert.Equal(new float[] { 24, 52, 24 }, Widths(Table(doc)));
        }

        [Fact]
        public void MiddleColumnStopsAtItsBounds()
        {
            var doc = OpenInHeader();
            Press("btnDivideHeading");
            for (int i = 0; i < 10; i++) Press("btnColWithMinus"); // 56 -> 20, then refused
            Assert.Equal(new float[] { 40, 20, 40 }, Widths(Table(doc)));
            Press("btnColWidthPlus"); // widening is still allowed
            Assert.Equal(new float[] { 38, 24, 38 }, Widths(Table(doc)));
            Press("btnDivideHeading"); // again inside the table: a new one in its place
            Assert.Single(doc.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Tables.Cast<Word.Table>());
            for (int i = 0; i < 8; i++) Press("btnColWidthPlus"); // 56 -> 80, then refused
            Assert.Equal(new float[] { 10, 80, 10 }, Widths(Table(doc)));
            Press("btnColWithMinus");
            Press("btnColWithMinus");
            Press("btnUndo"); // the refused presses left no undo record open: one press is taken back
            Assert.Equal(new float[] { 12, 76, 12 }, Widths(Table(doc)));
        }

        [Fact]
        public void UnlinkAndLinkFromTheCursorsSection()
        {
            var doc = OpenInHeader("שתיים");
            Word.HeaderFooter h(int s) => doc.Sections[s].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
            Press("btnUnLink");
            Assert.Equal(new[] { false, false, false }, new[] { h(1).LinkToPrevious, h(2).LinkToPrevious, h(3).LinkToPrevious });
            Press("btnLinkNext");
            Assert.Equal(new[] { false, false, true }, new[] { h(1).LinkToPrevious, h(2).LinkToPrevious, h(3).LinkToPrevious });
        }

        [Fact]
        public void StyleRefAndPageNumberFields()
        {
            var doc = OpenInHeader();
            Word.Range header() => doc.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
            PressAnswering("btnStyleRef", f =>
            {
                Find<ComboBox>(f, "cmbStyles").Text = "כותרת 1";
                Find<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal(Word.WdFieldType.wdFieldStyleRef, header().Fields[1].Type);
            Assert.Contains("\"כותרת 1\"", header().Fields[1].Code.Text);

            PressAnswering("btnPageNum", f =>
            {
                Find<ComboBox>(f, "cmbStyles").SelectedIndex = 1;
                Find<Button>(f, "btnOK").PerformClick();
            });
            PressAnswering("btnPageNum", f => Find<Button>(f, "btnCancel").PerformClick());
            Assert.Equal(2, header().Fields.Count);
            Word.Field page = header().Fields.Cast<Word.Field>().Single(x => x.Type == Word.WdFieldType.wdFieldPage);
            Assert.Contains("\\* hebrew1", page.Code.Text);
        }
    }
}
