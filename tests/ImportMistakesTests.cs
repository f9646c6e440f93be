/*
 * Checks the import-mending buttons on Hebrew text. They join broken lines, collapse runs of
 * spaces and tabs, turn Hebrew geresh and gershayim into ASCII quotes, set the language to Hebrew
 * and mirror parentheses. The combined button is compared against the single-job buttons, each of
 * which must leave the other mistakes alone.
 */
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class ImportMistakesTests : WordTest
    {
        public ImportMistakesTests(HostFixture f) : base(f) { }

        [Fact]
        public void AllImportMistakesMendsTheText()
        {
            var doc = Open("שורה ראשונה ", " שבורה  באמצע", "", "״שנייה״ ו׳גרש׳");
            doc.Range(0, 4).LanguageID = Word.WdLanguageID.wdEnglishUS;
            Press("btnAllImportMistakes");
            // In the trace, the line ending in a space takes in the next one, double spaces shrink
            // to one, the empty paragraph goes, and the last line ends with a space. Gershayim
            // become " and each geresh becomes '.
            Assert.Equal("שורה ראשונה שבורה באמצע\r\"שנייה\" ו'גרש' \r", Text(doc));
            Assert.Equal(Word.WdLanguageID.wdHebrew, doc.Content.LanguageID);
        }

        [Fact]
        public void EachImportJobMendsOnlyItsOwnMistake()
        {
            var doc = Open("א ", " ב  ג\tד", "", "ה ו''ז'' ״ח״");
            Press("btnRemoveCrLf");
            // Only the breaks go here: the double space, the tab and the Hebrew marks all stay.
            Assert.Equal("א ב  ג\tד\rה ו''ז'' ״ח״ \r", Text(doc));

            doc = Open("א  ב\t \tג", "ד''ה");
            Press("btnRemoveSpaces");
            Assert.Equal("א ב ג\rד''ה\r", Text(doc));

            doc = Open("״א״ ׳ב׳ ''ג'' ' ב");
            Press("btnCommas");
            // Paired '' becomes ", while a lone ' with spaces on both sides is left as it is.
            Assert.Equal("\"א\" 'ב' \"ג\" ' ב\r", Text(doc));
        }

        [Fact]
        public void EnglishToHebrewChangesOnlyTheSelection()
        {
            var doc = Open("abc def", "ghi");
            doc.Content.LanguageID = Word.WdLanguageID.wdEnglishUS;
            Select(doc, "abc");
            Press("btnEng2Heb");
            Assert.Equal(Word.WdLanguageID.wdHebrew, doc.Range(0, 3).LanguageID);
            Assert.Equal(Word.WdLanguageID.wdEnglishUS, doc.Range(4, 11).LanguageID);
            Assert.Equal("abc def\rghi\r", Text(doc));
        }

        [Fact]
        public void ParenthesesSwapByKind()
        {
            var doc = Open("(א) [ב] ((ג)");
            Press("btnParenthesesRound");
            // Each round parenthesis flips to its mirror one for one, even in the unbalanced
            // "((ג)". A later press with a selection flips only that range back.
            Assert.Equal(")א( [ב] ))ג(\r", Text(doc));
            Press("btnParenthesesSquare");
            Assert.Equal(")א( ]ב[ ))ג(\r", Text(doc));
            Select(doc, ")א(");
            Press("btnParenthesesRound");
            Assert.Equal("(א) ]ב[ ))ג(\r", Text(doc));
        }
    }
}
