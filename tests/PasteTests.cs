/*
 * Tests the paste-and-format commands and the settings form that defines them. Each test puts text
 * on the clipboard, presses a paste button, and checks the text and paragraph styles that result.
 * Definitions made by a test are removed in finally, and the ribbon menu is rebuilt with
 * updatePasteStyles so that later tests see it as before. Message texts go into said, in the order
 * they were shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class PasteTests : WordTest
    {
        public PasteTests(HostFixture f) : base(f) { }

        /// <summary>
        /// xUnit makes a new instance for each test, so this list starts empty every time.
        /// </summary>
        readonly List<string> said = new List<string>();

        /// <summary>Notes the text of the message box (Mono draws it, with no label) before answering it.</summary>
        Action<Form> Note(Action<Form> answer) => f =>
        {
            said.Add(MessageText(f));
            answer(f);
        };

        /// <summary>Chooses an item as the user does (the box takes the focus; SelectionChangeCommitted is raised).</summary>
        static void Choose(ComboBox c, object item)
        {
            Focused(c).SelectedItem = item;
            // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
            // protected raiser is called through reflection.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        string StyleOf(Word.Document doc, int para) => doc.Paragraphs[para].Style.NameLocal;

        /// <summary>
        /// Reads the labels of the buttons in the ribbon's paste menu, as the user would see them.
        /// </summary>
        string[] PasteMenu() => H.Controls().OfType<RibbonMenu>().First(m => m.Name == "mnuPasteAndFormat")
            .Items.OfType<RibbonButton>().Select(b => b.Label).ToArray();

        /// <summary>Pastes at the start of the second (empty) paragraph.</summary>
        Word.Document PasteInto(string clip)
        {
            var doc = Open("לפני", "", "אחרי");
            // Offset 5 is the start of the empty paragraph: four letters plus the paragraph mark.
            doc.Range(5, 5).Select();
            Word.StandInClipboard.Text = clip;
            return doc;
        }

        [Fact]
        public void PasteKeepsTheStyleOfTheParagraphPastedInto()
        {
            var doc = Open("[[style=כותרת 1]]כותרת");
            doc.Range(5, 5).Select();
            Word.StandInClipboard.Text = "אבג\rדהו";
            Press("btnNoStyle");
            Assert.Equal("כותרתאבג\rדהו\r", Text(doc));
            // Both pasted paragraphs take the heading's style instead of their own.
            Assert.Equal("כותרת 1", StyleOf(doc, 1));
            Assert.Equal("כותרת 1", StyleOf(doc, 2));
            Assert.Equal("אבג\rדהו", App.Selection.Text); // the pasted text stays selected
        }

        [Fact]
        public void PastePdfQuotesAndMendsImportMistakes()
        {
            var doc = PasteInto("שורה \rשנייה  ״כאן״");
            Press("PDF");
            // The broken line is joined, the double space collapses, and the gershayim become
            // straight quotes.
            Assert.Equal("לפני\rשורה שנייה \"כאן\"\rאחרי\r", Text(doc));
            Assert.Equal("ציטוט", StyleOf(doc, 2));
            // Only the pasted paragraph is quoted; the one after it keeps Normal.
            Assert.Equal("רגיל", StyleOf(doc, 3));
        }

        [Fact]
        public void PasteResponsaSkipsTheTitleAndRunsItsGroup()
        {
            string path = Replacing.Path;
            try
            {
                var doc = PasteInto("כותרת\rטקסט /תיקון/ סוף =רבי עקיבא= זה\rו+הוספה+\rועוד /שני/");
                Press("פרוייקט השו\"ת");
                // The first line is pasted as is. /x/ and +x+ become parentheses, and =…= is
                // dropped together with one space.
                Assert.Equal("לפני\rכותרת\rטקסט (תיקון) סוף זה\rו(הוספה)\rועוד (שני)\rאחרי\r", Text(doc));
                Assert.Equal("רגיל", StyleOf(doc, 2));
                // each fix of /.../ takes the replacement's style, the first as well
                Assert.Equal("גוף טקסט 3", StyleOf(doc, 3));
                Assert.Equal("גוף טקסט 2", StyleOf(doc, 4));
                Assert.Equal("גוף טקסט 3", StyleOf(doc, 5));
                // The replacement path must be back at its default after the paste; it is restored
                // in finally as well.
                Assert.Equal(Replacing.DefaultPath, Replacing.Path);
            }
            finally { Replacing.Path = path; }
        }

        [Fact]
        public void PasteWithAMissingStyleAsksToCreateIt()
        {
            var def = new PasteFormatDef("בדיקת סגנון חסר", "סגנון חסר");
            PasteAndFormat.add(def);
            // Rebuilds the ribbon's paste buttons so that one with def.id exists to be pressed.
            Globals.Ribbons.RibbonWA.updatePasteStyles();
            try
            {
                var doc = PasteInto("א/ב/ג");
                PressAnswering(def.id, Note(Yes));
                Assert.StartsWith("הסגנון סגנון חסר שצוין אינו קיים", said[0]);
                Assert.Equal("סגנון חסר", StyleOf(doc, 2));
                // The definition has no operations, so the slashes stay.
                Assert.Equal("לפני\rא/ב/ג\rאחרי\r", Text(doc)); // no operations: no replacements run

                doc = PasteInto("אבג");
                PressAnswering(def.id, No);
                Assert.Equal("רגיל", StyleOf(doc, 2));
                // Answering No pastes in Normal and does not create the style.
                Assert.False(ThisAddIn.isStyleExist("סגנון חסר"));
                Assert.Equal("לפני\rאבג\rאחרי\r", Text(doc));
            }
            finally
            {
                PasteAndFormat.remove(def.id);
                Globals.Ribbons.RibbonWA.updatePasteStyles();
            }
        }

        [Fact]
        public void PasteDefinitionsAreMadeRenamedAndDeletedInSettings()
        {
            Open("אבג");
            Press("btnPasteDefineS");
            Form f = Application.OpenForms.OfType<fSettings>().First();
            try
            {
                // The paste button opens the settings form on its paste tab.
                Assert.Equal("tpPaste", Find<TabControl>(f, "tabControl1").SelectedTab.Name);
                Assert.Contains("PDF", Find<ComboBox>(f, "cmbPasteDefs").Items.Cast<string>());
                Button save = Find<Button>(f, "btnSavePasteDef");
                Focused(Find<Button>(f, "btnNewPasteDef")).PerformClick();
                Answering(() => Focused(save).PerformClick(), Note(OK));
                // Saving a new definition with no display name is refused with a message.
                Assert.Equal("עליך לספק שם תצוגה!", said[0]);

                // each control takes the focus, as a click gives it (Mono raises the page's Enter on each move)
                Focused(Find<TextBox>(f, "txtPasteDefName")).Text = "הגדרה א";
                Focused(Find<ComboBox>(f, "cmbStylesPasteTab")).SelectedItem = "ציטוט";
                Focused(Find<ListBox>(f, "lstOperations")).Items.Add("היפוך סוגריים");
                Focused(Find<CheckBox>(f, "chkSkipFirstPara")).Checked = true;
                Focused(save).PerformClick();
                PasteFormatDef made = PasteAndFormat.getPasteFormatDefByID("הגדרה א");
                // The saved definition keeps the style, the operation and the skip-first-paragraph
                // choice.
                Assert.Equal(new[] { "ציטוט", "היפוך סוגריים", "True" }, new[] { made.applyStyle, made.operations, made.skipFirstPara.ToString() });
                Assert.Contains("הגדרה א", PasteMenu());

                Choose(Find<ComboBox>(f, "cmbPasteDefs"), "הגדרה א");
                Focused(Find<TextBox>(f, "txtPasteDefName")).Text = "הגדרה ב";
                Answering(() => Focused(save).PerformClick(), Note(Yes));
                // Saving a chosen definition under a new name asks whether to replace it. Yes
                // renames it, so the old id is gone and only the new name is left in the menu.
                Assert.StartsWith("האם ברצונך להחליף את ההגדרה 'הגדרה א'", said[1]);
                Assert.Null(PasteAndFormat.getPasteFormatDefByID("הגדרה א"));
                Assert.Equal("ציטוט", PasteAndFormat.getPasteFormatDefByID("הגדרה ב").applyStyle);
                Assert.Contains("הגדרה ב", PasteMenu());
                Assert.DoesNotContain("הגדרה א", PasteMenu());

                Focused(Find<Button>(f, "btnNewPasteDef")).PerformClick(); // saved as another over an existing one: both stay
                Focused(Find<TextBox>(f, "txtPasteDefName")).Text = "הגדרה ג";
                Focused(save).PerformClick();
                Focused(Find<TextBox>(f, "txtPasteDefName")).Text = "הגדרה ב";
                Answering(() => Focused(save).PerformClick(), No, Yes);
                Assert.Equal("", PasteAndFormat.getPasteFormatDefByID("הגדרה ג").operations);
                Assert.Equal("", PasteAndFormat.getPasteFormatDefByID("הגדרה ב").operations);
                // The No and Yes go to the two questions in turn. Afterwards ב has ג's empty
                // operations, and the id list holds ב exactly once.
                Assert.Single(PasteAndFormat.getPasteFormatIDs(), "הגדרה ב");

                Choose(Find<ComboBox>(f, "cmbPasteDefs"), "הגדרה ב");
                // Removing the chosen definition asks first. After Yes it leaves the menu, and the
                // built-in PDF stays.
                Answering(() => Focused(Find<Button>(f, "btnRemovePasteDef")).PerformClick(), Yes);
                Assert.Null(PasteAndFormat.getPasteFormatDefByID("הגדרה ב"));
                Assert.DoesNotContain("הגדרה ב", PasteMenu());
                Assert.Contains("PDF", PasteMenu());
            }
            finally
            {
                f.Close();
                // All three ids are removed, whichever of them the test left behind.
                PasteAndFormat.remove("הגדרה א");
                PasteAndFormat.remove("הגדרה ב");
                PasteAndFormat.remove("הגדרה ג");
                Globals.Ribbons.RibbonWA.updatePasteStyles();
            }
        }
    }
}
