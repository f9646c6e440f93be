/*
 * Finds a pair of two-column text areas in the main story of one Word page and evens out their
 * heights, then repeats for any later pair on the same page. The constructor runs Analyze, which
 * walks the page's text rectangles and stores the first and last rectangle of each column in
 * PageColumn objects, along with the height difference. Balance may first call Split, which
 * inserts a column break near the middle of the combined height and re-analyzes the pair. It then
 * pads the shorter column by adding space after its paragraphs. Finally, Balance re-runs Analyze
 * and itself from the start of the next pair until no further pair is found.
 */
using System;
using System.Linq;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    /// <summary>
    /// One instance serves one page, and its column properties always describe the pair found by
    /// the most recent Analyze call, which Split and Balance replace as they go.
    /// </summary>
    class PageColumns
    {
        readonly Word.Application app = ThisAddIn.app;

        public Word.Page Page { get; private set; }

        public PageColumn FirstCol { get; private set; }
        public PageColumn SecondCol { get; private set; }

        /// <summary>
        /// Document position where the current pair's scan begins; rectangles starting earlier are
        /// ignored, and -1 scans the whole page.
        /// </summary>
        private int pairStart;
        /// <summary>
        /// Start of the next pair found by the last Analyze, or -1 when there is none; Balance
        /// recurses on it.
        /// </summary>
        private int nextPairStart;
        /// <summary>
        /// Stays true once any blank paragraphs are deleted, even across re-analysis, so Balance
        /// reports a change when nothing else was done.
        /// </summary>
        private bool blankRemoved = false;
        /// <summary>
        /// Set when the user declines to re-split a pair that already has a column break; Balance
        /// then leaves that pair's spacing alone.
        /// </summary>
        private bool skipPair;

        public bool RemoveBlankRows { get; set; }
        public bool SplitInSectionEnd { get; set; }
        public bool WriteToLog { get; private set; }

        private int footnotePairStart = -1;
        /// <summary>
        /// Break character seen in the latest rectangle without visible text, cleared whenever a
        /// rectangle with text follows; a nonzero value lets Split act even away from a section
        /// end.
        /// </summary>
        private char endsWithBreak = '\0';
        /// <summary>
        /// Character codes for the breaks as they appear in Word range text; Analyze looks for the
        /// column and page ones, and Split inserts the column and line ones.
        /// </summary>
        public const char ColumnBreak = (char)0xE;
        public const char PageBreak = (char)0xC;
        public const char SectionBreak = (char)0xC;
        public const char LineBreak = (char)0xB;

        

        public PageColumns(Word.Page page, bool removeBlankRows = true, bool splitInSectionEnd = true, bool log = false)
        {
            Page = page;
            RemoveBlankRows = removeBlankRows;
            SplitInSectionEnd = splitInSectionEnd;
            WriteToLog = log;
            Analyze();
        }

        /// <summary>
        /// true if this page has detectable columns
        /// </summary>
        public bool Exist { get { return FirstCol != null; } }
        /// <summary>
        /// Split halves this value to find where the break should go.
        /// </summary>
        public int TotalHeight { get { return FirstCol.Height + (SecondCol != null ? SecondCol.Height : 0); } }
        /// <summary>
        /// Second column height minus first column height: positive when the second column is
        /// taller, and float.MinValue when only one column was found.
        /// </summary>
        public float Diff { get; private set; }

        public Word.Range Range
        {
            get
            {
                return app.ActiveDocument.Range(
                    FirstCol.FirstRect.Range.Start,
                    LastRect.Range.End);
            }
        }

        public Word.Rectangle LastRect
        {
            get
            {
                return (SecondCol == null ? FirstCol.LastRect : SecondCol.LastRect);
            }
        }

        /// <summary>
        /// True when the last rectangle scanned ends exactly where the first column's section ends.
        /// </summary>
        public bool EndOfSection { get; private set; }
        

        /// <summary>
        /// Resets both columns and rebuilds them from rangeStart onward, setting nextPairStart when
        /// a later pair or non-two-column text follows the current pair.
        /// </summary>
        private void Analyze(int rangeStart = -1)
        {
            FirstCol = null;
            SecondCol = null;

            
            pairStart = rangeStart;
            nextPairStart = -1;
            skipPair = false;

            Word.Rectangles rects = Page.Rectangles;
            Word.Rectangle rect;
            Word.Rectangle previousRect = null;
            Word.Range range;
            int xPosition = -1;
            int sectionEnd = -1;

            if (WriteToLog && rangeStart > -1) ThisAddIn.writeToLog("^^^^^^^ Next Pair ^^^^^^^");

            for (int i = 1; i <= rects.Count; i++)
            {
                try
                {
                    rect = rects[i];
                    if (rect.RectangleType != Word.WdRectangleType.wdTextRectangle) continue;

                    bool skipRect = false;
                    bool pairEnded = false;
                    bool twoColumns = true;
                    while (true) // repeated after blank rows were removed
                    {
                        // Re-read on each pass because DeleteBlankRows may have changed the
                        // rectangle's text.
                        range = rect.Range.Duplicate;

                        if (!range.InStory(app.ActiveDocument.StoryRanges[Word.WdStoryType.wdMainTextStory])) { skipRect = true; break; }
                        if (range.Start < rangeStart) { skipRect = true; break; }

                        // skip frame text //
                        if (range.Frames.Count > 0)
                        {
                            if (WriteToLog) ThisAddIn.writeToLog("דילג על מסגרת: " + range.Text.Replace("\r", "CrLf"));
                            skipRect = true;
                            break;
                        }
                        

                        if (previousRect == null) // first?
                        {
                            // Blank paragraphs at the head of the first column are deleted, and
                            // the rectangle is re-read before it is classified.
                            if (DeleteBlankRows(range)) { blankRemoved = true; continue; }

                        }

                        if (range.PageSetup.TextColumns.Count != 2) // footnote or headers and footers
                        {
                            // Leaving two-column text after a pair has begun ends that pair, and
                            // the next pass starts here.
                            if (FirstCol != null)
                            {
                                nextPairStart = range.Start;                               
                                pairEnded = true;
                            }
                            twoColumns = false;
                            break;
                        }

                        if (FirstCol == null) // first col
                        {
                            FirstCol = new PageColumn(rect);
                            if (WriteToLog) ThisAddIn.writeToLog("^^^^^^^ first col ^^^^^^^");
                            // Stored so that EndOfSection can detect a rectangle that closes this
                            // section.
                            sectionEnd = range.Sections[1].Range.End;
                        }

                        // A change of left edge means a new column: the first change starts the
                        // second column, and a further change starts the next pair.
                        if (rect.Left != xPosition && xPosition > -1) // second or next pair
                        {
                            if (SecondCol == null) // second col
                            {
                                if (DeleteBlankRows(range)) { blankRemoved = true; continue; }

                                // commit first col change
                                FirstCol.LastRect = previousRect;
                                SecondCol = new PageColumn(rect);
                                if (WriteToLog) ThisAddIn.writeToLog("^^^^^^^ scond col ^^^^^^^");
                            }
                            else // next pair
                            {
                                nextPairStart = range.Start;
                                pairEnded = true;
                            }
                        }
                        break;
                    }
                    if (skipRect) continue;
                    if (pairEnded) break;
                    if (twoColumns) xPosition = rect.Left;

                    // Only rectangles with visible text can end a column; blank ones just record a
                    // column or page break, and the page break wins when both appear.
                    if (range.Text != null && ContainsText(range.Text))
                    {
                        if (WriteToLog) ThisAddIn.writeToLog(i + "\t" + rect.Lines[1].Range.Text.Replace("\r", "CrLf"));
                        previousRect = rect;
                        endsWithBreak = '\0';
                    }
                    else
                    {
                        if (range.Text != null && range.Text.Contains(ColumnBreak)) endsWithBreak = ColumnBreak;
                        if (range.Text != null && range.Text.Contains(PageBreak)) endsWithBreak = PageBreak;
                    }
                    EndOfSection = (rect.Range.End == sectionEnd);

                }
                catch (Exception ex)
                {
                    // A rectangle that throws is logged and skipped, and the scan continues with
                    // the next one.
                    if (WriteToLog) ThisAddIn.writeToLog ("rect " + i + " exp: " + ex.ToString());
                }
            }


            if (FirstCol == null) return;
            // With no second column, the last text rectangle closes the first column; otherwise
            // the first column was already closed when the second began, so this closes the
            // second.
            if (FirstCol.LastRect == null) FirstCol.LastRect = previousRect;
            else SecondCol.LastRect = previousRect;

            Diff = SecondCol != null ? SecondCol.Height - FirstCol.Height : float.MinValue;
        }


        /// <summary>
        /// delete redundant blank paragraphs at the begining of the column, with confermations.
        /// </summary>
        /// <param name="range"></param>
        /// <returns> true if any rows were deleted</returns>
        
        
        private bool DeleteBlankRows(Word.Range range)
        {
            // Acts only when the range is exactly one paragraph mark; MoveEndWhile then extends it
            // over the run of paragraph marks that follows.
            if (RemoveBlankRows && range.Text == "\r")
            {
                range.MoveEndWhile("\r");
                // Two marks are deleted silently; three or more are selected and shown, and are
                // deleted only if the user agrees.
                if (range.Text.Length > 2)
                {
                    // take confermation
                    range.Select();
                    app.ActiveWindow.ScrollIntoView(range);
                    if (!ThisAddIn.showMessageQuestion("נמצאו שורות ריקות מרובות בראש טור\r\rלמחוק?")) return false;
                }
                range.Delete();
                if (WriteToLog) ThisAddIn.writeToLog("blank rows removed");
                // Reports a deletion only when text follows, which makes Analyze re-read the same
                // rectangle.
                if (range.Next() != null) return true;
            }
            return false;
        }
        

        /// <summary>
        /// Applies Split and padding to the current pair, then recurses on the next pair; returns
        /// whether anything on the page changed.
        /// </summary>
        public bool Balance()
        {
            if (!Exist) return blankRemoved; // single col work already done.
         

            bool done = false;
            if (SplitInSectionEnd) done = Split(); // Will try to split
            if (SecondCol != null && !skipPair) // otherwise have done what possible for this pair.
            {
                if (WriteToLog) ThisAddIn.writeToLog("*****balance*****\r"
                    + "first:\t" + FirstCol.FirstRect.Lines[1].Range.Text.Replace("\r", "CrLf") + "\r"
                    + "\t" + FirstCol.LastRect.Lines[FirstCol.LastRect.Lines.Count].Range.Text.Replace("\r", "CrLf") + "|" + FirstCol.Height + "\r"
                    + "second:\t" + SecondCol.FirstRect.Lines[1].Range.Text.Replace("\r", "CrLf") + "\r"
                    + "\t" + SecondCol.LastRect.Lines[SecondCol.LastRect.Lines.Count].Range.Text.Replace("\r", "CrLf") + "|" + SecondCol.Height + "\r"
                    + "diff:\t" + Diff);

                // Differences of up to half a unit count as already balanced.
                if (Math.Abs(Diff) > 0.5f)
                {
                    Word.Range r;
                    bool pageEnd = false;
                    if (Diff > 0)
                    {
                        r = FirstCol.Range;
                    }
                    else
                    {
                        r = SecondCol.Range;
                        // When the first column is taller and splitting is off, a second column
                        // that ends at its section end is left unpadded.
                        pageEnd = !SplitInSectionEnd && r.End == r.Sections[1].Range.End; // page end last col
                    }

                    if (!pageEnd)
                    {
                        Word.Paragraphs paragraphs = r.Paragraphs;

                        if (paragraphs.Count > 1)
                        {
                            // The last paragraph never gets extra space, and when it has no
                            // visible text neither does the one before it; for example, five
                            // paragraphs with a blank last one pad paragraphs 1 to 3.
                            int lastParasIndex = paragraphs.Count - 1;
                            if (!ContainsText(paragraphs[lastParasIndex + 1].Range.Text)) lastParasIndex--; // last blank para.
                            // Spreads the difference over the padded paragraphs, less those
                            // counted as frames, and rounds down to a multiple of 0.05; for
                            // example, a Diff of 1 over 3 paragraphs gives about 0.33, which
                            // rounds to about 0.30.
                            var diffPerPara = Math.Abs(Diff) / (lastParasIndex - r.Frames.Count);
                            diffPerPara -= diffPerPara % 0.05f; // Arrondi
                            for (int j = 1; j <= lastParasIndex; j++)
                            {
                                if (paragraphs[j].Range.Frames.Count == 0) paragraphs[j].SpaceAfter += diffPerPara;
                            }

                            done = true;

                            if (Diff > 0) // only for insrted last line of first column
                            {
                                // The single character right after the first column; if it is a
                                // blank paragraph, DeleteBlankRows may remove it.
                                r = app.ActiveDocument.Range(FirstCol.LastRect.Range.End, FirstCol.LastRect.Range.End + 1);                       
                                DeleteBlankRows(r);
                            }

                        }
                    }
                }
            }

            // Analyze resets nextPairStart, so the recursion stops at the first pair that finds no
            // later pair.
            if (nextPairStart > -1)
            {
                Analyze(nextPairStart);
                done |= Balance();
            }
            return (done || blankRemoved);
        }

        /// <summary>
        /// Puts a column break near half the pair's total height and re-analyzes; returns true only
        /// when a break was inserted.
        /// </summary>
        private bool Split()
        {
            Word.Range ran;

            try
            {
                // Splitting applies only when the pair ends its section or a blank rectangle held
                // a column or page break.
                if (!EndOfSection &&
                   !(endsWithBreak > '\0'))
                    return false; // not requiered
                // No split when the columns already differ by at most one and a half times the
                // height of the first line of the first column's last rectangle.
                if (SecondCol != null && Math.Abs(Diff) <= FirstCol.LastRect.Lines[1].Height * 1.5) return false; // different small

                ran = FirstCol.Range;

                if (EndOfSection)
                {
                    // WdSectionStart values up to wdSectionNewColumn mean the next section starts
                    // continuously or in a new column, so no split is made; when there is no next
                    // section, the split still proceeds.
                    ran = ran.Next(Word.WdUnits.wdSection);
                    if (ran != null && ran.PageSetup.SectionStart <= Word.WdSectionStart.wdSectionNewColumn) return false; // not a page section end
                }

                ran = FirstCol.Range;
                // The extra character lets the check see a column break placed right after the
                // first column.
                ran.MoveEnd(Word.WdUnits.wdCharacter, 1);
                if (SecondCol != null && ran.Text.Contains(ColumnBreak))
                {
                    app.ActiveWindow.ScrollIntoView(ran);
                    bool redo = ThisAddIn.showMessageQuestion("הטקסט בעמוד מפוצל שלא באמצעו.\rהאם לפצל מחדש באמצע?");
                    if (redo) // redo
                    {
                        // Replaces one column break in the range with nothing, then re-analyzes so
                        // the split below works on the joined pair.
                        ran.Find.Execute(
                                            ColumnBreak.ToString(), Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, "", Word.WdReplace.wdReplaceOne);
                        if (WriteToLog) ThisAddIn.writeToLog("^^^^^^^ col break removed ^^^^^^^");
                        Analyze(pairStart);
                    }
                    else
                    {
                        skipPair = true;
                        return false; // no change for this pair
                    }

                }

                if (FirstCol.LastRect == FirstCol.FirstRect && FirstCol.FirstRect.Lines.Count < 3) return false; // cant split a single line.

                if (WriteToLog) ThisAddIn.writeToLog("*****split*****");
                // Integer half of the total height; for example, columns 300 and 100 high give a
                // mid of 200.
                int mid = TotalHeight / 2;
                Word.Rectangle midRect = null;
                int height = 0;

                foreach (Word.Rectangle rect in Page.Rectangles)
                {
                    if (rect.RectangleType != Word.WdRectangleType.wdTextRectangle) continue;

                    ran = rect.Range.Duplicate;
                    if (ran.Start < pairStart) continue;

                    if (!ran.InStory(app.ActiveDocument.StoryRanges[Word.WdStoryType.wdMainTextStory])) continue;

                    if (ran.Frames.Count > 0) continue;
                    height = rect.Top + rect.Height - FirstCol.Top; // calculated from first col top.
                    // Second-column rectangles are offset by the first column's height, so heights
                    // run on as if the two columns were stacked.
                    if (SecondCol != null && rect.Left == SecondCol.Left) height += FirstCol.Height; // second col bottom
                    if (height < mid)  continue;
                    midRect = rect;
                    break;
                }
                Word.Lines lines = midRect.Lines;
                Word.Line line;
                if (lines.Count > 1)
                {
                    int i = height - mid;
                    line = lines[lines.Count - (int)(i / ((float)midRect.Height / lines.Count))];
                }
                else
                {
                    line = lines[1];
                }
                ran = line.Range;
                // A line that does not end its paragraph gets a line break first, and the column
                // break follows it.
                if (!ran.Text.EndsWith("\r")) ran.InsertAfter(LineBreak.ToString());
                ran.InsertAfter(ColumnBreak.ToString());
                if (WriteToLog) ThisAddIn.writeToLog("^^^^^^^ col break Added ^^^^^^^");
                Analyze(pairStart);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as no split.
                if (WriteToLog) ThisAddIn.writeToLog(ex.ToString());
                return false; // can't analyze the page
            }
        }

        /// <summary>
        /// True if any character is not a control character; an empty string, or one holding only
        /// paragraph marks and breaks, gives false.
        /// </summary>
        public static bool ContainsText(string text)
        {
            foreach (char ch in text)
                if (!char.IsControl(ch)) return true;
            return false;
        }
    }

    /// <summary>
    /// A column bounded by its first and last text rectangle; LastRect stays null until Analyze
    /// closes the column, and both Range and Height need it to be set.
    /// </summary>
    class PageColumn
    {
        readonly Word.Application app = ThisAddIn.app;

        public PageColumn(Word.Rectangle firstRect)
        {
            this.FirstRect = firstRect;
        }

        public Word.Rectangle FirstRect { get; set; }
        public Word.Rectangle LastRect { get; set; }
        public Word.Range Range
        {
            get
            {
                return app.ActiveDocument.Range(
                    FirstRect.Range.Start,
                    LastRect.Range.End);
            }
        }
        /// <summary>
        /// Measures from the first rectangle's top to the last rectangle's bottom, minus a trailing
        /// blank line; for example, top 100 and a last rectangle at 300 with height 50 give 250, or
        /// 235 if the blank last line is 15 high.
        /// </summary>
        public int Height
        {
            get
            {
                Word.Line line = LastRect.Lines[LastRect.Lines.Count];
                return LastRect.Top + LastRect.Height - FirstRect.Top
                    - (!PageColumns.ContainsText(line.Range.Text) ? line.Height : 0); // remove a blank line height
            }
        }
        public int Top { get { return FirstRect.Top; } }
        public int Bottom { get { return LastRect.Top + LastRect.Height; } }
        public int Left { get { return FirstRect.Left; } }
    }
}
