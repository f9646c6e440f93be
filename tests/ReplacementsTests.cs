/*
 * Drives the replacements manager form and the Replacing list store. ListFile writes a list into
 * the add-in's folder. WithManager makes that list the last-used one, opens the form from the
 * ribbon, runs the test, and restores the setting, Replacing.Path and the ribbon's replace menu.
 * Ids gives the order of the stored list and Listed the order shown in the form, so each step can
 * check storage and display apart. Message boxes and file dialogs are answered through Answering.
 * Note also records the message text in said for later asserts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Tools.Ribbon;
using WordAccessories.Properties;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class ReplacementsTests : WordTest
    {
        public ReplacementsTests(HostFixture f) : base(f) { }

        /// <summary>
        /// Used for reflection into the private fields of the form and of its tooltip.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// xUnit builds a new instance for each test, so this list starts empty in every test and
        /// said[0] is that test's first noted message.
        /// </summary>
        readonly List<string> said = new List<string>();

        /// <summary>Notes the text of the message box (Mono draws it, with no label) before answering it.</summary>
        Action<Form> Note(Action<Form> answer) => f => { said.Add(MessageText(f)); answer(f); };

        /// <summary>
        /// Sets only the id, find text, replace text and group; the other arguments are left false,
        /// empty or zero.
        /// </summary>
        static Replacement Rep(string id, string find, string replace, string group = "כללי") =>
            new Replacement(id, find, replace, false, "", false, "", "", 0, 0, "", group);

        /// <summary>A list file of these replacements in the add-in's folder.</summary>
        static string ListFile(string name, params Replacement[] reps)
        {
            // An existing file of the same name is overwritten, so each run starts from exactly
            // these replacements.
            string file = Path.Combine(Replacing.DefaultFolder, name + ".XML");
            // The file holds a Root element with one child per replacement, in the order given.
            new XDocument(new XElement("Root", reps.Select(r => r.toXElement()))).Save(file);
            return file;
        }

        /// <summary>Opens the manager on a list file (the list last used), runs the test, then puts all back.</summary>
        void WithManager(string file, Action<Form> test)
        {
            // Both values are kept so the finally block can put them back whatever the test does.
            string list = Settings.Default.ReplacementsList, path = Replacing.Path;
            Settings.Default.ReplacementsList = file;
            Form f = null;
            try
            {
                // The press returns with the form still open, so the form is taken from
                // Application.OpenForms. First throws if no manager form was opened.
                Press("btnReplacements");
                f = Application.OpenForms.OfType<fReplacements>().First();
                test(f);
            }
            finally
            {
                f?.Close();
                Settings.Default.ReplacementsList = list;
                Replacing.Path = path;
                // Rebuilds the ribbon's replace menu from the restored list, so the entries of
                // this list do not stay in it.
                Globals.Ribbons.RibbonWA.updateUserReplaceMenu();
            }
        }

        static string[] Ids() => Replacing.getReplacements().Select(r => r.id).ToArray();

        static string[] Listed(Form f) => Find<ListView>(f, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

        /// <summary>Chooses one item as a click does: the others are let go first.</summary>
        static void SelectOnly(Form f, string id)
        {
            foreach (ListViewItem i in Find<ListView>(f, "listView1").Items) i.Selected = false;
            // Only the item whose text equals the id ends up selected.
            foreach (ListViewItem i in Find<ListView>(f, "listView1").Items) i.Selected = i.Text == id;
        }

        static string Balloon(Form f)
        {
            // Reads the text of the tooltip's own window, through a private field of the tooltip
            // object, to get the latest balloon message.
            object tip = typeof(fReplacements).GetField("toolTip1", Private).GetValue(f);
            return ((Control)tip.GetType().GetField("tooltip_window", Private).GetValue(tip)).Text;
        }

        /// <summary>
        /// The labels of the buttons in the ribbon's replace menu, one per entry of the current
        /// list.
        /// </summary>
        string[] ReplaceMenu() => H.Controls().OfType<RibbonMenu>().First(m => m.Name == "mnuReplace")
            .Items.OfType<RibbonButton>().Select(b => b.Label).ToArray();

        [Fact]
        public void ManagerAddsAReplacementAndRunsTheCheckedOnes()
        {
            var doc = Open("אבא ו%אמא%"); // codes round אמא: deleted
            // After the codes are deleted, "ו%אמא%" becomes "ואמא".
            var codes = new Replacement("קודים", "אמא", "", false, "", false, "%", "%", 2, 0, "", "כללי", true);
            WithManager(ListFile("רשימה 1", Rep("קיים", "ו", "ו"), codes), f =>
            {
                Assert.Equal("החלפות משתמש - " + Replacing.Path, f.Text);
                Find<Button>(f, "btnNewRep").PerformClick();
                Find<TextBox>(f, "txtFind").Text = "א";
                Find<TextBox>(f, "txtReplace").Text = "ע";
                Find<Button>(f, "btnSaveRep").PerformClick();
                // With no name typed, the new replacement takes the id "א>ע" from its find and
                // replace texts, and it goes to the end of both the stored list and the view.
                Assert.Equal(new[] { "קיים", "קודים", "א>ע" }, Ids());
                Assert.Equal(new[] { "קיים", "קודים", "א>ע" }, Listed(f));
                Find<Button>(f, "btnExecute").PerformClick();
                // Both runs show in the result: "אבא" gives "עבע", and "ו%אמא%" loses its codes
                // and then gives "ועמע". The replacement of ו by ו leaves no trace.
                Assert.Equal("עבע ועמע\r", Text(doc));
            });
        }

        [Fact]
        public void ManagerEditsDeletesCutsPastesAndReorders()
        {
            Open("אבג");
            WithManager(ListFile("רשימה 2", Rep("א", "1", "2"), Rep("ב", "3", "4"), Rep("ג", "5", "6")), f =>
            {
                SelectOnly(f, "ב");
                // Editing the selected replacement and saving changes it in place, so the order
                // stays א, ב, ג.
                Find<TextBox>(f, "txtReplace").Text = "44";
                Find<Button>(f, "btnSaveRep").PerformClick();
                Assert.Equal("44", Replacing.getReplacementByID("ב").replace);
                Assert.Equal(new[] { "א", "ב", "ג" }, Listed(f));

                Find<Button>(f, "btnNewRep").PerformClick(); // a new one over an existing one
                Find<TextBox>(f, "txtReplacementName").Text = "ג";
                Find<TextBox>(f, "txtFind").Text = "7";
                Find<TextBox>(f, "txtReplace").Text = "8";
                // Yes to the overwrite question replaces the stored ג, whose replace text becomes
                // 8.
                Answering(() => Find<Button>(f, "btnSaveRep").PerformClick(), Yes);
                Assert.Equal("8", Replacing.getReplacementByID("ג").replace);
                SelectOnly(f, "א"); // saved as another over an existing one: both stay
                Find<TextBox>(f, "txtReplacementName").Text = "ג";
                // The first question is answered No and the second Yes. No id is added, and ג now
                // holds א's replace text "2" while א stays.
                Answering(() => Find<Button>(f, "btnSaveRep").PerformClick(), No, Yes);
                Assert.Equal(new[] { "א", "ב", "ג" }, Ids());
                Assert.Equal(new[] { "א", "ב", "ג" }, Listed(f));
                Assert.Equal("2", Replacing.getReplacementByID("ג").replace);

                SelectOnly(f, "א"); // copied and pasted again: the same replacement is not added twice
                Find<Button>(f, "btnCopy").PerformClick();
                Find<Button>(f, "btnPaste").PerformClick();
                // The balloon counts zero items pasted out of the one copied.
                Assert.StartsWith("הודבקו 0 מתוך 1", Balloon(f));
                Assert.Equal(new[] { "א", "ב", "ג" }, Ids());

                // The cut asks first; Yes removes א from the list.
                Answering(() => Find<Button>(f, "btnCut").PerformClick(), Yes);
                Assert.Equal(new[] { "ב", "ג" }, Ids());
                SelectOnly(f, "ג");
                Find<Button>(f, "btnPaste").PerformClick(); // pasted at the chosen one
                // The cut א goes in at the selected ג's place, pushing ג down.
                Assert.Equal(new[] { "ב", "א", "ג" }, Ids());

                SelectOnly(f, "ג");
                Find<Button>(f, "btnUp").PerformClick();
                SelectOnly(f, "ב");
                Find<Button>(f, "btnDown").PerformClick();
                // From ב, א, ג, moving ג up gives ב, ג, א, and moving ב down gives ג, ב, א. Only
                // the view is checked here, since the order is stored on closing.
                Assert.Equal(new[] { "ג", "ב", "א" }, Listed(f));

                SelectOnly(f, "א");
                // No keeps the replacement; the message asked is recorded first.
                Answering(() => Find<Button>(f, "btnDelRep").PerformClick(), Note(No));
                Assert.Equal("האם ברצונך למחוק הגדרה נוכחית?", said[0]);
                Answering(() => Find<Button>(f, "btnDelRep").PerformClick(), Yes);
                Assert.Equal(new[] { "ג", "ב" }, Listed(f));
                f.Close(); // the order is saved on closing
                // After the form closes, the stored list has the order shown, with א gone.
                Assert.Equal(new[] { "ג", "ב" }, Ids());
            });
        }

        [Fact]
        public void ManagerShowsAGroupAloneAndFinds()
        {
            Open("אבג");
            WithManager(ListFile("רשימה 3", Rep("אחד", "1", "2", "ק1"), Rep("שתיים", "3", "4", "ק2"), Rep("שלוש", "5", "33", "ק1")), f =>
            {
                var groups = Find<CheckedListBox>(f, "clbGroups");
                // Each group appears once, though ק1 has two replacements.
                Assert.Equal(new[] { "ק1", "ק2" }, groups.Items.Cast<string>());
                groups.SelectedItem = "ק2";
                Find<CheckBox>(f, "chkSingleGroup").Checked = true;
                // With the box checked, only the selected group's replacements are listed.
                // Changing the selected group lists the other group's items.
                Assert.Equal(new[] { "שתיים" }, Listed(f));
                groups.SelectedItem = "ק1";
                Assert.Equal(new[] { "אחד", "שלוש" }, Listed(f));

                Find<CheckBox>(f, "chkSingleGroup").Checked = false;
                Find<TextBox>(f, "txtSearch").Text = "33"; // by name, find or replace
                // Matches are gathered in a list view group named "found"; "33" is only the
                // replace text of שלוש.
                var found = Find<ListView>(f, "listView1").Groups["found"].Items.Cast<ListViewItem>().Select(i => i.Text);
                Assert.Equal(new[] { "שלוש" }, found);
                Find<TextBox>(f, "txtSearch").Text = "";
                // Clearing the search leaves the list view with no groups at all.
                Assert.Empty(Find<ListView>(f, "listView1").Groups);
            });
        }

        /// <summary>Types a full file name in Mono's file dialog and presses its Save / Open button.</summary>
        static Action<Form> FileName(string file) => d =>
        {
            // The name is typed into the dialog's editable combo box, taken as its file name
            // field.
            All(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            All(d).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        };

        [Fact]
        public void ManagerMakesANewListAndLoadsOne()
        {
            var doc = Open("אבג");
            string old = ListFile("רשימה 4", Rep("ישנה", "ב", "ד")), made = Path.Combine(Replacing.DefaultFolder, "חדשה.XML");
            // The file is removed so the new-list dialog starts without it, even on a second run.
            File.Delete(made);
            WithManager(old, f =>
            {
                Answering(() => Find<Button>(f, "cmdNewList").PerformClick(), FileName(made));
                // The new list becomes the current path and the remembered setting, and it starts
                // empty.
                Assert.Equal(made, Replacing.Path);
                Assert.Equal(made, Settings.Default.ReplacementsList);
                Assert.Empty(Listed(f));
                Find<Button>(f, "btnExecute").PerformClick(); // nothing checked
                Assert.StartsWith("לא סימנת שום החלפה!", Balloon(f));

                Answering(() => Find<Button>(f, "cmdLoad").PerformClick(), FileName(old));
                // Loading switches both the setting and the form back to the old list.
                Assert.Equal(old, Settings.Default.ReplacementsList);
                Assert.Equal(new[] { "ישנה" }, Listed(f));
                // The loaded list's entries are also put into the ribbon's replace menu.
                Assert.Contains("ישנה", ReplaceMenu());
                Find<Button>(f, "btnSelectAll").PerformClick();
                Find<Button>(f, "btnExecute").PerformClick();
                // All replacements are checked and run, so ב becomes ד in "אבג".
                Assert.Equal("אדג\r", Text(doc));
            });
        }

        [Fact]
        public void ListFileRules()
        {
            // The path is kept, since setting Replacing.Path loads that list and the finally block
            // must load the earlier one again.
            string path = Replacing.Path;
            try
            {
                Replacing.Path = ListFile("רשימה 5", Rep("א", "1", "2"));
                // Adding one replacement returns 1 when the id is already in the list and 0 when
                // it is added.
                Assert.Equal(1, Replacing.add(Rep("א", "3", "4"))); // an id that exists is refused
                Assert.Equal(0, Replacing.add(Rep("ב", "3", "4")));
                // many: the same one is skipped, a clashing id is renamed until it is free
                Assert.Equal(2, Replacing.add(new[] { Rep("א", "1", "2"), Rep("א", "5", "6"), Rep("ב", "7", "8") }));
                Assert.Equal(new[] { "א", "ב", "א_1", "ב_1" }, Ids());

                string broken = Path.Combine(Replacing.DefaultFolder, "פגום.XML"), good = Replacing.Path;
                // An unclosed Root element makes the file unreadable as XML.
                File.WriteAllText(broken, "<Root>");
                Answering(() => Replacing.Path = broken, Note(OK));
                Assert.Equal("נראה שהקובץ אינו בפורמט המתאים!", said[0]);
                // After the format message, the path stays on the good list that was loaded
                // before.
                Assert.Equal(good, Replacing.Path);
            }
            finally { Replacing.Path = path; }
        }

        [Fact]
        public void ASavedReplacementIsInTheRibbonMenuUntilDeleted()
        {
            var doc = Open("ישן וישן");
            WithManager(ListFile("רשימה 6"), f =>
            {
                Find<Button>(f, "btnNewRep").PerformClick();
                Find<TextBox>(f, "txtReplacementName").Text = "לסמן";
                Find<TextBox>(f, "txtFind").Text = "ישן";
                Find<ComboBox>(f, "cmbHighlight").SelectedIndex = 1; // highlight only: no replace text
                // Saving the new replacement adds it to the ribbon's replace menu at once.
                Find<Button>(f, "btnSaveRep").PerformClick();
                Assert.Contains("לסמן", ReplaceMenu());

                Press("לסמן");
                // Highlighting leaves the text as it was.
                Assert.Equal("ישן וישן\r", Text(doc));
                // In "ישן וישן" the second ישן starts after "ישן ו", at offset 5, and ends before
                // 8.
                Assert.Equal(Word.WdColorIndex.wdYellow, doc.Range(5, 8).HighlightColorIndex);

                SelectOnly(f, "לסמן");
                Answering(() => Find<Button>(f, "btnDelRep").PerformClick(), Yes);
                // Deleting the replacement also takes it out of the ribbon menu.
                Assert.DoesNotContain("לסמן", ReplaceMenu());
            });
        }
    }
}
