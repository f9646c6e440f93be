/*
 * Steps the formatting item chosen by index in the ribbon's ddFormatItem drop-down up or down by
 * one fixed step for the selection, or opens the matching Word dialog for it. plusMinusClick wraps
 * the whole change in one custom undo record named after the item's label, then saves the index as
 * the last used item. showWordDialog groups the same indexes, so both methods must keep the same
 * numbering of the drop-down's items.
 */
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    /// <summary>Enlarges or reduces the formatting item chosen in ddFormatItem, or opens Word's dialog for it.</summary>
    internal static class Formating
    {
        private static int item()
        {
            return Globals.Ribbons.RibbonWA.ddFormatItem.SelectedItemIndex;
        }

        /// <summary>Enlarges (plus) or reduces the chosen item for the selection by one step.</summary>
        public static void plusMinusClick(bool plus, bool wholeDocument)
        {
            int i = item();
            int sign = plus ? 1 : -1;
            // One millimetre in points, already signed; only column spacing and margins use it.
            float mm = ThisAddIn.app.MillimetersToPoints(1) * sign;
            Word.Selection sel = ThisAddIn.app.Selection;
            // Only the first section touched by the selection has its columns or margins changed.
            Word.PageSetup ps = sel.Sections[1].PageSetup;
            string undoText = (plus ? "הגדלת " : "הקטנת ") + Globals.Ribbons.RibbonWA.ddFormatItem.SelectedItem.Label;

            ThisAddIn.undoRecordStart(undoText);
            switch (i)
            {
                case 0:
                    // Word reports wdUndefined when the selection mixes sizes, in either the Latin
                    // or the complex-script size, so adding to it would not step each size by 0.5
                    // pt.
                    if (sel.Font.Size == (float)WdConstants.wdUndefined || sel.Font.SizeBi == (float)WdConstants.wdUndefined)
                        foreach (Word.Range c in sel.Range.Characters) // several sizes: each by its own
                        {
                            c.Font.Size += 0.5f * sign;
                            c.Font.SizeBi += 0.5f * sign;
                        }
                    else
                    {
                        sel.Font.Size += 0.5f * sign;
                        sel.Font.SizeBi += 0.5f * sign;
                    }
                    break;
                case 1:
                    sel.Font.Scaling += 5 * sign;
                    break;
                case 2:
                    sel.Font.Spacing += 0.1f * sign;
                    break;
                case 3:
                    Word.Range r = sel.Range;
                    int end = r.End;
                    r.Find.ClearFormatting();
                    // Each successful Find moves r onto the found space; the loop ends when no
                    // space is left or a match lies past the selection's end.
                    while (r.Find.Execute2007(FindText: " ", Wrap: WdFindWrap.wdFindStop) && r.End <= end)
                    {
                        r.Font.Spacing += 0.5f * sign;
                        // Narrowing r to the rest of the selection makes the next Find start after
                        // this space, e.g. selection 10..30 with a space at 15: r becomes 15..16,
                        // then 16..30.
                        r.SetRange(r.End, end);
                    }
                    break;
                case 4:
                    sel.ParagraphFormat.LineSpacing += sign;
                    break;
                case 5:
                    sel.ParagraphFormat.SpaceBefore += sign;
                    break;
                case 6:
                    sel.ParagraphFormat.SpaceAfter += sign;
                    break;
                case 7:
                    ps.TextColumns.Spacing += mm;
                    break;
                default:
                    // Index 8 changes only the left and right margins, 9 only top and bottom, any
                    // higher index all four, each by 1 mm.
                    if (i != 9)
                    {
                        ps.RightMargin += mm;
                        ps.LeftMargin += mm;
                    }
                    if (i != 8)
                    {
                        ps.TopMargin += mm;
                        ps.BottomMargin += mm;
                    }
                    break;
            }
            ThisAddIn.UndoRecordEnd(undoText);

            // Saved right away, so the index is kept even if Word closes before shutdown.
            Properties.Settings.Default.lastFormatingItem = i;
            Properties.Settings.Default.Save();
        }

        /// <summary>Opens Word's own dialog for the chosen item.</summary>
        public static void showWordDialog()
        {
            int i = item();
            // Indexes 0–3 open the font dialog, 4–6 the paragraph dialog, 7 the columns dialog,
            // and any other index page setup.
            WdWordDialog d = (i <= 3) ? WdWordDialog.wdDialogFormatFont :
                (i <= 6) ? WdWordDialog.wdDialogFormatParagraph :
                (i == 7) ? WdWordDialog.wdDialogFormatColumns : WdWordDialog.wdDialogFilePageSetup;
            ThisAddIn.app.Dialogs[d].Show();
        }
    }
}
