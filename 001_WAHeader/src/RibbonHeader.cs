/*
 * Ribbon callbacks that work on the active Word document through ThisAddIn.app. GetCustomUI
 * supplies the ribbon XML from an embedded resource, and Word then calls Ribbon_Load and the
 * button handlers. The editing handlers wrap their changes in undoRecordStart and UndoRecordEnd
 * with the same label, so each click undoes as one step. They insert a three-column heading table,
 * shift width between its columns, and set or clear header linking from the selection's section
 * onward.
 */
namespace WAHeader
{
    using Microsoft.Office.Core;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;
    using Microsoft.Office.Interop.Word;
    using System;
    using WordAccessories;
    using Office = Microsoft.Office.Core;
    using Word = Microsoft.Office.Interop.Word;

    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class RibbonHeader : Microsoft.Office.Core.IRibbonExtensibility
    {
        private Microsoft.Office.Core.IRibbonUI ribbon;

        public RibbonHeader()
        {
        }

        // Ribbon XML loading function.
        public string GetCustomUI(string ribbonID)
        {
            // The ribbonID argument is ignored, so every ribbon gets the same XML. Null comes back
            // if no resource has that name.
            return GetResourceText("WAHeader.RibbonHeader.xml");
        }

        // Called when the Ribbon XML has completed loading.
        public void Ribbon_Load(Microsoft.Office.Core.IRibbonUI ribbonUI)
        {
            this.ribbon = ribbonUI;
        }

        public void btnStyleRef_Click(Office.IRibbonControl control)
        {
            WordAccessories.ThisAddIn.styleRefShow();
        }

        public void btnPageNum_Click(Office.IRibbonControl control)
        {
            WordAccessories.ThisAddIn.pageNumShow();
        }

        public void btnDivideHeading_Click(Office.IRibbonControl control)
        {
            WordAccessories.ThisAddIn.undoRecordStart("כותרת עמוד בשלוש עמודות");
            Word.Range rng = ThisAddIn.app.Selection.Range;
            // When the cursor is in a table, that whole table is deleted, so the new table takes
            // its place.
            if (ThisAddIn.app.Selection.get_Information(WdInformation.wdWithInTable))
            {
                rng.Expand(WdUnits.wdTable);
                rng.Tables[1].Delete();
            }
            Table tbl = rng.Tables.Add(rng, 1, 3);
            tbl.PreferredWidthType = Word.WdPreferredWidthType.wdPreferredWidthPercent;

            // Widths are percentages. The table spans 90 percent, and the columns 22, 56 and 22
            // sum to 100; changeWidthOfMiddleCol later shifts this split.
            tbl.PreferredWidth = 90;
            tbl.Columns[2].PreferredWidth = 56;
            tbl.Columns[1].PreferredWidth = 22;
            tbl.Columns[3].PreferredWidth = 22;
            tbl.TopPadding = 0;
            tbl.BottomPadding = 0;
            tbl.LeftPadding = 2;
            tbl.RightPadding = 2;
            tbl.Rows.Alignment = Word.WdRowAlignment.wdAlignRowCenter;
            tbl.Borders.InsideLineStyle = Word.WdLineStyle.wdLineStyleNone;
            tbl.Borders.OutsideLineStyle = Word.WdLineStyle.wdLineStyleNone;
            tbl.Columns[1].Cells[1].Range.ParagraphFormat.Alignment
                = Word.WdParagraphAlignment.wdAlignParagraphLeft;
            tbl.Columns[1].Cells[1].Range.Text = "אאאא";
            // BoldBi takes -1 for true. The outer cells' bidi text becomes bold and three points
            // larger.
            tbl.Columns[1].Cells[1].Range.Font.BoldBi = -1;
            tbl.Columns[1].Cells[1].Range.Font.SizeBi += 3;
            tbl.Columns[2].Cells[1].Range.ParagraphFormat.Alignment
                = Word.WdParagraphAlignment.wdAlignParagraphCenter;
            tbl.Columns[2].Cells[1].Range.Text = "כותרת פרק";
            tbl.Columns[3].Cells[1].Range.ParagraphFormat.Alignment
                = Word.WdParagraphAlignment.wdAlignParagraphRight;
            tbl.Columns[3].Cells[1].Range.Text = "בבבב";
            tbl.Columns[3].Cells[1].Range.Font.BoldBi = -1;
            tbl.Columns[3].Cells[1].Range.Font.SizeBi += 3;
            tbl.Columns[2].Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
            tbl.Columns[1].Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalTop;
            tbl.Columns[3].Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalTop;
            tbl.Range.ParagraphFormat.LeftIndent = 0;
            tbl.Range.ParagraphFormat.RightIndent = 0;
            tbl.Range.ParagraphFormat.FirstLineIndent = 0;
            WordAccessories.ThisAddIn.UndoRecordEnd("כותרת עמוד בשלוש עמודות");
        }
        public void btnColWidthPlus_Click(Office.IRibbonControl control)
        {
            // One handler serves both width buttons. It narrows only when the control ID equals
            // btnColWithMinus and widens otherwise.
            changeWidthOfMiddleCol(control.Id == "btnColWithMinus");
        }

        /// <summary>
        /// Moves 4 percentage points between the middle column and the outer two, 2 each, so the
        /// total is kept. For example, 22/56/22 widens to 20/60/20. Returns -1 with no change when
        /// no three-column table is found or a limit is hit, and 0 otherwise.
        /// </summary>
        public int changeWidthOfMiddleCol(bool minus = false)
        {
            string undoText = (minus ? "הצר" : "הרחב")+" עמודה אמצעית";
            Word.Range rng = ThisAddIn.app.Selection.Range;
            if (rng.Tables.Count == 0) rng.WholeStory(); // the table under the cursor, else the story's first
            Word.Table tbl = null;
            if (rng.Tables.Count > 0)
                tbl = rng.Tables[1];
            if (tbl == null || tbl.Columns.Count != 3)
                return -1;
            // Narrowing is refused once the middle is below 21, and widening once it is above 79.
            // So 80 cannot grow, while 79 grows to 83.
            if (minus ? tbl.Columns[2].PreferredWidth < 21 : tbl.Columns[2].PreferredWidth > 79)
                return -1;
            // The undo record opens only after the checks, so the early returns never leave one
            // open.
            WordAccessories.ThisAddIn.undoRecordStart(undoText);
            tbl.Columns[2].PreferredWidth += 4 * (minus ? -1 : 1);
            tbl.Columns[1].PreferredWidth += 2 * (minus ? 1 : -1);
            tbl.Columns[3].PreferredWidth += 2 * (minus ? 1 : -1);
            WordAccessories.ThisAddIn.UndoRecordEnd(undoText);
            return 0;
        }

        public void btnLinkNext_Click(Office.IRibbonControl control)
        {
            headersLinkToPrev(true, false);
        }
        public void btnUnLink_Click(Office.IRibbonControl control)
        {
            headersLinkToPrev(false, false);
        }

        private void headersLinkToPrev(bool link, bool wholeDocument)
        {
            WordAccessories.ThisAddIn.undoRecordStart(link ? "קשר כותרות" : "נתק כותרות");
            Application wrd = ThisAddIn.app;
            // Unlinking starts at the selection's section and linking at the next one. With the
            // cursor in section 2 of 4, linking changes sections 3 and 4, while unlinking changes
            // 2, 3 and 4.
            var firstSection = wholeDocument ? 1 : wrd.Selection.get_Information(
                WdInformation.wdActiveEndSectionNumber) + (link ? 1 : 0);
            for (int i = firstSection; i <= wrd.ActiveDocument.Sections.Count; i++)
            {
                // Takes the index of the header holding the selection, so the same header kind
                // changes in each section.
                wrd.ActiveDocument.Sections[i].Headers[wrd.Selection.HeaderFooter.Index].LinkToPrevious = link;
            }
            WordAccessories.ThisAddIn.UndoRecordEnd(link ? "קשר כותרות" : "נתק כותרות");
        }


        private static string GetResourceText(string resourceName)
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                // Names are matched case-insensitively, and the first match is read whole as text.
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (System.IO.StreamReader resourceReader = new System.IO.StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }
    }
}
