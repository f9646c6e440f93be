using System.Collections.Generic;
using System.Text.RegularExpressions;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    /// <summary>Hebrew pointing: the letter worked on is the Hebrew letter before the cursor, with the marks that follow it.</summary>
    internal static class Nikud
    {
        private static readonly Dictionary<string, char> marks = new Dictionary<string, char>
        {
            { "shva", '\u05B0' }, { "hatafSegol", '\u05B1' }, { "hatafPatah", '\u05B2' }, { "hatafQamats", '\u05B3' },
            { "hiriq", '\u05B4' }, { "tsere", '\u05B5' }, { "segol", '\u05B6' }, { "patah", '\u05B7' },
            { "qamats", '\u05B8' }, { "holam", '\u05B9' }, { "holamHaserVav", '\u05BA' }, { "qubuts", '\u05BB' },
            { "shuruq", '\u05BC' }, { "dagesh", '\u05BC' }, { "meteg", '\u05BD' }, { "rafe", '\u05BF' },
            { "shindot", '\u05C1' }, { "sindot", '\u05C2' }
        };

        private static bool isLetter(char c) { return c >= 'א' && c <= 'ת'; }

        private static bool isMark(char c) { return c >= '\u0591' && c <= '\u05C7' && c != '\u05BE'; }

        /// <summary>Text of the selection's story; start is the story's first position.</summary>
        private static string storyText(out int start)
        {
            Word.Range r = ThisAddIn.app.Selection.Range;
            r.WholeStory();
            start = r.Start;
            return r.Text;
        }

        /// <summary>Index of the letter before index i (over its marks), or -1.</summary>
        private static int letterBefore(string s, int i)
        {
            while (i > 0 && isMark(s[i - 1])) i--;
            return (i > 0 && isLetter(s[i - 1])) ? i - 1 : -1;
        }

        /// <summary>Index past the marks that start at index i.</summary>
        private static int marksEnd(string s, int i)
        {
            while (i < s.Length && isMark(s[i])) i++;
            return i;
        }

        /// <summary>Index past the next letter after index i and its marks (the next not pointed letter if notPointedOnly), or -1.</summary>
        private static int nextLetter(string s, int i, bool notPointedOnly)
        {
            i = marksEnd(s, i);
            while (i < s.Length)
            {
                if (isLetter(s[i]))
                {
                    int e = marksEnd(s, i + 1);
                    if (!notPointedOnly || e == i + 1) return e;
                    i = e;
                }
                else i++;
            }
            return -1;
        }

        private static void moveTo(int position)
        {
            Word.Range r = ThisAddIn.app.Selection.Range;
            r.SetRange(position, position);
            r.Select();
        }

        /// <summary>Points the letter before the cursor with the mark named by the button.</summary>
        public static void naked(string buttonName)
        {
            char mark = marks[buttonName];
            int o;
            string s = storyText(out o);
            int l = letterBefore(s, ThisAddIn.app.Selection.End - o);
            if (l < 0) return;

            int e = marksEnd(s, l + 1);
            string m = s.Substring(l + 1, e - l - 1);
            bool vowel = mark <= '\u05BB' || buttonName == "shuruq";

            if (vowel)
                m = Regex.Replace(m, buttonName == "shuruq" ? "[\u05B0-\u05BC]" : "[\u05B0-\u05BB]", "") + mark;
            else if (mark == '\u05C1' || mark == '\u05C2')
                m = m.Replace("\u05C1", "").Replace("\u05C2", "") + mark;
            else if (m.IndexOf(mark) >= 0)
                m = m.Replace(mark.ToString(), "");
            else
            {
                if (mark == '\u05BF' && Properties.Settings.Default.rafeReplaceDagesh) m = m.Replace("\u05BC", "");
                m += mark;
            }

            ThisAddIn.undoRecordStart("ניקוד");
            Word.Range r = ThisAddIn.app.Selection.Range;
            r.SetRange(o + l + 1, o + e);
            r.Text = m;

            int p = l + 1 + m.Length;
            if (vowel)
            {
                int n = nextLetter(s, e, false);
                if (n >= 0) p += n - e;
            }
            moveTo(o + p);
            ThisAddIn.UndoRecordEnd("ניקוד");
        }

        /// <summary>Removes the pointing from the selected text, or from the letter before the cursor.</summary>
        public static void removeNikud()
        {
            Word.Selection sel = ThisAddIn.app.Selection;
            int o;
            string s = storyText(out o);
            int a = sel.Start - o;
            int b = sel.End - o;

            if (a == b)
            {
                int l = letterBefore(s, a);
                if (l < 0) return;
                a = l + 1;
                b = marksEnd(s, a);
            }

            ThisAddIn.undoRecordStart("הסרת ניקוד");
            Word.Range r = sel.Range;
            for (int i = b - 1; i >= a; i--)
            {
                if (!isMark(s[i])) continue;
                r.SetRange(o + i, o + i + 1);
                r.Delete();
            }
            ThisAddIn.UndoRecordEnd("הסרת ניקוד");
        }

        /// <summary>Moves the cursor past the next letter and its marks; with notPointedOnly, past the next letter that has no pointing.</summary>
        public static void goForward(bool notPointedOnly)
        {
            int o;
            string s = storyText(out o);
            int n = nextLetter(s, ThisAddIn.app.Selection.End - o, notPointedOnly);
            if (n >= 0) moveTo(o + n);
        }

        /// <summary>Moves the cursor back to the previous letter (past its marks).</summary>
        public static void goBack()
        {
            int o;
            string s = storyText(out o);
            int i = ThisAddIn.app.Selection.Start - o;
            int l = letterBefore(s, i);
            if (l >= 0) i = l;

            while (i > 0 && !isLetter(s[i - 1])) i--;
            if (i > 0) moveTo(o + marksEnd(s, i));
        }

        /// <summary>Inserts a maqaf at the cursor; a space just before or after the cursor gives its place to it.</summary>
        public static void insertMaqaf()
        {
            Word.Selection sel = ThisAddIn.app.Selection;
            int o;
            string s = storyText(out o);
            int a = sel.Start - o;
            int b = sel.End - o;
            if (a > 0 && s[a - 1] == ' ') a--;
            if (b < s.Length && s[b] == ' ') b++;

            ThisAddIn.undoRecordStart("הוספת מקף");
            Word.Range r = sel.Range;
            r.SetRange(o + a, o + b);
            r.Text = "\u05BE";
            moveTo(o + a + 1);
            ThisAddIn.UndoRecordEnd("הוספת מקף");
        }
    }
}
