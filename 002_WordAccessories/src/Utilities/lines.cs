/*
 * Inserts num leader-filled blank lines side by side after the cursor, each optionally prefixed by
 * a digit or letter plus sign, as one undo step. Positions come from mikum, which reads the shared
 * sel field, so insertLines sets sel first. The paragraph's tab stops are duplicated, altered
 * while typing, then assigned back after the paragraph break.
 */
using Microsoft.Office.Interop.Word;
using System;

namespace WordAccessories {

    internal static class Lines {

        /// <summary>
        /// Shared with mikum, which reads the cursor position through it.
        /// </summary>
        private static Selection sel;
        private static TabStops ots;
        private static bool bNumeration;

        //create lines
        public static bool insertLines( int num, char numeration, string sign, bool dots) {

            string undoMsg = "Adding " + num.ToString() + " Line" + (num > 1 ? "s" : "");
            ThisAddIn.undoRecordStart(undoMsg);

            bNumeration = !(numeration == '0');

            try {
                sel = ThisAddIn.app.Selection;
                ots = sel.ParagraphFormat.Duplicate.TabStops;

                //remove active  tabs far from RIGHT
                for (int t = sel.ParagraphFormat.TabStops.Count; t >= 1; t--) // from the last: clearing one moves the rest
                {
                    TabStop ts = sel.ParagraphFormat.TabStops[t];
                    if (ts.Position > mikum())    ts.Clear();
                }

                int margin = 5; //the margin on the left of the last line-number.
                // Splits the width left after the cursor, less the gaps between lines, evenly: a
                // 400 wide column with mikum 100 and num 3 gives (400 - 100 - 10) / 3 = 96.67 per
                // line.
                float pos = (sel.PageSetup.TextColumns.Width - mikum() - (margin * (num - 1))) / num; //where to put lines

                //Add tabStops for all the lines
                for (int i = 1; i <= num; i++)  {
                    if (i > 1) {
                        //add tabs between lines
                        sel.ParagraphFormat.TabStops.Add( mikum() + margin - 1);
                        sel.TypeText( "\t");
                    }
                        
                    // mikum is re-read each pass because typed text moves the cursor, so each stop
                    // sits relative to where the previous line ended.
                    sel.ParagraphFormat.TabStops.Add( mikum() + pos, WdTabAlignment.wdAlignTabRight, dots ? WdTabLeader.wdTabLeaderDots : WdTabLeader.wdTabLeaderLines);

                    //add Numeration
                    if (numeration == 'd') sel.TypeText( i.ToString() + sign); //digit
                    if (numeration == 'l') sel.TypeText( gimatria(i) + sign); //letter

                    //Add tab
                    sel.TypeText( "\t");
                }

                sel.TypeParagraph();
                // The selection is now in the new paragraph, so the saved stops apply there while
                // the filled paragraph keeps the added ones.
                sel.ParagraphFormat.TabStops = ots;
                return true;

            }
            catch (Exception er){ ThisAddIn.showError( "insertLines", er, false); return false; } //error

            finally { ThisAddIn.UndoRecordEnd( undoMsg); }
        }

        private static float mikum() {
            return sel.PageSetup.TextColumns.Width - sel.Information[WdInformation.wdHorizontalPositionRelativeToTextBoundary];
        }

        private static string gimatria (int n) {
            string[] alf = new string[] { "א", "ב", "ג", "ד", "ה", "ו", "ז", "ח", "ט", "י" };
            // Numbers outside 1 to 10 get an empty prefix, so only the sign is typed.
            return n > 0 && n < 11 ? alf[n - 1] : "";
        }
    } //closing class
} //closing namespace
