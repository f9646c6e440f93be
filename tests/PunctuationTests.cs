/*
 * Drives the ribbon's punctuation buttons through the shared Word host. Each test opens
 * paragraphs, presses a button by name, and checks the whole text. Red then shows which characters
 * got a red highlight, with each stretch of non-red characters shown as one bar between the red
 * texts. The doubtful-case test turns a saved setting on and turns it off again in finally, so the
 * tests after it run with it off.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class PunctuationTests : WordTest
    {
        public PunctuationTests(HostFixture f) : base(f) { }

        /// <summary>The texts of the red runs.</summary>
        static string Red(Word.Document doc) => Regex.Replace(string.Concat(doc.Content.Characters.Cast<Word.Range>()
            .Select(c => c.HighlightColorIndex == Word.WdColorIndex.wdRed ? c.Text : "|")).Trim('|'), @"\|+", "|");

        [Fact]
        public void PisukMendsSpacesAroundPunctuation()
        {
            // Each argument is one paragraph, so the document text joins them with a paragraph
            // mark "\r" and ends with one.
            var doc = Open("שלום ,עולם.מה שלום(כולם) ? טוב( מאוד) 3 .", "אמר \" כן\" - לא", "[שם (א)] [(ב)]");
            Press("btnPisuk");
            // Commas and periods lose the space before them and gain one after, as ",עולם" becomes
            // ", עולם" and "3 ." becomes "3.". A parenthesis gets a space outside and none inside,
            // as "טוב( מאוד)" becomes "טוב (מאוד)". The quote, the dash and both bracket lines
            // come back as they were.
            Assert.Equal("שלום, עולם. מה שלום (כולם) ? טוב (מאוד) 3.\rאמר \" כן\" - לא\r[שם (א)] [(ב)]\r", Text(doc));
            // With markPossibilityMistake left off, nothing is marked red.
            Assert.Equal("", Red(doc));
        }

        [Fact]
        public void PisukMarksDoubtfulCasesWhenSet()
        {
            Properties.Settings.Default.markPossibilityMistake = true;
            try
            {
                var doc = Open("אמר \" כן\" א -ב ג- ד ה /ו ז/ ח", "טוב");
                Press("btnPisuk");
                Assert.Equal("אמר \" כן\" א -ב ג- ד ה /ו ז/ ח\rטוב\r", Text(doc));
                // The text is unchanged; only the doubtful marks turn red. Each red run is the
                // mark with the space and the letter on each side of it, such as "א -ב". The plain
                // second paragraph has no red at all.
                Assert.Equal("ר \" כ|א -ב|ג- ד|ה /ו|ז/ ח", Red(doc));
            }
            finally { Properties.Settings.Default.markPossibilityMistake = false; }
        }

        [Fact]
        public void MissParenthesesMarksTheOpenOnesRed()
        {
            var doc = Open("תקין (א) [ב] {ג}", "פתוח (כאן ושם (סגור) ועוד", "סגור) אחד");
            Press("btnMissParentheses");
            Assert.Equal("תקין (א) [ב] {ג}\rפתוח (כאן ושם (סגור) ועוד\rסגור) אחד\r", Text(doc));
            // Only the two unmatched marks are red; the closed (א), [ב], {ג} and the inner (סגור)
            // stay plain.
            Assert.Equal("(|)", Red(doc));
            // Paragraph one and its mark take 17 characters and "פתוח " takes 5 more, so offset 22
            // is the unmatched "(".
            Assert.Equal(Word.WdColorIndex.wdRed, doc.Range(22, 23).HighlightColorIndex);
            // Paragraph two ends at 41 and its mark is at 42, so paragraph three starts at 43 and
            // its ")" sits at 47.
            Assert.Equal(Word.WdColorIndex.wdRed, doc.Range(47, 48).HighlightColorIndex);
        }

        [Fact]
        public void ReverseHebrewReversesEachParagraphOfTheSelection()
        {
            // Each paragraph is written with its letters in reverse order.
            var doc = Open("םולש םלוע", "הדות", "ןאכ");
            Press("btnReverseHeb");
            // Before anything is selected, the press reverses every paragraph of the document.
            Assert.Equal("עולם שלום\rתודה\rכאן\r", Text(doc));
            // The search string spans the paragraph mark, so the selection covers the whole of the
            // last two paragraphs.
            Select(doc, "תודה\rכאן");
            Press("btnReverseHeb");
            // Only the selected paragraphs flip back; the first keeps its earlier result.
            Assert.Equal("עולם שלום\rהדות\rןאכ\r", Text(doc));
            // One Undo takes back only the second press: both selected paragraphs return, and the
            // first is untouched.
            Press("btnUndo");
            Assert.Equal("עולם שלום\rתודה\rכאן\r", Text(doc));
        }
    }
}
