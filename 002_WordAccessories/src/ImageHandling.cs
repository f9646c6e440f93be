using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    /// <summary>Inline pictures: fit to the column or page width, split in two.</summary>
    internal static class ImageHandling
    {
        /// <summary>Inline pictures in the selection, or the one at the cursor.</summary>
        private static Word.InlineShapes pictures()
        {
            Word.Range r = ThisAddIn.app.Selection.Range;
            if (r.InlineShapes.Count == 0)
            {
                r.MoveStart(WdUnits.wdCharacter, -1);
                r.MoveEnd(WdUnits.wdCharacter, 1);
            }
            if (r.InlineShapes.Count == 0) ThisAddIn.showMessageOKOnly("לא נמצאה תמונה במקום הסמן.");
            return r.InlineShapes;
        }

        /// <summary>Gives each picture, keeping its proportions, the width of the text column (toColumn) or of the page between the margins.</summary>
        public static void arrange(bool toColumn)
        {
            Word.InlineShapes pics = pictures();
            if (pics.Count == 0) return;

            string undoText = "התאמת תמונה לרוחב " + (toColumn ? "טור" : "עמוד");
            ThisAddIn.undoRecordStart(undoText);
            foreach (Word.InlineShape p in pics)
            {
                Word.PageSetup ps = p.Range.Sections[1].PageSetup;
                float w = toColumn ? ps.TextColumns[1].Width : ps.PageWidth - ps.LeftMargin - ps.RightMargin;
                float h = p.Height * w / p.Width;
                p.LockAspectRatio = MsoTriState.msoTrue;
                p.Width = w;
                p.Height = h;
            }
            ThisAddIn.UndoRecordEnd(undoText);
        }

        /// <summary>Splits the picture into two pictures one under the other: its upper half, and its lower half in the next paragraph.</summary>
        public static void split()
        {
            Word.InlineShapes pics = pictures();
            if (pics.Count == 0) return;

            ThisAddIn.undoRecordStart("פיצול תמונה");
            Word.InlineShape p1 = pics[1];
            int s = p1.Range.Start;
            float h = p1.Height;
            float half = h * 50 / p1.ScaleHeight; // Cropping counts in points of the picture's original size.

            Word.Range r = p1.Range;
            r.InsertParagraphAfter();
            r.SetRange(s + 2, s + 2);
            r.FormattedText = p1.Range.FormattedText;
            r.SetRange(s + 2, s + 3);
            Word.InlineShape p2 = r.InlineShapes[1];

            p1.PictureFormat.CropBottom += half;
            p1.Height = h / 2;
            p2.PictureFormat.CropTop += half;
            p2.Height = h / 2;
            ThisAddIn.UndoRecordEnd("פיצול תמונה");
        }
    }
}
