/*
 * Handles the events of the Word ribbon tab built in the designer part and passes each command to
 * helper classes such as Nikud, Lines, Imud, Replacing, Formating, ImageHandling and Ref. Several
 * handlers build small arrays of Replacement items and run them in one Replacing.replace call, and
 * some handlers call other handlers with null arguments to chain fixes together. Two menus are
 * rebuilt at run time: the replace menu from the stored replacement IDs, and the paste menu from
 * the paste-format IDs. The label of each rebuilt button is the key that its click handler uses to
 * look up what to run, and the Load handler fills both menus and restores saved settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using WordAccessories.Properties;
using Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    public partial class RibbonWA
    {
        /// <summary>
        /// Holds at most one replacements window: btnReplacements_Click reuses it while it is open
        /// and creates a new one once it has been disposed.
        /// </summary>
        fReplacements repForm;
        /// <summary>
        /// Set when the user declines to show hidden highlights, so FindHighligth asks only once
        /// for the life of this ribbon instance.
        /// </summary>
        bool dontAskHighlightShow;

        /// <summary>
        /// Restores the ribbon state; runs before the user can click any control on the tab.
        /// </summary>
        private void RibbonWA_Load(object sender, RibbonUIEventArgs e)
        {
            // Index 1 is the item labelled "2", so the line count defaults to two lines.
            ddLinesNum.SelectedItemIndex = 1;
            // Matches the rule in ddNumeration_SelectionChanged for the first numbering item,
            // which has no number, so no sign is needed after one.
            ebSign.Enabled = false;

            ddFormatItem.SelectedItemIndex = Settings.Default.lastFormatingItem;
            // Called directly so the plus and minus screen tips match the restored item; the
            // handler ignores both of its arguments, so nulls are safe here.
            ddFormatItem_SelectionChanged(null, null);

            // Both menus start with only their designer items, so their dynamic buttons must be
            // added here before first use.
            updateUserReplaceMenu();
            updatePasteStyles();
            // Read back the value that chkTOCDialog_Click saves.
            chkTOCDialog.Checked = Settings.Default.showTOCDialog;  
        }

        private void btnAbout_Click(object sender, RibbonControlEventArgs e)
        {
            fAbout f = new fAbout(false);
            f.ShowDialog();
        }

        private void btnHelp_Click(object sender, RibbonControlEventArgs e)
        {
            // Process.Start on a file path opens it in the program associated with its type; the
            // PDF must sit in the add-in's base directory.
            Process.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.pdf"));
        }

        private void btnNikud_Click(object sender, RibbonControlEventArgs e)
        {
            // The button's Name, for example "qamats", is the key passed to Nikud.naked, so
            // renaming a vowel button in the designer changes what is sent to it.
            Nikud.naked(((RibbonButton)sender).Name);
        }

        private void removeNikud_Click(object sender, RibbonControlEventArgs e)
        {
            Nikud.removeNikud();
        }

        private void btnGoFrwrd_Click(object sender, RibbonControlEventArgs e)
        {
            // false steps to the next letter, while btnGoNextNotMenukad_Click passes true to skip
            // to the next letter without vowel points.
            Nikud.goForward(false);
        }

        private void btnGoNextNotMenukad_Click(object sender, RibbonControlEventArgs e)
        {
            Nikud.goForward(true);
        }

        private void btnGoBack_Click(object sender, RibbonControlEventArgs e)
        {
            Nikud.goBack();
        }

        private void maqaf_Click(object sender, RibbonControlEventArgs e)
        {
            Nikud.insertMaqaf();
        }

        private void btnUndo_Click(object sender, RibbonControlEventArgs e)
        {
            // Undoes one step in the active document, the same as Ctrl+Z.
            ThisAddIn.app.ActiveDocument.Undo();
        }

        private void grpNikud_DialogLauncherClick(object sender, RibbonControlEventArgs e)
        {
            // An empty string is passed here, unlike btnPasteDefineS_Click, which passes
            // "tpPaste".
            fSettings f = new fSettings("");
            f.ShowDialog();
        }

        private void btnLines_Click(object sender, RibbonControlEventArgs e)
        {
            // Indexed by ddNumeration's position: item 0 maps to '0', item 1 to 'd' and item 2 to
            // 'l'; the array must stay in step with that drop-down's three items.
            char[] lineNumberingType = { '0', 'd', 'l' };
            // The line count is parsed from the selected label, so those labels must stay numeric;
            // with the default item "2", numbering item 1 and the leader set to dots, the call is
            // insertLines(2, 'd', ")", true).
            Lines.insertLines (int.Parse(ddLinesNum.SelectedItem.Label),
                lineNumberingType[ddNumeration.SelectedItemIndex], ebSign.Text, (ddLeader.SelectedItemIndex == 1));
        }

        private void ddNumeration_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            // The sign box is used only when lines are numbered, so it is enabled for every item
            // but the first.
            ebSign.Enabled = (ddNumeration.SelectedItemIndex > 0);
        }

        private void btn1Line_Click(object sender, RibbonControlEventArgs e)
        {
            // A single line with numbering type '0' and an empty sign, which ignores the lines,
            // numbering and sign controls; only the leader choice is read.
            Lines.insertLines(1, '0', "", (ddLeader.SelectedItemIndex == 1));
        }

        private void btnFirstWord_Click(object sender, RibbonControlEventArgs e)
        {
            Imud.firstWord();
        }

        private void btnLastLine_Click(object sender, RibbonControlEventArgs e)
        {
            Imud.lastLineCenter();
        }

        private void btnCancelFW_Click(object sender, RibbonControlEventArgs e)
        {
            Imud.removeFirstWord();
        }

        private void btnCancelLLC_Click(object sender, RibbonControlEventArgs e)
        {
            Imud.removeLastLineCntr();
        }

        private void btnRemoveCrLf_Click(object sender, RibbonControlEventArgs e)
        {
            // Order matters: spaces next to paragraph marks are removed first, double marks are
            // hidden behind a placeholder, single marks become spaces, and then the placeholder
            // turns back into one mark. For example, "a ^pb^p^pc" becomes "a^pb^p^pc", then
            // "a^pb<para>c", then "a b<para>c", and finally "a b^pc".
            Replacement[] r =
            {
                new Replacement("", " ^p", "^p", false, "", false, "", "", 0, 0, "", "", false),
                new Replacement("", "^p ", "^p", false, "", false, "", "", 0, 0, "", "", false),
                new Replacement("", "^p^p", "<para>", false, "", false, "", "", 0, 0, "", "", false),
                new Replacement("", "^p", " ", false, "", false, "", "", 0, 0, "", "", false),
                new Replacement("", "<para>", "^p", false, "", false, "", "", 0, 0, "", "", false)
            };

            Replacing.replace(r, null, "הסרת מעברי שורה מיותרים", false, false);
        }

        private void btnRemoveSpaces_Click(object sender, RibbonControlEventArgs e)
        {
            // ^w is Word's find code for any run of white space, so spaces and tabs collapse to a
            // single space.
            Replacing.replace(null, "^w", " ", false, "", false, false, "החלפת רווח לבן");
        }

        private void btnCommas_Click(object sender, RibbonControlEventArgs e)
        {
            // Hebrew gershayim and geresh become the ASCII " and ' characters, and then two
            // adjacent apostrophes become one double quote. Because the geresh step runs first, a
            // doubled ׳׳ also ends up as ".
            Replacement[] r =
            {
                    new Replacement("", "״", "\"", false, "", false, "", "", 0, 0, "", "", false),
                    new Replacement("", "׳", "'", false, "", false, "", "", 0, 0, "", "", false),
                    new Replacement("", "''", "\"", false, "", false, "",  "", 0, 0, "", "", false)
            };

            Replacing.replace(r, null, "החלפת גרשיים", false, false);
        }

        private void btnOCR_Click(object sender, RibbonControlEventArgs e)
        {
            // The file holds one pair per line in the form find|replace.
            string errFile = ThisAddIn.myAppData + @"\OCR_Mistakes.txt";

            if (!File.Exists(errFile)) return;

            string[] lines = File.ReadAllLines(errFile);
            if (lines.Count() == 0)
                return;

            List<Replacement> reps = new List<Replacement>();

            string x = "";
            string y = "";
            int l = 0;

            foreach (string s in lines)
            {
                l = s.IndexOf('|');

                // Skips lines without a bar (IndexOf returns -1) and lines that start with one
                // (index 0), since both would give an empty find text.
                if (l < 1)
                {
                    continue;
                }

                // For the line "rn|m", l is 2, so x is "rn" and y is "m"; a line ending in the bar
                // gives an empty replacement, and further bars stay in y.
                x = s.Substring(0, l);
                y = s.Substring(l + 1, s.Length - 1 - l);

                reps.Add(new Replacement("", x, y, false, "", false, "", "", 0, 0, "", "", false));
            }

            Replacing.replace(reps.ToArray(), null, "שגיאות פענוח OCR", false, false);
        }

        private void btnEng2Heb_Click(object sender, RibbonControlEventArgs e)
        {
            Range r = ThisAddIn.getRange(false);

            // No find text is set, so the search matches by language only: every run marked as US
            // English is retagged as Hebrew.
            r.Find.LanguageID = WdLanguageID.wdEnglishUS;
            r.Find.Replacement.LanguageID = WdLanguageID.wdHebrew;
            r.Find.Execute2007(Replace: Word.WdReplace.wdReplaceAll);
        }

        private void btnAllImportMistakes_Click(object sender, RibbonControlEventArgs e)
        {
            // Runs the four fixes in this order; the parentheses swap is left out on purpose, in
            // line with the menu label.
            btnEng2Heb_Click(null, null);
            btnCommas_Click(null, null);
            btnRemoveCrLf_Click(null, null);
            btnRemoveSpaces_Click(null, null);
        }

        /// <summary>Switch round parentheses.</summary>
        private void btnParenthesesRound_Click(object sender, RibbonControlEventArgs e)
        {
            // A three-step swap through the "<op>" placeholder: without it, the second step would
            // also turn the newly made ")" back. For example, "(x)" becomes "(x<op>", then
            // ")x<op>", then ")x(".
            Replacement[] r =
            {
                new Replacement("", ")", "<op>", false, "", false, "", "", 0, 0, "", "", false),
                new Replacement("", "(", ")", false, "", false, "", "", 0, 0, "", "", false),
                new Replacement("", "<op>", "(", false, "", false, "", "", 0, 0, "", "", false)
            };

            Replacing.replace(r, null, "היפוך סוגריים עגולים", false, false);
        }

        /// <summary>Switch square parentheses.</summary>
        private void btnParenthesesSquare_Click(object sender, RibbonControlEventArgs e)
        {
            Replacement[] r =
            {
                new Replacement("", "]", "<op>", false, "", false, "", "", 0, 0, "", "", false),
                new Replacement("", "[", "]", false, "", false, "", "", 0, 0, "", "", false),
                new Replacement("", "<op>", "[", false, "", false, "", "", 0, 0, "", "", false)
            };

            Replacing.replace(r, null, "היפוך סוגריים מרובעים", false, false);
        }

        /// <summary>Switch both round and square parentheses.</summary>
        private void btnParenthesesAll_Click(object sender, RibbonControlEventArgs e)
        {
            // The two swaps touch separate characters, so their order does not matter.
            btnParenthesesRound_Click(null, null);
            btnParenthesesSquare_Click(null, null);
        }

        /// <summary>Handle punctuation.</summary>
        private void btnPisuk_Click(object sender, RibbonControlEventArgs e)
        {
            // These are Word wildcard patterns with \1 and \2 back-references. For example, "שלום
            // ,עולם" becomes "שלום,עולם" after the first rule and "שלום, עולם" after the second.
            Replacement[] r1 =
            {
                new Replacement("", @"([א-תA-Za-z0-9]) ([,.:\?\!\)\]])", @"\1\2", true, "", false, "", "", 0, 0, "", "", false),  // Remove a space before a punctuation.
                new Replacement("", @"([,.:\?\!\)\]])([א-תA-Za-z])", @"\1 \2", true, "", false, "", "", 0, 0, "", "", false),  // Add a space after a punctuation.
                new Replacement("", @"([א-תA-Za-z0-9])([\(\[])", @"\1 \2", true, "", false, "", "", 0, 0, "", "", false),  // Add a space before a parentheses.
                new Replacement("", @"([\(\[]) ([א-תA-Za-z0-9])", @"\1\2", true, "", false, "", "", 0, 0, "", "", false)  // Remove a space after a parentheses.
            };

            Replacing.replace(r1, null, "תיקון פיסוק שגוי", false, false);

            // This second pass only marks places that may be wrong and replaces nothing; it runs
            // only when the user has enabled it in the settings.
            if (Settings.Default.markPossibilityMistake)
            {
                r1 = new Replacement[]
                {
                    new Replacement("", "? ['\"] ?", "", true, "", false, "", "", 0, 6, "", "", false),  // Mark marks preceded or followed by space.
                    new Replacement("", "? -[א-תA-Za-z]", "", true, "", false, "", "", 0, 6, "", "", false),  // Mark minus sign with preceding space, or following letter.
                    new Replacement("", "[א-תA-Za-z0-9]- ?", "", true, "", false, "", "", 0, 6, "", "", false),  // Mark minus sign with preceding letter, or following space.
                    new Replacement("", "? /?", "", true, "", false, "", "", 0, 6, "", "", false),  // Mark slash with preceding space.
                    new Replacement("", "?/ ?", "", true, "", false, "", "", 0, 6, "", "", false)  // Mark slash
                };
                Replacing.replace(r1, null, "סימון פיסוק החשוד כשגוי", false, false);
            }
        }

        /// <summary>Handle missing parentheses.</summary>
        private void btnMissParentheses_Click(object sender, RibbonControlEventArgs e)
        {
            // There is one entry for each opening and each closing bracket of three kinds. The
            // openers pass their extra wildcard pattern in one argument slot and the closers pass
            // theirs in another.
            Replacement[] r =
            {
                new Replacement("", @"[\(]", "", true, "", false, "", "[!\\)]@[\\(]", 0, 6, "", "", false), // regular parenthese
                new Replacement("", @"\[", "", true, "", false, "", @"[!\]]@\[", 0, 6, "", "", false), // square parenthese
                new Replacement("", "\\{", "", true, "", false, "", @"[!\}]@\{", 0, 6, "", "", false), // bracket
                new Replacement("", @"[\)]", "", true, "", false, "[\\)][!\\(]@[! ^13]?", "",0 , 6, "", "", false), // regular parenthese
                new Replacement("", @"\]", "", true, "", false, "\\][!\\[]@[! ^13]?", "",0 , 6, "", "", false), // square parenthese
                new Replacement("", @"\}", "", true, "", false, @"\}[!\{]@[! ^13]?", "",0 , 6, "", "", false) // bracket
            };

            Replacing.replace(r, null, "סימון סוגריים חסרים", false, false);
        }

        /// <summary>Fix Hebrew reversing.</summary>
        private void btnReverseHeb_Click(object sender, RibbonControlEventArgs e)
        {
            // Screen updates are turned off and an undo record is opened so that the whole
            // reversal redraws once and undoes as one step; both are restored at the end.
            ThisAddIn.app.ScreenUpdating = false;
            ThisAddIn.app.System.Cursor = WdCursorType.wdCursorWait;
            ThisAddIn.undoRecordStart("היפוך עברית");

            StringBuilder sb = new StringBuilder();

            // A single Range object is reused and re-pointed at each paragraph in turn.
            Range r = ThisAddIn.app.ActiveDocument.Range(0, 0);

            foreach (Paragraph p in ThisAddIn.getRange(false).Paragraphs)
            {
                // Starting at Length - 2 skips the final paragraph mark, so for "abc\r" the loop
                // reads indexes 2 to 0 and builds "cba".
                for (int i = p.Range.Text.Length - 2; i >= 0; i--)
                {
                    sb.Append(p.Range.Text[i]);
                }

                // The paragraph mark is left out of the range, so only the text is replaced and
                // the paragraph and its formatting remain.
                r.SetRange(p.Range.Start, p.Range.End - 1);
                r.Text = sb.ToString();
                sb.Clear();
            }
            sb = null;

            ThisAddIn.app.ScreenUpdating = true;
            ThisAddIn.app.System.Cursor = WdCursorType.wdCursorNormal;
            ThisAddIn.UndoRecordEnd("היפוך עברית");
        }

        /// <summary>Paste with no style applied. Keep the current style.</summary>
        private void btnNoStyle_Click(object sender, RibbonControlEventArgs e)
        {
            Selection s = ThisAddIn.app.Selection;
            // The start is saved before the paste so the selection can be stretched back over the
            // pasted text afterwards.
            int ss = s.Range.Start;

            s.PasteAndFormat(WdRecoveryType.wdFormatSurroundingFormattingWithEmphasis);
            // Moving the start back to the saved position makes the selection span the pasted
            // content, which btnPasteAndStyle_Click then reads as its working range.
            s.Start = ss;
        }

        /// <summary>Paste and set a specific style. Carry out replacements.</summary>
        private void btnPasteAndStyle_Click(object sender, RibbonControlEventArgs e)
        {
            // Pastes first, so r below covers only the newly pasted text.
            btnNoStyle_Click(null, null);

            Range r = ThisAddIn.app.Selection.Range;

            // The label of the clicked menu button is the paste-format ID, which ties this lookup
            // to the labels set in updatePasteStyles.
            PasteFormatDef p = PasteAndFormat.getPasteFormatDefByID(((RibbonButton)sender).Label);

            // Leaves the first pasted paragraph out of both the style and the replacements.
            if (p.skipFirstPara) r.MoveStart(Word.WdUnits.wdParagraph, 1);

            string sty = p.applyStyle;

            if (sty.Length > 0)
            {
                // If the user refuses to create a missing style, sty is cleared, so no style is
                // applied, but the operations below still run.
                if (!ThisAddIn.isStyleExist(sty))
                {
                    if (ThisAddIn.showMessageQuestion("הסגנון " + sty + " שצוין אינו קיים. ליצור אותו?" +
                        "\r\r" + " אח\"כ תוכל לשנות את עיצוב הסגנון כרצונך."))
                    {
                        ThisAddIn.app.ActiveDocument.Styles.Add(sty);
                    }
                    else
                        sty = "";
                }

                if (sty.Length > 0)
                {
                    r.set_Style(sty);

                    // Footnote text is a separate story that r.set_Style does not reach, so each
                    // note's body is styled on its own, and its reference mark gets Word's
                    // built-in footnote reference style.
                    if (r.Footnotes.Count > 0)
                    {
                        ThisAddIn.undoRecordStart("החלת סגנון על הערות שוליים");

                        foreach (Word.Footnote f in r.Footnotes)
                        {
                            f.Reference.set_Style(Word.WdBuiltinStyle.wdStyleFootnoteReference);
                            f.Range.set_Style(sty);
                        }
                        ThisAddIn.UndoRecordEnd("החלת סגנון על הערות שוליים");
                    }
                }
            }

            // Operations are a bar-separated list; empty entries from doubled or trailing bars are
            // dropped.
            string[] op = p.operations.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            List<Replacement> toRep = new List<Replacement>();

            foreach (string s in op)
            {
                switch (s)
                {
                    // These named cases call the matching handlers with null arguments. Those
                    // handlers pick their own range rather than receiving r, and they run at once,
                    // before the collected replacements.
                    case "שיבושי יבוא נפוצים":
                        btnAllImportMistakes_Click(null, null);
                        break;
                    case "היפוך סוגריים":
                        btnParenthesesAll_Click(null, null);
                        break;
                    case "היפוך עברית":
                        btnReverseHeb_Click(null, null);
                        break;                        
                    case "פיסוק שגוי":
                        btnPisuk_Click(null, null);
                        break;
                    default:
                        // The path is reset to the default before each lookup. A name that is not
                        // a single replacement ID is treated as a group name, and all of that
                        // group's replacements are added.
                        Replacing.Path = Replacing.DefaultPath;
                        Replacement t = Replacing.getReplacementByID(s);
                        if (t != null)
                        {
                            toRep.Add(t);
                        }
                        else
                        {
                            toRep.AddRange(Replacing.getReplacements(s));
                        }
                        break;
                }
            }
            // The collected replacements run together once and are limited to the pasted range r.
            if (toRep.Count > 0)
                Replacing.replace(toRep.ToArray(), r, "החלפות משתמש", false, false);
        }

        private void btnPasteDefineS_Click(object sender, RibbonControlEventArgs e)
        {
            fSettings f = new fSettings("tpPaste");
            // Shown without blocking, unlike the dialog launchers, which use ShowDialog.
            f.Show();
        }
 
        public void updateUserReplaceMenu()
        {
            // The designer places five fixed items in this menu, at indexes 0 to 4, so everything
            // from index 5 onward is a dynamic button. Removing from the end keeps the remaining
            // indexes valid.
            for (int i = mnuReplace.Items.Count - 1; i >= 5; i--)
                mnuReplace.Items.RemoveAt(i);
            foreach (string s in Replacing.getReplacementsIDs())
                mnuReplace.Items.Add(CreateRibbonButton(s, new RibbonControlEventHandler(replaceBtnClick)));
        }

        public void updatePasteStyles()
        {
            // The fixed items are btnNoStyle first and then separator3 and btnPasteDefineS last.
            // With two dynamic buttons, Count is 5, so indexes 2 and 1 are removed; with none,
            // Count is 3 and the loop does not run.
            for (int i = mnuPasteAndFormat.Items.Count - 3; i >= 1; i--)
            {
                mnuPasteAndFormat.Items.RemoveAt(i);
            }

            string[] rs = PasteAndFormat.getPasteFormatIDs();

            foreach (string s in rs)
            {
                // Inserting at Count - 2 keeps each new button above the separator and preserves
                // the order returned by getPasteFormatIDs; the menu is marked Dynamic in the
                // designer so it can change at run time.
                mnuPasteAndFormat.Items.Insert(mnuPasteAndFormat.Items.Count - 2, CreateRibbonButton(s, new RibbonControlEventHandler(btnPasteAndStyle_Click)));
            }
        }

        private RibbonButton CreateRibbonButton(string label, RibbonControlEventHandler onClick)
        {
            // Controls added at run time must come from the ribbon's Factory, like the ones in the
            // designer.
            RibbonButton menuButton = Factory.CreateRibbonButton();
            menuButton.Click += onClick;
            menuButton.Label = label;

            return menuButton;
        }

        private void replaceBtnClick(object sender, RibbonControlEventArgs e)
        {
            // The button label is the replacement ID, as set in updateUserReplaceMenu.
            Replacement item = Replacing.getReplacementByID(((RibbonButton)sender).Label);
            item.execute();
        }

        private void grpImud_DialogLauncherClick(object sender, RibbonControlEventArgs e)
        {
            fSettings f = new fSettings("");
            f.ShowDialog();
        }

        private void btnAutoCorrect_Click(object sender, RibbonControlEventArgs e)
        {
            fAutoCorrect.showMe();
        }

        private void btnPlus_Click(object sender, RibbonControlEventArgs e)
        {
            Formating.plusMinusClick(true, false);
        }

        private void btnMinus_Click(object sender, RibbonControlEventArgs e)
        {
            Formating.plusMinusClick(false, false);
        }

        private void btnFormatingDialog_Click(object sender, RibbonControlEventArgs e)
        {
            Formating.showWordDialog();
        }

        private void ddFormatItem_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            // Items 2 to 7 are the spacing entries, from between letters to between columns, and
            // they get a "spacing" word before the label. For example, index 4 gives a plus tip of
            // "הגדל מרווח בין שורות".
            string t = ((ddFormatItem.SelectedItemIndex >= 2) && (ddFormatItem.SelectedItemIndex <= 7)) ?
                "מרווח " : "";
            // With no item selected, ?. gives null, and the tip is just the verb and any prefix.
            btnPlus.ScreenTip = "הגדל " + t + ddFormatItem.SelectedItem?.Label;
            btnMinus.ScreenTip = "הקטן " + t + ddFormatItem.SelectedItem?.Label;
        }

        private void btnPicColumn_Click(object sender, RibbonControlEventArgs e)
        {
            ImageHandling.arrange(true);
        }

        private void btnPicPage_Click(object sender, RibbonControlEventArgs e)
        {
            ImageHandling.arrange(false);
        }

        private void btnPicSplit_Click(object sender, RibbonControlEventArgs e)
        {
            ImageHandling.split();
        }

        private void btnBookmark_Click(object sender, RibbonControlEventArgs e)
        {
            Ref.markTarget();
        }

        private void btnRef_Click(object sender, RibbonControlEventArgs e)
        {
            Ref.addRef();
        }

        private void btnHyperlink_Click(object sender, RibbonControlEventArgs e)
        {
            Ref.addHyprlink();
        }

        /// <summary>
        /// Enables/ Disables system bookmarks and cross-reference buttons.
        /// For use when switching pane of an add-in.
        /// </summary>
        /// <param name="eabled"></param>
        public void enableRefButtons(bool eabled)
        {
            // The designer starts both buttons disabled.
            btnRef.Enabled = eabled;
            btnHyperlink.Enabled = eabled;
        }

        private void btnSearch_Click(object sender, RibbonControlEventArgs e)
        {
            // The pane is tied to a window, so nothing is done when no document window is open.
            if (ThisAddIn.app.Windows.Count == 0) return;

            Microsoft.Office.Tools.CustomTaskPane tp = 
                ThisAddIn.getSearchPane(ThisAddIn.app.ActiveWindow);

            tp.Visible = true;

            // Ugly fix to differentiate between another findgroup.
            System.Windows.Forms.Application.DoEvents();
            // The pane's control must contain a child named textBox1 for the focus call to work.
            tp.Control.Controls["textBox1"].Focus();
        }

        private void btnReplacements_Click(object sender, RibbonControlEventArgs e)
        {
            // A closed form is disposed, so a new one is created then; otherwise the open form is
            // brought to the front.
            if ((repForm == null) || repForm.IsDisposed)
            {
                repForm = new fReplacements();
                repForm.Show();
            }
            else
            {
                repForm.Activate();
            }
        }

        private void btnTOC_Click(object sender, RibbonControlEventArgs e)
        {
            addTOC(chkTOCDialog.Checked);
        }

        private void btnTOCNewDoc_Click(object sender, RibbonControlEventArgs e)
        {
            addTOC(chkTOCDialog.Checked, true);
        }

        /// <summary>
        /// Opens TC fields dialog.
        /// </summary>
        private void btnAddTC_Click(object sender, RibbonControlEventArgs e)
        {
            if (ThisAddIn.app.Documents.Count == 0) return;

            // Only a normal text selection is offered to the dialog, trimmed; other selection
            // types, such as an insertion point, pass an empty string.
            fAddTC t = new fAddTC((ThisAddIn.app.Selection.Type == WdSelectionType.wdSelectionNormal) ? 
                ThisAddIn.app.Selection.Text.Trim() : "");
            t.ShowDialog();
        }

        /// <summary>
        /// Adds TOC as converted text. Was created because TOC is converted to links and bookmarks when made into text.
        /// </summary>
        /// <param name="openDialod">Is the TOC dialog shown, or TOC added with recommended settings.</param>
        /// <param name="newDoc">If true, TOC created at end of document and put in the beginning of a new document based on this document.</param>
        private void addTOC(bool openDialod = false, bool newDoc = false)
        {
            Word.Application a = ThisAddIn.app;
            Selection selec = a.Selection;

            TableOfContents toc = null;
            Range storeRange = selec.Range.Duplicate;            


            // Documents with fewer than 5 characters are refused, and only a status bar message is
            // shown.
            if (a.ActiveDocument.Content.StoryLength < 5)
            {
                a.StatusBar = "אין אפשרות ליצור תוכן ענינים במסמך ריק!";
            }
            else
            {
                ThisAddIn.undoRecordStart("תוכן ענינים כטקסט");

                if (newDoc)
                {
                    // For a new document, the table of contents is built at the end of the current
                    // one and moved out later.
                    selec.EndOf(WdUnits.wdStory);
                }

                if (openDialod)
                {
                    Microsoft.Office.Interop.Word.Dialog dlg = a.Dialogs[WdWordDialog.wdDialogInsertTableOfContents];
                    int res = dlg.Show(); // Invoke dialog

                    // Word's Dialog.Show returns -1 when the user confirms; any other result ends
                    // the undo record and leaves the document unchanged.
                    if (res != -1)
                    {
                        ThisAddIn.UndoRecordEnd("תוכן ענינים כטקסט");
                        return;
                    }

                    // The table of contents just inserted is taken to be the one whose range ends
                    // exactly at the cursor.
                    foreach (TableOfContents t in a.ActiveDocument.TablesOfContents)
                    {
                        if (selec.Range.Start == t.Range.End)
                            toc = t;
                    }
                    if (toc == null) // none ends at the cursor: left as Word made it
                    {
                        ThisAddIn.UndoRecordEnd("תוכן ענינים כטקסט");
                        return;
                    }
                }
                else
                {
                    // The arguments use heading styles for levels 1 to 9 and also take TC fields,
                    // matching the fields that btnAddTC_Click inserts.
                    toc = a.ActiveDocument.TablesOfContents.Add(selec.Range, true, 1, 9, true);// Use Word's default settings and fields.
                }

                // The range is captured before unlinking because the unlinked text is what gets
                // cut for a new document.
                Range r = toc.Range;
                // Unlinking the first field turns the table of contents into plain text that Word
                // will no longer update.
                toc.Range.Fields[1].Unlink(); // Unlink from TOC field.
                ThisAddIn.UndoRecordEnd("תוכן ענינים כטקסט");

                if (newDoc)
                {
                    // The new document uses the same attached template as the source, so styles
                    // used in the pasted text keep their definitions.
                    Word.Document d = ThisAddIn.app.Documents.Add(ThisAddIn.app.ActiveDocument.get_AttachedTemplate().FullName);
                    r.Cut();
                    // The selection is restored to where it was before EndOf moved it.
                    selec.SetRange(storeRange.Start, storeRange.End);
                    d.Range().Paste();
                }
            }
        }

        private void chkTOCDialog_Click(object sender, RibbonControlEventArgs e)
        {
            // The setting is saved at once so the next Load restores it.
            Settings.Default.showTOCDialog = chkTOCDialog.Checked;
            Settings.Default.Save();
        }

        private void btnFixTabs_Click(object sender, RibbonControlEventArgs e)
        {
            Imud.TabsFix();
        }

        private void btnTabsLeftCenter(object sender, RibbonControlEventArgs e)
        {
            Imud.TabsMidLeft();
        }

        private void btnWideLetters_Click(object sender, RibbonControlEventArgs e)
        {
            if (ThisAddIn.app.Windows.Count == 0) return;

            Microsoft.Office.Tools.CustomTaskPane tp =
                ThisAddIn.getWideLettersPane(ThisAddIn.app.ActiveWindow);

            tp.Visible = true;
        }

        private void FindHighligth(object sender, RibbonControlEventArgs e)
        {
            Word.Window w = ThisAddIn.app.ActiveWindow;

            if (w != null)
            {
                // Highlights are asked about only when they are hidden and the user has not
                // declined before.
                if (!w.View.ShowHighlight && !dontAskHighlightShow)
                {
                    if (ThisAddIn.showMessageQuestion("סימוני צבע מוסתרים כעת."
                        + "\r\r" + "האם ברצונך להציגם?"))
                        w.View.ShowHighlight = true;
                    else dontAskHighlightShow = true;
                }
            }

            // The search covers only the story that holds the selection, for example the
            // footnotes, and starts at the selection's end, so repeated clicks move forward
            // through the document.
            Word.Range r = ThisAddIn.app.ActiveDocument.StoryRanges[ThisAddIn.app.Selection.StoryType];
            r.Start = ThisAddIn.app.Selection.End;

            Word.Find f = r.Find;
            bool found = false;


            // Each menu button's Tag holds a number that getColorIndex turns into a color; wdAuto
            // means any color.
            Word.WdColorIndex c = Replacing.getColorIndex(int.Parse(((RibbonButton)sender).Tag.ToString()));

            // A highlight value of -1 tells Find to match any highlighted run while the find text
            // stays empty.
            f.Highlight = -1; // For convenience, ignore all formatting except the highlight.

            do
            {
                // A successful Execute moves r onto the match, so each pass continues after the
                // last one until the color matches. With wdAuto, the first highlighted run ends
                // the loop.
                found = f.Execute2007(Replace: WdReplace.wdReplaceNone);
            } while (found && (r.HighlightColorIndex != c) && (c != Word.WdColorIndex.wdAuto));

            if (found)
                r.Select();
            else
                ThisAddIn.app.StatusBar = "לא נמצא סימון בצבע שחפשת מכאן עד סוף המסמך.";
        }

        private void RemoveHighlights(object sender, RibbonControlEventArgs e)
        {
            Word.Find f;

            // This uses the same Tag-to-color mapping as FindHighligth, so the two menus must keep
            // matching tags.
            Word.WdColorIndex c = Replacing.getColorIndex(int.Parse(((RibbonButton)sender).Tag.ToString()));

            // All ranges are cleared inside one undo record, so a single undo restores every
            // highlight.
            ThisAddIn.undoRecordStart("הסרת סימונים");

            foreach (Range r in ThisAddIn.getRanges(true))
            {
                f = r.Find;

                f.Highlight = -1;
                // 0 as the replacement highlight removes it, so with wdAuto a single replace-all
                // clears every color at once.
                f.Replacement.Highlight = 0;

                if (c == Word.WdColorIndex.wdAuto)
                {
                    f.Execute2007(Replace: Word.WdReplace.wdReplaceAll);
                }
                else
                {
                    // The original end is saved because a successful Find shrinks r to the match;
                    // the loop stops once a match starts at or past this end.
                    int e2 = r.End;

                    while (f.Execute2007(Replace: Word.WdReplace.wdReplaceNone) && r.Start < e2)
                    {
                        if (r.HighlightColorIndex == c)
                        {
                            r.HighlightColorIndex = Word.WdColorIndex.wdAuto;
                            // After clearing, the range is stretched back to the original end so
                            // the next search covers the rest of the scope.
                            r.End = e2;
                        }
                    }
                }
            }

            ThisAddIn.UndoRecordEnd("הסרת סימונים");
        }

        private void goToPageHeader()
        {
            Word.Window w = ThisAddIn.app.ActiveWindow;

            // A special pane, such as footnotes, splits the window; its second pane is closed so
            // the header view applies to the main pane.
            if (w.View.SplitSpecial != Word.WdSpecialPane.wdPaneNone)
                w.Panes[2].Close();

            // Normal and outline views do not show headers, so they are switched to print view
            // before seeking to the header.
            if ((w.ActivePane.View.Type == Word.WdViewType.wdNormalView) || (w.ActivePane.View.Type == Word.WdViewType.wdOutlineView))
                w.ActivePane.View.Type = Word.WdViewType.wdPrintView;

            w.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageHeader;
        }

        private void grpMiscellaneous_DialogLauncherClick(object sender, RibbonControlEventArgs e)
        {
            fSettings f = new fSettings("");
            f.ShowDialog();
        }

        private void btnShowHide_Click(object sender, RibbonControlEventArgs e)
        {
            fShowHide f = new fShowHide();
            f.ShowDialog();
        }

        private void btnBalanceColumnsThisPage_Click(object sender, RibbonControlEventArgs e)
        {
            // true limits the balancing to the current page, while btnBalanceColumns_Click passes
            // false to run from there to the end of the document.
            Imud.balanceColumns(true);
        }

        private void btnBalanceColumns_Click(object sender, RibbonControlEventArgs e)
        {
            Imud.balanceColumns(false);
        }
    }
}
