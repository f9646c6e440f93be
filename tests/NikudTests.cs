/*
 * Tests the pointing keypad, which adds Hebrew vowels and marks to the letter before the cursor.
 * Selection.Start is read back as the cursor after each press. The vowel buttons, the mark
 * buttons, removal, movement between letters and the maqaf are each traced character by character.
 */
using WordAccessories.Properties;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class NikudTests : WordTest
    {
        public NikudTests(HostFixture f) : base(f) { }

        Word.Document At(string text, int cursor)
        {
            var doc = Open(text);
            // Every button acts on the letter before this collapsed cursor.
            doc.Range(cursor, cursor).Select();
            return doc;
        }

        int Cursor => App.Selection.Start;

        [Fact]
        public void VowelPointsTheLetterBeforeTheCursorAndMovesPastTheNext()
        {
            var doc = At("שלום עולם", 1);
            Press("qamats");
            Assert.Equal("שָלום עולם\r", Text(doc));
            // The qamats goes in at 1, and the cursor moves to 3, past the next letter ל, ready to
            // point it.
            Assert.Equal(3, Cursor);
            Press("holam");
            Assert.Equal("שָלֹום עולם\r", Text(doc));
            Assert.Equal(5, Cursor);
        }

        [Fact]
        public void VowelReplacesTheVowelAndKeepsTheMarks()
        {
            var doc = At("שלום", 1);
            Press("dagesh");
            Assert.Equal("ש\u05BCלום\r", Text(doc));
            // With the dagesh at offset 1, the cursor stays at 2, still just after ש and its mark.
            Assert.Equal(2, Cursor); // a mark leaves the cursor where it was
            Press("qamats");
            Press("btnGoBack");
            Press("patah");
            // The patah replaces the qamats and the dagesh is kept before it.
            Assert.Equal("ש\u05BC\u05B7לום\r", Text(doc));
            Press("btnGoBack");
            Press("dagesh"); // a second press removes it
            Assert.Equal("ש\u05B7לום\r", Text(doc));
            Press("shindot");
            Press("sindot"); // the dots replace each other
            // The sin dot replaces the shin dot, and the patah stays.
            Assert.Equal("ש\u05B7\u05C2לום\r", Text(doc));

            doc = At("גוֹף", 3);
            Press("shuruq"); // shuruq takes the vowel's place
            // In this trace the dagesh point takes the holam's place after the vav.
            Assert.Equal("גו\u05BCף\r", Text(doc));
        }

        [Fact]
        public void RafeReplacesDageshOnlyWhenSet()
        {
            bool old = Settings.Default.rafeReplaceDagesh;
            try
            {
                Settings.Default.rafeReplaceDagesh = false;
                var doc = At("בית", 1);
                Press("dagesh");
                Press("rafe");
                // With the setting off, the rafe is added after the dagesh.
                Assert.Equal("ב\u05BC\u05BFית\r", Text(doc));

                Settings.Default.rafeReplaceDagesh = true;
                doc = At("בית", 1);
                Press("dagesh");
                Press("rafe");
                // With it on, the rafe takes the dagesh's place.
                Assert.Equal("ב\u05BFית\r", Text(doc));
            }
            finally { Settings.Default.rafeReplaceDagesh = old; }
        }

        [Fact]
        public void RemoveNikudFromTheLetterOrTheSelection()
        {
            var doc = At("שָׁלֹום עֹולָם־טֹוב", 3);
            Press("removeNikud");
            // The cursor at 3 follows ש with its two marks, and both are removed. The other
            // letters keep theirs.
            Assert.Equal("שלֹום עֹולָם־טֹוב\r", Text(doc));

            Select(doc, "עֹולָם־ט");
            Press("removeNikud"); // the maqaf stays, the marks after the selection too
            Assert.Equal("שלֹום עולם־טֹוב\r", Text(doc));

            doc = At("א, ב", 2);
            Press("removeNikud"); // no letter before the cursor
            // The character before offset 2 is a comma, so nothing changes.
            Assert.Equal("א, ב\r", Text(doc));
        }

        [Fact]
        public void MovesBetweenLetters()
        {
            At("שָׁלֹום, עוֹלָם", 0);
            Press("btnGoFrwrd");
            Assert.Equal(3, Cursor); // past the letter and its marks
            Press("btnGoNextNotMenukad");
            // From 3, the pointed lamed at 3–4 is passed over and the cursor stops at 6, after the
            // unpointed vav.
            Assert.Equal(6, Cursor); // over the pointed lamed to the vav
            Press("btnGoNextNotMenukad");
            Assert.Equal(7, Cursor);
            Press("btnGoFrwrd");
            // The comma and space at 7–8 are passed, and the cursor lands after ע at 10.
            Assert.Equal(10, Cursor); // over the comma and the space
            Press("btnGoBack");
            Assert.Equal(7, Cursor);
            Press("btnGoBack");
            Assert.Equal(6, Cursor);
        }

        [Fact]
        public void MaqafTakesThePlaceOfASpaceBesideTheCursor()
        {
            var doc = At("כל ישראל", 2);
            Press("maqaf");
            Assert.Equal("כל־ישראל\r", Text(doc));
            // The space at offset 2 becomes a maqaf and the cursor ends after it, at 3.
            Assert.Equal(3, Cursor);

            doc = At("כל ישראל", 3);
            Press("maqaf");
            Assert.Equal("כל־ישראל\r", Text(doc));

            doc = At("כלישראל", 2);
            Press("maqaf");
            // With no space on either side, the maqaf is inserted at the cursor.
            Assert.Equal("כל־ישראל\r", Text(doc));
        }
    }
}
