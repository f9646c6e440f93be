/*
 * Tests the fill-in line buttons, which add tab stops with leaders after a label. AfterLabel sets
 * the ribbon's count, numbering, leader and sign controls before each press. The checks cover both
 * the inserted text and each paragraph's tabs, including those left for the new paragraph below.
 */
using System.Linq;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class LinesTests : WordTest
    {
        public LinesTests(HostFixture f) : base(f) { }

        /// <summary>
        /// Substring(11) drops the "wdTabLeader" prefix, so a leader renders as "Lines", "Dots" or
        /// "Spaces".
        /// </summary>
        static string Tabs(Word.Paragraph p) => string.Join(",", p.TabStops.Cast<Word.TabStop>()
            .Select(t => t.Position + ":" + t.Alignment.ToString().Substring(10) + ":" + t.Leader.ToString().Substring(11)));

        /// <summary>A paragraph "שם" with the cursor after it, and the ribbon's line settings.</summary>
        Word.Document AfterLabel(string count, string numbering, string leader, string sign)
        {
            Word.Document doc = Open("שם");
            // The cursor goes at offset 2, the end of the two-letter label.
            doc.Range(2, 2).Select();
            Press("ddLinesNum", count);
            Press("ddNumeration", numbering);
            Press("ddLeader", leader);
            Press("ebSign", sign);
            return doc;
        }

        [Fact]
        public void SeveralLinesNumberedWithDigitsAndASign()
        {
            var doc = AfterLabel("3", "123", "קו", ".");
            Press("btnLines");
            Assert.Equal("שם1.\t\t2.\t\t3.\t\r\r", Text(doc));
            // Each numbered line has a right tab with a line leader, followed by a left tab 4
            // points later for the next number. The right tabs are 147.8333 apart, and the last
            // one ends near the 453.5 margin.
            Assert.Equal("155.8333:Right:Lines,159.8333:Left:Spaces,303.6666:Right:Lines,307.6666:Left:Spaces,451.4999:Right:Lines",
                Tabs(doc.Paragraphs[1]));
            Assert.Equal("", Tabs(doc.Paragraphs[2]));
        }

        [Fact]
        public void LinesWithLettersAndDotsKeepNearTabsAndGiveTheOldOnesBack()
        {
            var doc = AfterLabel("2", "אבג", "נקודות", ")");
            doc.Paragraphs[1].TabStops.Add(5);
            doc.Paragraphs[1].TabStops.Add(200);
            Press("btnLines");
            Assert.Equal("שםא)\t\tב)\t\r\r", Text(doc));
            // The existing tab at 5 stays, and the one at 200 gives way to the new tabs.
            Assert.Equal("5:Left:Spaces,230.25:Right:Dots,234.25:Left:Spaces,452.5:Right:Dots", Tabs(doc.Paragraphs[1]));
            // The new empty paragraph gets back the tabs that were there before: 5 and 200.
            Assert.Equal("5:Left:Spaces,200:Left:Spaces", Tabs(doc.Paragraphs[2]));
        }

        [Fact]
        public void OneLineHasNoNumbers()
        {
            var doc = AfterLabel("3", "123", "קו", ".");
            Press("btn1Line");
            Assert.Equal("שם\t\r\r", Text(doc));
            // A single line has no number or sign: one tab to a right tab at the margin, with a
            // line leader.
            Assert.Equal("453.5:Right:Lines", Tabs(doc.Paragraphs[1]));
            Press("btn1Line"); // at the start of the empty line
            // Pressed again on the empty paragraph, it gives that paragraph the same tab.
            Assert.Equal("453.5:Right:Lines", Tabs(doc.Paragraphs[2]));
        }
    }
}
