/*
 * Finds passages in every story of a Word document that match a query of space-separated
 * components, each listing alternative words. The first component drives the search, and every
 * other component must be found in the same paragraph when distance is 0, or within distance words
 * of the previous match otherwise, in which case the combined span is widened to a sentence.
 * Matches are collected as story-and-position results. Field codes are shown during the search and
 * restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    class Search
    {
        /// <summary>
        /// Splits an optional integer prefix before ':' into distance, then makes one Component per
        /// non-blank space-separated token; for example, "3:a b/c" gives distance 3 and components
        /// "a" and "b/c". A prefix that is not an integer fails the parse.
        /// </summary>
        private bool parseQuery(string query)
        {
            if (query.Equals(string.Empty)) return false;

            int sepPos = query.IndexOf(':');
            if (sepPos > 0)
            {
                if (!int.TryParse(query.Substring(0, sepPos), out distance)) return false;
                query = query.Substring(query.IndexOf(':') + 1);
            }

            components = new List<Component>();
            string[] strs = query.Split(new char[] { ' ' });
            foreach (string str in strs)
            {
                if (!string.IsNullOrWhiteSpace(str)) components.Add(new Component(str));
            }
            return components.Count > 0;
        }



        



        /// <summary>
        /// Rebuilt by each parse; components[0] drives the search in every story.
        /// </summary>
        public List<Component> components;
        public List<result> results;
        public int distance = 0;


        public Search()
        {
        }

        public bool search(String query, Word.Document doc)
        {
            if (!parseQuery(query))
            {
                ThisAddIn.showMessageOKOnly("שגיאה בהגדרת השאילתא!");
                return false;
            }
            bool fieldCodesState = ThisAddIn.app.ActiveWindow.View.ShowFieldCodes;
            if (!fieldCodesState) ThisAddIn.app.ActiveWindow.View.ShowFieldCodes = true; // to allow find with toc sp
           
            Word.Range stRange;
            results = new List<result>();
            Search.result r, nextResult = new Search.result();
            Search.result found;
            int start = 0;
            bool pass = false;

            // Stories of two characters or fewer are skipped, and start restarts at 0 for each
            // story.
            foreach (Word.Range range in doc.StoryRanges)
            {
                if (range.StoryLength <= 2) continue; // to skip empty header/footer
                start = 0;
                stRange = range;

                while (components[0].getNextResult(range, start, distance, out r, true))
                {
                    Debug.Print("firstComp: " + r.Start + "-" + r.End);
                    pass = true;
                    start = r.End;
                    found = r;

                    // Each later component is searched from the start of the previous match.
                    for (int rsComponent = 1; rsComponent < components.Count; rsComponent++)
                    {

                        if (components[rsComponent].getNextResult(range, r.Start, distance, out nextResult, false))
                        {
                            if (distance == 0)
                            {
                                // Both results were widened to paragraphs, so equality means the
                                // same paragraph.
                                pass = r.Equals(nextResult);
                            }
                            else
                            {
                                // Checks the word gap to the previous match, then widens found to
                                // cover both matches.
                                pass = (System.Math.Abs(r.Distance(nextResult, range)) <= distance);
                                r = nextResult;
                                if (nextResult.Start < found.Start) found.Start = nextResult.Start;
                                if (nextResult.End > found.End) found.End = nextResult.End;
                            }

                            // If this component's match runs past start, start is set to its
                            // beginning, so the next first-component search resumes there.
                            if (nextResult.End > start) start = nextResult.Start;
                        }
                        else
                        {
                            pass = false;
                        }

                        if (!pass)
                        {
                            // A failed search moves start to the story end, so the first
                            // component's next search starts there.
                            if (nextResult.End == 0) start = range.StoryLength; // last unseccessful search fails mark as no more instances. 
                            break;
                        }
                    }

                    if (pass) // all components of query cpmleted
                    {
                        if (distance != 0)
                        {
                            stRange.SetRange(found.Start, found.End);
                            stRange.Expand(Word.WdUnits.wdSentence);
                            found.Start = stRange.Start;
                            found.End = stRange.End;
                        }
                        // Skips a match identical to the last one stored, which happens when
                        // successive first-component hits widen to the same paragraph or sentence.
                        if (results.Count == 0 || !found.Equals(results[results.Count - 1])) results.Add(found); // a sentence with emulty done word, like: עשרה.13.
                    }
                }
            }

            if (!fieldCodesState) ThisAddIn.app.ActiveWindow.View.ShowFieldCodes = false;

            return (results.Count > 0);
        }

        public struct result : IComparable<result>
        {
            public byte Story;
            public int Start;
            public int End;

            public result(byte story, int start, int end)
            {
                Story = story;
                Start = start;
                End = end;
            }

            /// <summary>
            /// Resets range to the gap between the two results and counts the spaces and paragraph
            /// marks in it; for "a b c", the gap between a and c is " b ", giving 2.
            /// </summary>
            public int Distance(result other, Word.Range range)
            {
                if (this.Start < other.Start) range.SetRange(End, other.Start);
                else range.SetRange(other.End, Start);
                return range.Text.Count(c => c.Equals(' ') || c.Equals('\r'));
            }

            public bool inRange(result other)
            {
                return (this.Start >= other.Start && this.End <= other.End);
            }

            /// <summary>
            /// Orders results by start position.
            /// </summary>
            public int CompareTo(result other)
            {
                return this.Start - other.Start;
            }
        }

        public class Component
        {
            public string[] Words;
            /// <summary>
            /// Cached last match, reused while later searches do not start beyond it.
            /// </summary>
            private result nextResult;

            public Component(string[] words)
            {
                Words = words;
                nextResult = new result();
            }
            public Component(string words)
            {
                // Alternatives are split on '/', and hyphens become spaces; for example, "x-y/z"
                // gives "x y" and "z".
                Words = words.Replace('-', ' ').Split(new char[] { '/' });
                nextResult = new result();
            }

            /// <summary>
            /// Returns the earliest match of any alternative at or after start, or false when none
            /// is found, with theResult's End set to 0.
            /// </summary>
            public bool getNextResult(Word.Range range, int start, int distance, out result theResult, bool firstComponent = false)
            {
                // Reuses the cache when it holds a match in this story that does not lie before
                // start; otherwise searches again.
                if (!(nextResult.End != 0 && nextResult.Story == (int)range.StoryType) || start > nextResult.Start)
                {
                    Word.Find f = range.Find;

                    result newResult = new result((byte)range.StoryType, 0, 0);
                    foreach (var str in Words)
                    {
                        range.SetRange(start, range.StoryLength);

                        if (distance != 0) // space distance
                        {
                            for (int i = 0; i < distance; i++)
                            {
                                range.MoveStartWhile(" \r", Word.WdConstants.wdBackward);
                                // Each step moves the start back one word: first over spaces and
                                // paragraph marks, then to the previous one, or to the story start
                                // when there is none.
                                if (range.MoveStartUntil(" \r", Word.WdConstants.wdBackward) == 0) range.Start = 0;
                            }
                        }
                        // The first component never searches before the end of its own previous
                        // match, so the same hit is not returned twice.
                        if (firstComponent && range.Start < nextResult.End) range.Start = nextResult.End;

                        f.Text = str;

                        // A successful Execute moves range onto the match.
                        if (f.Execute() == true) // found
                        {

                            if (distance == 0) // same sentence
                            {
                                range.Expand(Word.WdUnits.wdParagraph);
                            }

                            // Keeps the match with the smallest start among all alternatives.
                            if (newResult.End == 0 || range.Start < newResult.Start)
                                newResult = new result((byte)range.StoryType, range.Start, range.End);
                        }
                    }
                    nextResult = newResult;
                }
                theResult = nextResult;
                return (theResult.End > 0);
            }
        }
    }
}
