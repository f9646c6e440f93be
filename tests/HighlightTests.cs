using System.Linq;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class HighlightTests : WordTest
    {
        public HighlightTests(HostFixture f) : base(f) { }

        /// <summary>"א ב ג ד ה": ב yellow, ג red, ד and ה turquoise.</summary>
        Word.Document OpenMarked(params string[] more)
        {
            var doc = Open(new[] { "א ב ג ד ה" }.Concat(more).ToArray());
            doc.Range(2, 3).HighlightColorIndex = Word.WdColorIndex.wdYellow;
            doc.Range(4, 5).HighlightColorIndex = Word.WdColorIndex.wdRed;
            doc.Range(6, 7).HighlightColorIndex = Word.WdColorIndex.wdTurquoise;
            doc.Range(8, 9).HighlightColorIndex = Word.WdColorIndex.wdTurquoise;
            return doc;
        }

        static string Marks(Word.Range r) => string.Concat(r.Characters.Cast<Word.Range>()
            .Select(c => c.HighlightColorIndex == Word.WdColorIndex.wdAuto ? "-" : c.Text));

        [Fact]
        public void FindHighlightSelectsTheNextOfItsColour()
        {
            var doc = OpenMarked();
            App.ActiveWindow.View.ShowHighlight = false;
            var asked = PressAnswering("button15", Yes);
            Assert.Single(asked);
            Assert.True(App.ActiveWindow.View.ShowHighlight);
            Assert.Equal("ג", App.Selection.Text);
            Press("button9");
            Assert.Equal("ד", App.Selection.Text);
            Press("button12");
            Assert.Equal("ה", App.Selection.Text);
            App.StatusBar = "";
            Press("button10");
            Assert.Equal("לא נמצא סימון בצבע שחפשת מכאן עד סוף המסמך.", App.StatusBar);
            Assert.Equal("ה", App.Selection.Text);
        }

        [Fact]
        public void RemoveHighlightsByColourOrAll()
        {
            var doc = OpenMarked("[[header]]כותרת");
            var header = doc.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
            header.HighlightColorIndex = Word.WdColorIndex.wdTurquoise;
            Press("button5");
            Assert.Equal("--ב-ג-----", Marks(doc.Content));
            Assert.Equal("------", Marks(header));
            Select(doc, "ב");
            Press("button8"); // red: none in the selection, ג outside it stays
            Assert.Equal("--ב-ג-----", Marks(doc.Content));
            doc.Range(6, 7).HighlightColorIndex = Word.WdColorIndex.wdBlue;
            header.HighlightColorIndex = Word.WdColorIndex.wdBlue;
            Select(doc, "ג ד");
            Press("button2");
            Assert.Equal("--ב-------", Marks(doc.Content));
            doc.Range(0, 0).Select();
            Press("button2");
            Assert.Equal("----------", Marks(doc.Content));
            Assert.Equal("------", Marks(header));
            Assert.Equal("א ב ג ד ה\r", Text(doc));
        }
    }
}
