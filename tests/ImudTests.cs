/*
 * Tests the ribbon's layout tools: the first word on a line of its own, the hidden "<llc>" marker
 * with a centred tab for the last line, tab stops fitted to the page, column or header, and
 * balancing of two-column pages. Settings.Default is shared by every test, so tests that change it
 * save the values first and restore them in finally. Message boxes are answered through
 * PressAnswering, and their texts are collected when a test checks them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WordAccessories.Properties;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class ImudTests : WordTest
    {
        public ImudTests(HostFixture f) : base(f) { }

        const string Long = "בראשית ברא אלהים את השמים ואת הארץ והארץ היתה תהו ובהו וחשך על פני תהום ורוח אלהים מרחפת על פני המים ויאמר אלהים יהי אור";
        const string Rest = "ברא אלהים את השמים ואת הארץ והארץ היתה תהו ובהו וחשך על פני תהום ורוח אלהים מרחפת על פני המים ויאמר אלהים יהי אור";

        /// <summary>
        /// Renders the tab stops as position:alignment. Substring(10) drops the 10-character
        /// "wdAlignTab" prefix, so wdAlignTabCenter gives "Center".
        /// </summary>
        static string Tabs(Word.Paragraph p) =>
            string.Join(",", p.TabStops.Cast<Word.TabStop>().Select(t => t.Position + ":" + t.Alignment.ToString().Substring(10)));

        /// <summary>Answers a message box with OK, keeping its text (the stand-in's MessageBox form holds it in a field).</summary>
        static Action<Form> OkKeeping(List<string> texts) => f =>
        {
            // The text is taken before OK closes the box, so that the test can compare it
            // afterwards.
            texts.Add(MessageText(f));
            OK(f);
        };

        /// <summary>
        /// Puts a [[columns=2]] marker line before the given lines.
        /// </summary>
        Word.Document TwoColumns(params string[] lines) => Open(new[] { "[[columns=2]]" }.Concat(lines).ToArray());

        [Fact]
        public void FirstWordGoesOnALineOfItsOwnAndBack()
        {
            // Under the default settings only the long justified paragraph is split. The short one
            // and the right-aligned and centred ones are skipped.
            var doc = Open("[[align=justify]]" + Long, "[[align=justify]]קצר מדי", "[[align=right]]" + Long, "[[align=center]]" + Long);
            Press("btnFirstWord");
            // The first word keeps its trailing space in its own paragraph, styled FirstWord and
            // bold; Word reports true as -1.
            Assert.Equal("בראשית \r" + Rest + "\rקצר מדי\r" + Long + "\r" + Long + "\r", Text(doc));
            Assert.Equal("FirstWord", doc.Paragraphs[1].Style.NameLocal);
            Assert.Equal(-1, doc.Paragraphs[1].Range.Font.Bold);
            Assert.Equal("רגיל", doc.Paragraphs[2].Style.NameLocal);
            Press("btnFirstWord"); // the paragraph after a first word is not split again
            Assert.Equal("בראשית \r" + Rest + "\rקצר מדי\r" + Long + "\r" + Long + "\r", Text(doc));
            // Cancelling joins each first word back to its paragraph and leaves no paragraph in
            // the FirstWord style.
            Press("btnCancelFW");
            Assert.Equal(Long + "\rקצר מדי\r" + Long + "\r" + Long + "\r", Text(doc));
            Assert.DoesNotContain(doc.Paragraphs.Cast<Word.Paragraph>(), p => p.Style.NameLocal == "FirstWord");
        }

        [Fact]
        public void FirstWordFollowsTheSettingsAndTheSelection()
        {
            int smaller = Settings.Default.imudSkipIfSmaller, alignment = Settings.Default.imudSkipIfAlignment;
            try
            {
                // With these values the short paragraph is no longer skipped, and neither is the
                // right-aligned one.
                Settings.Default.imudSkipIfSmaller = 5;
                Settings.Default.imudSkipIfAlignment = 1;
                var doc = Open("[[align=justify]]קצר מדי", "[[align=right]]" + Long, "[[align=justify]]" + Long);
                doc.Paragraphs[2].FirstLineIndent = 20;
                // The selection reaches one character into the second paragraph, so the third
                // paragraph lies outside it and stays whole.
                doc.Range(0, doc.Paragraphs[2].Range.Start + 1).Select();
                Press("btnFirstWord");
                Assert.Equal("קצר \rמדי\rבראשית \r" + Rest + "\r" + Long + "\r", Text(doc));
                // The first-line indent of 20 does not carry over to the paragraph that follows
                // the first word.
                Assert.Equal(0, doc.Paragraphs[4].FirstLineIndent);
                Assert.Equal("FirstWord", doc.Paragraphs[3].Style.NameLocal);
            }
            finally
            {
                Settings.Default.imudSkipIfSmaller = smaller;
                Settings.Default.imudSkipIfAlignment = alignment;
            }
        }

        [Fact]
        public void LastLineIsCentredAfterTheQuestionAndTakenOut()
        {
            var doc = Open("[[align=justify]]" + Long, "[[align=right]]" + Long);
            PressAnswering("btnLastLine", Yes);
            // The first paragraph gains "<llc>" and a tab. The five marker characters are hidden
            // and the tab is not.
            Assert.Equal("<llc>\t" + Long + "\r" + Long + "\r", Text(doc));
            Assert.Equal(-1, doc.Range(0, 5).Font.Hidden);
            Assert.Equal(0, doc.Range(5, 6).Font.Hidden);
            // 226.75 is half of the 453.5-point text width.
            Assert.Equal("226.75:Center", Tabs(doc.Paragraphs[1]));
            Assert.Equal("", Tabs(doc.Paragraphs[2]));
            Press("btnCancelLLC");
            Assert.Equal(Long + "\r" + Long + "\r", Text(doc));
            Assert.Equal("", Tabs(doc.Paragraphs[1]));
        }

        [Fact]
        public void LastLineAsksFirstRedoesOnceAndCentresInTheColumn()
        {
            int alignment = Settings.Default.imudSkipIfAlignment;
            try
            {
                Settings.Default.imudSkipIfAlignment = 1;
                var doc = TwoColumns("[[align=right]]" + Long, "[[align=justify]]קצר");
                // Answering No changes nothing. The two Yes runs that follow still give only one
                // marker, and the short justified paragraph is skipped.
                PressAnswering("btnLastLine", No);
                Assert.Equal(Long + "\rקצר\r", Text(doc));
                PressAnswering("btnLastLine", Yes);
                PressAnswering("btnLastLine", Yes);
                Assert.Equal("<llc>\t" + Long + "\rקצר\r", Text(doc));
                float half = doc.Sections[1].PageSetup.TextColumns[1].Width / 2;
                // In a column the centre tab sits at half the column's width, not the page's.
                Assert.Equal(half + ":Center", Tabs(doc.Paragraphs[1]));
            }
            finally { Settings.Default.imudSkipIfAlignment = alignment; }
        }

        [Fact]
        public void CentreAndLeftTabsReplaceTheOldOnes()
        {
            var doc = Open("א\tב\tג", "ד");
            doc.Paragraphs[1].TabStops.Add(50, Word.WdTabAlignment.wdAlignTabLeft);
            Press("button1");
            // The left tab at 50 is replaced by a centre tab at half the width and a right tab at
            // the full 453.5. The second paragraph is outside the cursor and keeps no tabs.
            Assert.Equal("226.75:Center,453.5:Right", Tabs(doc.Paragraphs[1]));
            Assert.Equal("", Tabs(doc.Paragraphs[2]));
        }

        [Fact]
        public void CentreAndLeftTabsFollowTheColumnOrTheHeader()
        {
            var doc = TwoColumns("א\tב", "ג\tד");
            float col = doc.Sections[1].PageSetup.TextColumns[1].Width;
            doc.Content.Select();
            Press("button1");
            // In two columns both tabs follow the first column's width.
            Assert.Equal(col / 2 + ":Center," + col + ":Right", Tabs(doc.Paragraphs[2]));
            App.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageHeader;
            // In the header the full page text width applies again, even though the body has
            // columns.
            Press("button1");
            Word.Range header = doc.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
            Assert.Equal("226.75:Center,453.5:Right", Tabs(header.Paragraphs[1]));
        }

        [Fact]
        public void FixTabsStretchesThemToTheMarginInProportion()
        {
            var doc = Open("א\tב\tג", "ד\tה", "ו\tז");
            doc.Paragraphs[1].TabStops.Add(100, Word.WdTabAlignment.wdAlignTabCenter);
            doc.Paragraphs[1].TabStops.Add(400, Word.WdTabAlignment.wdAlignTabRight);
            doc.Paragraphs[2].TabStops.Add(400, Word.WdTabAlignment.wdAlignTabLeft);
            doc.Paragraphs[3].TabStops.Add(100, Word.WdTabAlignment.wdAlignTabCenter);
            doc.Paragraphs[3].TabStops.Add(doc.Sections[1].PageSetup.TextColumns[1].Width, Word.WdTabAlignment.wdAlignTabRight);
            doc.Content.Select();
            Press("btnFixTabs");
            // The right tab at 400 is stretched to 453.5, and the centre tab moves by the same
            // factor: 100 × 453.5 / 400 = 113.375.
            Assert.Equal("113.375:Center,453.5:Right", Tabs(doc.Paragraphs[1]));
            // A paragraph with only a left tab is left as it was.
            Assert.Equal("400:Left", Tabs(doc.Paragraphs[2]));
            // Here the right tab already sits at the width, so the factor is 1 and nothing moves.
            Assert.Equal("100:Center,453.5:Right", Tabs(doc.Paragraphs[3]));
        }

        [Fact]
        public void BalanceColumnsFromHereReportsThePagesBalanced()
        {
            var doc = TwoColumns("א1", "א2", "א3", "א4", "א5", "א6");
            var texts = new List<string>();
            PressAnswering("btnBalanceColumns", OkKeeping(texts));
            Assert.Equal(new[] { "הסתיים. יושרו טורים ב-1 עמודים." }, texts);
            // Six lines are split three per column by a column break (\x0E) before the fourth, and
            // one page is reported.
            Assert.Equal("א1\rא2\rא3\r\x0Eא4\rא5\rא6\r", Text(doc));
        }

        [Fact]
        public void BalanceThisPageRemovesBlankRowsAfterAskingAndSaysNothing()
        {
            var doc = TwoColumns("", "", "", "א1", "א2", "א3", "א4");
            List<string> seen = PressAnswering("btnBalanceColumnsThisPage", Yes);
            // One question, about the blank rows, is shown. No closing report follows it.
            Assert.Single(seen);
            Assert.Equal("א1\rא2\rא3\rא4\r", Text(doc).Replace("\x0E", ""));

            doc = TwoColumns("א1", "א2", "", "\x0Eב1", "ב2", "ב3", "ב4", "ב5", "ב6", "ב7", "ב8"); // split again at the middle of both columns
            Press("btnBalanceColumnsThisPage");
            // The blank row goes and the ten remaining lines are halved, five per column: the old
            // break stays after א2 and a new one comes after ב3.
            Assert.Equal("א1\rא2\r\x0Eב1\rב2\rב3\r\x0Eב4\rב5\rב6\rב7\rב8\r", Text(doc));
        }

        [Fact]
        public void BalanceColumnsFollowsTheSettingsAndRefusesOldDocumentsWithNotes()
        {
            bool blank = Settings.Default.removeBlankRows, split = Settings.Default.splitInSectionEnd;
            try
            {
                Settings.Default.removeBlankRows = false;
                Settings.Default.splitInSectionEnd = false;
                var doc = TwoColumns("", "", "", "א1", "א2", "א3", "א4");
                var texts = new List<string>();
                PressAnswering("btnBalanceColumns", OkKeeping(texts));
                // With both settings off, the blank rows stay and no break is added.
                Assert.Equal("\r\r\rא1\rא2\rא3\rא4\r", Text(doc));

                doc = Open("א1", "א2");
                doc.SetCompatibilityMode((int)Word.WdCompatibilityMode.wdWord2010);
                doc.Footnotes.Add(doc.Range(2, 2), null, "הערה");
                // Both presses add to the same list, so texts[0] and texts[1] hold their messages
                // in the order they were shown.
                PressAnswering("btnBalanceColumns", OkKeeping(texts));
                Assert.Equal("הסתיים. יושרו טורים ב-0 עמודים.", texts[0]);
                // A document in Word 2010 compatibility mode with a footnote brings a message
                // about Word 2013 compatibility.
                Assert.StartsWith("במסמך שאינו תואם לוורד 2013,\r", texts[1]);
            }
            finally
            {
                Settings.Default.removeBlankRows = blank;
                Settings.Default.splitInSectionEnd = split;
            }
        }
    }
}
