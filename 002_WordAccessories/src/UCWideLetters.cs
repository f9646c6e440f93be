/*
 * Lets the user pick which of eight Hebrew letters to change in the Word selection, then replaces
 * each picked letter with its wide form, or turns wide forms back into plain letters. The eight
 * labels hold the choice through their Selected flags, and the All, Nothing and preset buttons
 * only set those flags. Both the widen and un-widen buttons are wired to btnWide_Click, which
 * builds a string of the picked letters and passes it to wideLetters. The direction comes from the
 * sender's name.
 */
using System;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    public partial class UCWideLetters : UserControl
    {
        public UCWideLetters()
        {
            InitializeComponent();
            // Sizes the control to end 10 pixels past the rightmost label and below the action
            // buttons, replacing the designer size; with the label at 225 and 31 wide, the width
            // becomes 266.
            Width = selectableLable1.Left + selectableLable1.Width + 10;
            Height = btnWide.Top + btnWide.Height + 10;
        }

        # region methods
        /// <summary>
        /// Maps each character of letters to its wide form through the two enums and runs one
        /// replace-all per letter; remove swaps the search and replacement text. An empty string
        /// still opens and closes the undo record, with no replacements between.
        /// </summary>
        private void wideLetters(string letters, bool remove = false)
        {
            Word.Selection sel = ThisAddIn.app.Selection;
            // The same label text goes to the start and end calls so that the two calls match.
            ThisAddIn.undoRecordStart((remove ? "ביטול " : "")+ "הרחבת " + letters);
            foreach (char letter in letters)
            {
                char wideLetter;
                switch (letter)
                {
                    case (char)Letters.ALEPH:
                        wideLetter = (char)WideLetters.WIDE_ALEPH;
                        break;
                    case (char)Letters.DALET:
                        wideLetter = (char)WideLetters.WIDE_DALET;
                        break;
                    case (char)Letters.HE:
                        wideLetter = (char)WideLetters.WIDE_HE;
                        break;
                    case (char)Letters.KAF:
                        wideLetter = (char)WideLetters.WIDE_KAF;
                        break;
                    case (char)Letters.LAMED:
                        wideLetter = (char)WideLetters.WIDE_LAMED;
                        break;
                    case (char)Letters.FINALMEM:
                        wideLetter = (char)WideLetters.WIDE_FINALMEM;
                        break;
                    case (char)Letters.RESH:
                        wideLetter = (char)WideLetters.WIDE_RESH;
                        break;
                    case (char)Letters.TAV:
                        wideLetter = (char)WideLetters.WIDE_TAV;
                        break;
                    default:
                        // illegal letter
                        continue;
                }
                if (!remove)
                {
                    // Replace-all through the selection's Find swaps every match of this single
                    // letter.
                    sel.Find.Execute2007(FindText: letter.ToString(), ReplaceWith: wideLetter.ToString(),
                        Replace: Word.WdReplace.wdReplaceAll);
                }
                if (remove)
                {
                    sel.Find.Execute2007(FindText: wideLetter.ToString(), ReplaceWith: letter.ToString(),
                        Replace: Word.WdReplace.wdReplaceAll);
                }
            }
            ThisAddIn.UndoRecordEnd((remove ? "ביטול " : "") + "הרחבת " + letters);
        }
        #endregion

        /// <summary>
        /// Selects each SelectableLable that sits directly in Controls; the type check leaves the
        /// buttons alone.
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            foreach (Control ctr in Controls)
            {
                if (ctr is SelectableLable)
                    ((SelectableLable)ctr).Selected = true;
            }
        }

        /// <summary>
        /// Preset that selects dalet, he, lamed, resh and tav and clears the other three letters.
        /// </summary>
        private void btnLehadrat_Click(object sender, EventArgs e)
        {
            // set false to letters that are not in the para
            selectableLable1.Selected = false;  // alef
            selectableLable2.Selected = true;  // dalet
            selectableLable3.Selected = true;  // hey
            selectableLable4.Selected = false;  // kaf
            selectableLable5.Selected = true;  // lamed
            selectableLable6.Selected = false;  // final mem
            selectableLable7.Selected = true;  // resh
            selectableLable8.Selected = true;  // tav
        }

        private void btnNothing_Click(object sender, EventArgs e)
        {
            foreach (Control ctr in Controls)
            {
                if (ctr is SelectableLable)
                    ((SelectableLable)ctr).Selected = false;
            }
        }

        /// <summary>
        /// Letters are added in label order 1 to 8; with dalet and tav selected, sel is "דת".
        /// Remove is true only when the sender is named btnUnwide, so renaming that button would
        /// make it widen.
        /// </summary>
        private void btnWide_Click(object sender, EventArgs e)
        {
            string sel = "";
            sel += selectableLable1.Selected ? "א" : "";
            sel += selectableLable2.Selected ? "ד" : "";
            sel += selectableLable3.Selected ? "ה" : "";
            sel += selectableLable4.Selected ? "כ" : "";
            sel += selectableLable5.Selected ? "ל" : "";
            sel += selectableLable6.Selected ? "ם" : "";
            sel += selectableLable7.Selected ? "ר" : "";
            sel += selectableLable8.Selected ? "ת" : "";
            wideLetters(sel, ((Control)sender).Name == "btnUnwide");
        }
    }
}
