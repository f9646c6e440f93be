using System;
using System.Collections.Generic;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using Microsoft.Office.Interop;
using Microsoft.Win32;
using Microsoft.Office.Core;
using System.Drawing;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    internal static partial class Imud
    {
        /// <summary>
        /// Read once when the class is first used; every later call here works on this same
        /// Application object.
        /// </summary>
        private static Word.Application app = ThisAddIn.app;
        public static void firstWord()
        {
            changeView(WdViewType.wdNormalView);
            app.ScreenUpdating = false;
            app.System.Cursor = WdCursorType.wdCursorWait;
            if (!ThisAddIn.isStyleExist("FirstWord")) createStyle();


            int minLength = Properties.Settings.Default.imudSkipIfSmaller;
            int justfyIf = Properties.Settings.Default.imudSkipIfAlignment;

            ThisAddIn.undoRecordStart("עיצוב מילת פתיח");
            Word.Range rngPara;
            int ctr = 0;
            int PbarCtr = 0;
            // Progress ticks roughly every tenth of the paragraphs: with 250 paragraphs the step
            // is 25, and the status bar advances by 10% on every 26th paragraph.
            int progressStep = ThisAddIn.getRange().Paragraphs.Count / 10;
            app.StatusBar = "מבצע...  ";
            foreach (Word.Paragraph para in ThisAddIn.getRange().Paragraphs)
            {
                try
                {
                    // Skips a paragraph whose previous paragraph already has the FirstWord style,
                    // so the remainder of a paragraph split earlier is not split again.
                    if (para.Previous() != null && para.Previous().Style.NameLocal == "FirstWord") continue;
                    rngPara = para.Range;
                    // && binds tighter than ||, so justified paragraphs always qualify and
                    // right-aligned ones only when the setting equals 1.
                    if (rngPara.Text.Length >= minLength && (para.Alignment == WdParagraphAlignment.wdAlignParagraphJustify || para.Alignment == WdParagraphAlignment.wdAlignParagraphRight && justfyIf == 1))
                    {
                        // Collapse to the paragraph start, extend up to the first space, then take
                        // in the space itself.
                        rngPara.Collapse();
                        rngPara.MoveEndUntil(" ");
                        rngPara.End = rngPara.End + 1;
                        // The paragraph mark after the first word and its space makes them a
                        // paragraph of their own. The range then covers the inserted mark, so the
                        // style below applies to that new paragraph.
                        rngPara.InsertAfter("\r");
                        rngPara.Style = "FirstWord";
                        // Moves to a point inside the remainder paragraph so its first-line indent
                        // is cleared.
                        rngPara.SetRange(rngPara.End + 1, rngPara.End + 1);
                        rngPara.ParagraphFormat.FirstLineIndent = 0;
                    }
                }
                catch (Exception msg) 
                {
                    ThisAddIn.showError("firstWord", msg);
                    // An error is reported for each failing paragraph and the loop goes on. The
                    // progress counter is not advanced for that paragraph.
                    continue;
                }

                if (ctr++ == progressStep)
                {
                    app.StatusBar = "מבצע...  " + (++PbarCtr * 10) + "%";
                    ctr = 0;
                }

            }
            ThisAddIn.UndoRecordEnd("עיצוב מילת פתיח");
            app.StatusBar = "";
            app.ScreenUpdating = true;
            app.System.Cursor = WdCursorType.wdCursorNormal;
            // Always ends in print view, whatever view was active before.
            changeView(WdViewType.wdPrintView);
        }

        public static void removeFirstWord()
        {
            // Returns before any undo record is opened when the style is absent.
            if (!ThisAddIn.isStyleExist("FirstWord")) return;
            WdViewType origView = app.ActiveWindow.View.Type;
            changeView(WdViewType.wdNormalView);
            ThisAddIn.undoRecordStart("הסרת עיצוב מילת פתיח");

            int ctr = 0;
            int progressStep = ThisAddIn.getRange().Paragraphs.Count / 10;
            int Pctr = 0;
            app.StatusBar = "מבצע...  ";
            foreach (Word.Paragraph para in ThisAddIn.getRange().Paragraphs)
            {
                // Resets the style and deletes the paragraph mark that firstWord inserted, so the
                // word joins the following text again.
                if (para.Style.NameLocal == "FirstWord")
                {
                    para.Style = WdBuiltinStyle.wdStyleNormal;
                    Word.Range rng = para.Range;
                    rng.Start = rng.End;
                    rng.End = rng.End - 1;
                    rng.Delete();
                }

                if (ctr++ == progressStep)
                {
                    app.StatusBar = "מבצע...  " + (++Pctr * 10) + "%";
                    ctr = 0;
                }
            }

            ThisAddIn.UndoRecordEnd("הסרת עיצוב מילת פתיח");
            app.StatusBar = "";
            // Unlike firstWord, this method restores the view that was active when it started.
            changeView(origView);
        }


        public static void lastLineCenter()
        {
            string warning = "שינוי של פסקאות ישבש את המרכוז, וידרוש הפעלה חוזרת של הפקודה.\r"
            + "לכן, מומלץ להפעיל בסמוך להדפסה, ולשמור רק כעותק נפרד.\r"
            + "מילת פתיח יש לעצב לפני מרכוז שורה אחרונה.\r\r"
            + "במסמך ארוך ביצוע הפקודה יארך זמן מה.\r\r"
            + "האם להמשיך?";
            if (!ThisAddIn.showMessageQuestion(warning)) return;


            ThisAddIn.undoRecordStart("מרכוז שורה אחרונה");
            // Clears earlier markers first, so running the command again does not stack a second
            // marker and tab on the same line.
            removeLastLineCntr();

            Word.Range rngPara;
            Word.Selection myselection = app.Selection;

            int minLength = Properties.Settings.Default.imudSkipIfSmaller;
            int justfyIf = Properties.Settings.Default.imudSkipIfAlignment;

            int ctr = 0;
            int progressStep = ThisAddIn.getRange().Paragraphs.Count / 10;
            int PbarCtr = 0;
            string Err = "";

            // Line positions depend on layout, so print view is set before HomeKey finds where the
            // last line starts.
            changeView(WdViewType.wdPrintView);
            app.ScreenUpdating = false;
            app.System.Cursor = WdCursorType.wdCursorWait;
            app.StatusBar = "מבצע...  ";
            foreach (Word.Paragraph para in ThisAddIn.getRange().Paragraphs)
            {
                if (ctr++ == progressStep)
                {
                    app.StatusBar = "מבצע...  " + (++PbarCtr * 10) + "%";
                    ctr = 0;
                }

                try
                {
                    rngPara = para.Range;
                    // Exact inverse of the firstWord condition: short paragraphs, and
                    // right-aligned ones unless the setting is 1, are skipped.
                    if (rngPara.Text.Length < minLength || (para.Alignment != WdParagraphAlignment.wdAlignParagraphJustify && (para.Alignment != WdParagraphAlignment.wdAlignParagraphRight || justfyIf != 1)))
                        continue;

                    // Places the cursor just before the paragraph mark. HomeKey then moves it to
                    // the start of the last displayed line.
                    rngPara.Collapse(WdCollapseDirection.wdCollapseEnd);
                    rngPara.MoveEnd(WdUnits.wdCharacter, -1);
                    rngPara.Select();
                    myselection.HomeKey(WdUnits.wdLine);
                    rngPara = myselection.Range;
                    // Centre tab at half the width of the first text column.
                    rngPara.ParagraphFormat.TabStops.Add(rngPara.PageSetup.TextColumns[1].Width / 2, WdTabAlignment.wdAlignTabCenter);
                    rngPara.InsertAfter("<llc>");
                    // 5 is the length of "<llc>". Only the marker is hidden; the tab after it
                    // stays visible and pushes the last line to the centre tab.
                    rngPara.End = rngPara.Start + 5;
                    rngPara.Font.Hidden = 1;
                    rngPara.Start = rngPara.End;
                    rngPara.InsertAfter("\t");
                    rngPara.Font.Hidden = 0;
                }
                catch (Exception msg)
                {
                    // Errors are collected and shown once after the loop instead of once for each
                    // paragraph.
                    Err = Err + msg.Message + "\r";
                }
            }
            ThisAddIn.UndoRecordEnd("מרכוז שורה אחרונה");

            app.ScreenUpdating = true;
            app.System.Cursor = WdCursorType.wdCursorNormal;
            app.StatusBar = "";
            if (Err.Length > 0) ThisAddIn.showMessageOKOnly(Err);

        }

        public static void removeLastLineCntr()
        {
            ThisAddIn.undoRecordStart("הסרת מרכוז שורה אחרונה");
            try
            {
                Word.Range rng = ThisAddIn.getRange();
                // Without hidden text included, the hidden "<llc>" marker would not appear in Text
                // and nothing would be found.
                rng.TextRetrievalMode.IncludeHiddenText = true;

                bool found = false;
                foreach (Word.Paragraph para in rng.Paragraphs)
                {
                    if (para.Range.Text.IndexOf("<llc>\t") > -1)
                    {
                        // Clears every tab stop in the paragraph, not only the centre tab added by
                        // lastLineCenter.
                        para.TabStops.ClearAll();
                        found = true;
                    }
                }
                if (found)
                {
                    rng.Find.Execute2007(FindText: "<llc>\t", ReplaceWith: "",
                    Replace: Word.WdReplace.wdReplaceAll);
                }
            }
            catch (Exception e) { ThisAddIn.showError("Remove llc", e); }

            ThisAddIn.UndoRecordEnd("הסרת מרכוז שורה אחרונה");
        }

        public static void changeView(WdViewType View)
        {
            // With no split pane, the active pane's view is changed; otherwise the window's view
            // is.
            if (app.ActiveWindow.View.SplitSpecial == WdSpecialPane.wdPaneNone)
                app.ActiveWindow.ActivePane.View.Type = View;
            else app.ActiveWindow.View.Type = View;
        }

        private static int currentColumn()
        {
            Word.Selection mySelection = app.Selection;
            var myPS = mySelection.PageSetup;
            // Horizontal position measured from the right edge of the page.
            float PosToCheck = myPS.PageWidth - mySelection.Information[WdInformation.wdHorizontalPositionRelativeToPage];
            float CurrColWidth = myPS.TextColumns.FlowDirection == WdFlowDirection.wdFlowLtr ? myPS.LeftMargin : myPS.RightMargin;

            for (int i = 1; i <= myPS.TextColumns.Count; i++)
            {
                CurrColWidth = CurrColWidth + myPS.TextColumns[i].Width;
                // Allows one character width of tolerance past the column edge. Returns 0 when the
                // position lies beyond every column.
                if (PosToCheck <= CurrColWidth + (int)mySelection.Range.CharacterWidth)
                    return i;
                // The gap after a column is added only between columns, not after the last one.
                if (i < myPS.TextColumns.Count) CurrColWidth = CurrColWidth + myPS.TextColumns[i].SpaceAfter;
            }
            return 0;
        }

        public static void TabsFixLeft()
        {
            Word.Selection mySelection = ThisAddIn.app.Selection;
            foreach (Word.Paragraph para in mySelection.Paragraphs)
            {
                Word.TabStop rightTab = null;
                float rightTabPos = 0;

                foreach (Word.TabStop tab in para.TabStops)
                {
                    if (!tab.CustomTab) continue;
                    else if (tab.Position > rightTabPos)
                        rightTab = tab;
                }
                if (rightTab == null) continue;

                // Outside the main text story (headers, footers and the like), the page width
                // minus both margins is used; inside it, the first column width is used.
                float rightTabOffset = para.Range.StoryType != WdStoryType.wdMainTextStory
                    ? mySelection.PageSetup.PageWidth - mySelection.PageSetup.LeftMargin - mySelection.PageSetup.RightMargin :
                    para.Range.PageSetup.TextColumns[1].Width;

                if (rightTab.Alignment == WdTabAlignment.wdAlignTabRight && rightTab.Position != rightTabOffset)
                {
                    rightTab.Position = rightTabOffset;
                }
            }
        }

        public static void TabsFix()
        {
            Word.Selection mySelection = ThisAddIn.app.Selection;
            float rightTabOffset;
            float TabPos = 0;
            float OldPos, NewPos, Move, TabGap;
            float Add = 0;

            var TabsList = new List<Word.TabStop>();
            ThisAddIn.undoRecordStart("תיקון טאבים");

            foreach (Word.Paragraph para in mySelection.Paragraphs)
            {
                TabsList.Clear();
                foreach (Word.TabStop tab in para.TabStops)
                    if (tab.CustomTab) TabsList.Add(tab);


                // The last custom tab is the key tab. Only a right-aligned key tab that is not
                // already at the offset gets moved.
                Word.TabStop KeyTab = TabsList.Count > 0 ? TabsList[TabsList.Count - 1] : null;
                if (KeyTab == null) continue;


                if (KeyTab.Alignment != WdTabAlignment.wdAlignTabRight) continue;

                rightTabOffset = para.Range.StoryType != WdStoryType.wdMainTextStory
                    ? mySelection.PageSetup.PageWidth - mySelection.PageSetup.LeftMargin - mySelection.PageSetup.RightMargin :
                    para.Range.PageSetup.TextColumns[1].Width;

                if (KeyTab.Position == rightTabOffset) continue;

                NewPos = rightTabOffset;
                OldPos = KeyTab.Position;
                Move = NewPos - OldPos;
                TabGap = OldPos;
                TabPos = 0;
                Add = 0;

                for (int j = 0; j < TabsList.Count; j++)
                {
                    KeyTab = TabsList[j];

                    // Every tab moves by a running share of Move that grows in proportion to its
                    // distance from the previous tab. With tabs at 100 and 200 moving to 300, Move
                    // is 100 and TabGap is 200: the first becomes 150 and the second 300.
                    float TabRatio = (KeyTab.Position - TabPos) / TabGap * 100;
                    Add = Add + (Move / 100) * TabRatio;
                    // The old position must be saved before it is changed, or the next ratio would
                    // be measured from the shifted tab.
                    TabPos = KeyTab.Position;
                    KeyTab.Position = KeyTab.Position + Add;
                }
            }
            ThisAddIn.UndoRecordEnd("תיקון טאבים");
        }


        public static void TabsMidLeft()
        {

            Word.Selection mySelection = ThisAddIn.app.Selection;
            foreach (Word.Paragraph para in mySelection.Paragraphs)
            {
                // Clears all existing tabs, then sets a right tab at the full width and a centre
                // tab at half of it.
                para.TabStops.ClearAll();
                float rightTabOffset = para.Range.StoryType != WdStoryType.wdMainTextStory
                    ? mySelection.PageSetup.PageWidth - mySelection.PageSetup.LeftMargin - mySelection.PageSetup.RightMargin :
                    para.Range.PageSetup.TextColumns[1].Width;

                para.TabStops.Add(rightTabOffset, WdTabAlignment.wdAlignTabRight);
                para.TabStops.Add(rightTabOffset / 2, WdTabAlignment.wdAlignTabCenter);
            }
        }

        public static void balanceColumns(bool currentPageOnly = false)
        {
            Word.Application app = ThisAddIn.app;
            if (app.Windows.Count == 0) return;
            // Returns before opening an undo record when the document is in an older compatibility
            // mode and has footnotes.
            if (app.ActiveDocument.CompatibilityMode < (int)WdCompatibilityMode.wdWord2013 
                && app.ActiveDocument.StoryRanges[WdStoryType.wdMainTextStory].Footnotes.Count > 0)
            {
                ThisAddIn.showMessageOKOnly("במסמך שאינו תואם לוורד 2013,\r" +
                    "כאשר ישנן הערות שוליים במסמך,\r" +
                    "היישור לא יעבוד כראוי.\r\r" +
                    "נא להמיר את המסמך לתבנית וורד העדכנית\r" +
                    "ואז להפעיל שוב את הפקודה.");

                return;
            }

            changeView(WdViewType.wdPrintView);

            Word.View myView = app.ActiveWindow.View;

            // Hidden text and field codes change the layout, so both are switched off before pages
            // are measured. Neither setting is restored afterwards.
            myView.ShowHiddenText = false;
            myView.ShowFieldCodes = false;

            Word.Pages myPages = app.ActiveWindow.ActivePane.Pages;
            PageColumns PC;
            int balancedPages = 0;
            int currentPage;

            ThisAddIn.undoRecordStart("איזון טורים");
            int curr_pg = app.Selection.Information[WdInformation.wdActiveEndPageNumber];
            bool removeEmptyRows = Properties.Settings.Default.removeBlankRows;
            bool inSectionSplit = Properties.Settings.Default.splitInSectionEnd;

            // Starts at the selection's page, not at page 1. With currentPageOnly only that page
            // is handled, and no summary is shown.
            for (currentPage = curr_pg; currentPage <= (currentPageOnly ? curr_pg : myPages.Count); currentPage++)
            {
                app.StatusBar = "מחפש טורים לא מיושרים... כעת בעמוד " + currentPage;
                PC = new PageColumns(myPages[currentPage], removeEmptyRows, inSectionSplit);
                if (PC.Balance()) balancedPages++;
            }

            app.StatusBar = "";
            if (!currentPageOnly) ThisAddIn.showMessageOKOnly("הסתיים. יושרו טורים ב-" + balancedPages + " עמודים.");
            ThisAddIn.UndoRecordEnd("איזון טורים");
        }

        private static void splitCol(Word.Section section = null)
        {
            var Secs = app.ActiveDocument.Sections;
            Word.Range rngStart = null;
            Word.Range rngEnd = null;
            Word.Page curPage;

            Word.Pages myPages = app.ActiveWindow.ActivePane.Pages;

            int loopStart = section != null ? section.Index : 1;
            int loopEnd = section != null ? loopStart : Secs.Count;
            for (int i = loopStart; i <= loopEnd; i++)
            {
                rngStart = Secs[i].Range.Duplicate;
                rngEnd = rngStart.Next(WdUnits.wdSection);
                // wdSectionContinuous and wdSectionNewColumn are the two lowest SectionStart
                // values, so a section followed by either one is skipped. For the last section,
                // Next returns null and the section is not skipped.
                if (rngEnd != null && rngEnd.PageSetup.SectionStart <= WdSectionStart.wdSectionNewColumn) continue;

                rngStart.Collapse(WdCollapseDirection.wdCollapseEnd);
                rngStart.Select();
                curPage = myPages[app.Selection.Information[WdInformation.wdActiveEndPageNumber]];
            }
        }


    }
}
