// Stand-in for Word's object model (Microsoft.Office.Interop.Word), written for this project: Word can't run here.
// A story is text with one formatting record per character; every Range points into a story.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>Formatting of one character. Paragraph values are read on the paragraph's mark; null = inherited.</summary>
    internal class Fmt
    {
        public Style CharStyle;
        public WdColorIndex Highlight;
        public bool? Hidden, Bold, BoldBi, Italic, ItalicBi;
        public WdLanguageID? Lang;
        public float? Size, SizeBi, Spacing;
        public int? Scaling;

        public Style ParaStyle;
        public WdParagraphAlignment? Align;
        public float? LeftIndent, RightIndent, FirstLineIndent, SpaceBefore, SpaceAfter, LineSpacing;
        public WdLineSpacing? LineRule;
        public List<TabStop> Tabs;

        public SectionData Section;   // on a section break: the properties of the section it ends
        public Table Table;           // on cell / row end marks, and on paragraph marks inside cells
        public bool RowEnd;
        public InlineShape Shape;     // on a picture's character
        public Footnote Note;         // on a footnote's reference mark and on its mark in the footnotes story

        public Fmt Clone()
        {
            Fmt f = (Fmt)MemberwiseClone();
            f.Tabs = TabStop.CloneList(Tabs, null);
            return f;
        }

        /// <summary>A copy for new text: no structure of its own.</summary>
        public Fmt ForText(bool mark)
        {
            Fmt f = Clone();
            f.Section = null; f.RowEnd = false; f.Shape = null; f.Note = null;
            if (!mark) f.Table = null;
            return f;
        }

        public void CopyPara(Fmt m)
        {
            ParaStyle = m.ParaStyle; Align = m.Align; LeftIndent = m.LeftIndent; RightIndent = m.RightIndent;
            FirstLineIndent = m.FirstLineIndent; SpaceBefore = m.SpaceBefore; SpaceAfter = m.SpaceAfter;
            LineSpacing = m.LineSpacing; LineRule = m.LineRule; Tabs = TabStop.CloneList(m.Tabs, null); Table = m.Table;
        }

        public void ClearPara()
        {
            Align = null; LeftIndent = RightIndent = FirstLineIndent = SpaceBefore = SpaceAfter = LineSpacing = null;
            LineRule = null; Tabs = null;
        }

        /// <summary>Values when nothing sets them.</summary>
        public static readonly Fmt Defaults = new Fmt
        {
            Hidden = false, Bold = false, BoldBi = false, Italic = false, ItalicBi = false, Lang = WdLanguageID.wdHebrew,
            Size = 12, SizeBi = 12, Spacing = 0, Scaling = 100, Align = WdParagraphAlignment.wdAlignParagraphLeft,
            LeftIndent = 0, RightIndent = 0, FirstLineIndent = 0, SpaceBefore = 0, SpaceAfter = 0, LineSpacing = 12,
            LineRule = WdLineSpacing.wdLineSpaceSingle
        };
    }

    internal class Story
    {
        internal readonly Document Doc;
        internal WdStoryType Type;
        internal HeaderFooter Owner;     // header stories
        internal readonly bool Detached; // field code text: no paragraph mark of its own
        internal StringBuilder T = new StringBuilder();
        internal List<Fmt> F = new List<Fmt>();
        private List<WeakReference<Range>> live = new List<WeakReference<Range>>();
        private int pruneAt = 256;

        internal Story(Document doc, WdStoryType type, bool detached = false)
        {
            Doc = doc; Type = type; Detached = detached;
        }

        internal int Length => T.Length;

        internal void Register(Range r)
        {
            live.Add(new WeakReference<Range>(r));
            if (live.Count > pruneAt)
            {
                live.RemoveAll(w => !w.TryGetTarget(out _));
                pruneAt = Math.Max(256, live.Count * 2);
            }
        }

        internal void Unregister(Range r) => live.RemoveAll(w => !w.TryGetTarget(out Range x) || x == r);

        private IEnumerable<Range> Live()
        {
            foreach (var w in live.ToArray())
                if (w.TryGetTarget(out Range r)) yield return r;
        }

        internal static bool IsMarkChar(char c) => c == '\r' || c == '\a';

        internal bool IsParaEnd(int i) => T[i] == '\r' || T[i] == '\a' || (T[i] == '\f' && F[i].Section != null);

        internal bool IsSectionEnd(int i) => T[i] == '\f' && F[i].Section != null;

        internal int ParaStart(int p)
        {
            p = Math.Min(p, Length);
            while (p > 0 && !IsParaEnd(p - 1)) p--;
            return p;
        }

        /// <summary>Index of the mark that ends the paragraph containing p.</summary>
        internal int MarkIndex(int p)
        {
            if (Length == 0) return -1;
            p = Math.Max(0, Math.Min(p, Length - 1));
            while (p < Length - 1 && !IsParaEnd(p)) p++;
            return p;
        }

        internal Fmt MarkOf(int p) { int m = MarkIndex(p); return m < 0 ? Fmt.Defaults : F[m]; }

        /// <summary>Indexes of the marks of the paragraphs that [a, b) touches.</summary>
        internal List<int> MarkIndices(int a, int b)
        {
            var list = new List<int>();
            int m = MarkIndex(a);
            while (m >= 0)
            {
                list.Add(m);
                if (m + 1 >= b || m + 1 >= Length) break;
                m = MarkIndex(m + 1);
            }
            return list;
        }

        internal string Text(int a, int b, bool includeHidden = true)
        {
            if (includeHidden) return T.ToString(a, b - a);
            var sb = new StringBuilder();
            for (int i = a; i < b; i++) if (!CharValue(i, f => f.Hidden).Value) sb.Append(T[i]);
            return sb.ToString();
        }

        // ---- formatting resolution: direct, character style, paragraph style, defaults ----

        internal static T? Chain<T>(Style s, Func<Fmt, T?> get) where T : struct
        {
            for (int guard = 0; s != null && guard < 20; s = s.baseStyle, guard++)
            {
                T? v = get(s.Def);
                if (v.HasValue) return v;
            }
            return null;
        }

        internal Style ParaStyleOf(Fmt mark) => mark.ParaStyle ?? Doc.Styles.Normal;

        internal T? CharValue<T>(int i, Func<Fmt, T?> get, Fmt mark = null) where T : struct
        {
            Fmt f = F[i];
            return get(f) ?? Chain(f.CharStyle, get) ?? Chain(ParaStyleOf(mark ?? MarkOf(i)), get) ?? get(Fmt.Defaults);
        }

        internal T? ParaValue<T>(Fmt mark, Func<Fmt, T?> get) where T : struct
            => get(mark) ?? Chain(ParaStyleOf(mark), get) ?? get(Fmt.Defaults);

        /// <summary>The formatting new text takes at p: the character before it, else the one after.</summary>
        internal Fmt CharTemplate(int p)
        {
            if (p > 0 && p <= Length && !IsParaEnd(p - 1) && T[p - 1] != '\u0001') return F[p - 1].ForText(false);
            if (p < Length) return F[p].ForText(false);
            return new Fmt();
        }

        // ---- edits ----

        /// <summary>Replaces [start, end) by text; returns where the text went. The story's last mark stays.</summary>
        internal int Replace(int start, int end, string text, IList<Fmt> fmts = null, Fmt charTemplate = null)
        {
            Doc.Touch();
            if (!Detached && Length > 0 && end >= Length)
            {
                end = Length - 1;
                if (start > end) start = end;
            }
            Fmt ct = charTemplate?.ForText(false) ?? CharTemplate(start);
            Fmt pt = MarkOf(end);

            if (end > start)
            {
                Doc.DropFieldsIn(this, start, end);
                T.Remove(start, end - start);
                F.RemoveRange(start, end - start);
                int n = end - start;
                foreach (Range r in Live())
                {
                    r.start = r.start <= start ? r.start : (r.start >= end ? r.start - n : start);
                    r.end = r.end <= start ? r.end : (r.end >= end ? r.end - n : start);
                }
            }
            if (!string.IsNullOrEmpty(text))
            {
                var list = new List<Fmt>(text.Length);
                for (int i = 0; i < text.Length; i++)
                {
                    Fmt f;
                    if (fmts != null) f = fmts[i];
                    else if (IsMarkChar(text[i])) { f = ct.Clone(); f.CopyPara(pt); }
                    else f = ct.Clone();
                    list.Add(f);
                }
                T.Insert(start, text);
                F.InsertRange(start, list);
                int n = text.Length;
                foreach (Range r in Live())
                {
                    bool collapsedHere = r.start == start && r.end == start;
                    if (r.start >= start) r.start += n;
                    if (r.end > start || collapsedHere) r.end += n;
                }
            }
            return start;
        }

        internal void Format(int a, int b, Action<Fmt> act)
        {
            if (b <= a) return;
            Doc.Touch();
            for (int i = a; i < b; i++) act(F[i]);
        }

        internal void FormatParas(int a, int b, Action<Fmt> act)
        {
            var marks = MarkIndices(a, b);
            if (marks.Count == 0) return;
            Doc.Touch();
            foreach (int m in marks) act(F[m]);
        }

        /// <summary>Undo: a function that puts the story back as it is now.</summary>
        internal Action Save()
        {
            string t = T.ToString();
            List<Fmt> f = F.Select(x => x.Clone()).ToList();
            return () =>
            {
                T.Clear().Append(t);
                F = f;
                foreach (Range r in Live())
                {
                    r.start = Math.Min(r.start, Length);
                    r.end = Math.Min(Math.Max(r.end, r.start), Length);
                }
            };
        }

        /// <summary>Formatting of [a, b) to copy elsewhere: pictures copied, no other structure.</summary>
        internal List<Fmt> CopyFmts(int a, int b)
        {
            var list = new List<Fmt>();
            for (int i = a; i < b; i++)
            {
                Fmt f = F[i].ForText(false);
                if (IsMarkChar(T[i])) f.CopyPara(F[i]);
                f.Table = null;
                if (F[i].Shape != null) f.Shape = F[i].Shape.Copy();
                list.Add(f);
            }
            return list;
        }

        internal void SetContent(string text, List<Fmt> fmts)
        {
            T.Clear().Append(text);
            F = fmts;
        }

        // ---- units ----

        private static int Cls(char c)
        {
            if (c == ' ' || c == '\t' || c == '\u00A0') return 0;
            if (c == '\r' || c == '\a' || c == '\f' || c == '\v' || c == '\x0E' || c == '\u0001' || c == '\u0002') return 3;
            if (char.IsLetterOrDigit(c) || (c >= '\u0591' && c <= '\u05C7' && c != '\u05BE') || c == '_') return 1;
            return 2;
        }

        private int WordCls(int i)
        {
            int c = Cls(T[i]);
            // A quote between two letters belongs to the word (Hebrew abbreviations).
            if (c == 2 && (T[i] == '"' || T[i] == '\'' || T[i] == '\u05F4' || T[i] == '\u05F3')
                && i > 0 && i + 1 < Length && Cls(T[i - 1]) == 1 && Cls(T[i + 1]) == 1) return 1;
            return c;
        }

        internal bool IsBoundary(WdUnits unit, int p)
        {
            if (p <= 0 || p >= Length) return true;
            switch (unit)
            {
                case WdUnits.wdCharacter: return true;
                case WdUnits.wdWord:
                    {
                        int a = WordCls(p - 1), b = WordCls(p);
                        if (a == 3) return true;
                        if (b == 0) return false;
                        return a == 0 || a != b || b >= 2;
                    }
                case WdUnits.wdSentence:
                    {
                        if (IsParaEnd(p - 1)) return true;
                        if (Cls(T[p]) == 0 || Cls(T[p - 1]) != 0) return false;
                        int j = p - 1;
                        while (j > 0 && Cls(T[j]) == 0) j--;
                        while (j > 0 && (T[j] == '"' || T[j] == '\'' || T[j] == ')')) j--;
                        return T[j] == '.' || T[j] == '!' || T[j] == '?';
                    }
                case WdUnits.wdParagraph:
                case WdUnits.wdLine:
                    return IsParaEnd(p - 1);
                case WdUnits.wdSection: return IsSectionEnd(p - 1);
                case WdUnits.wdStory: return false;
                case WdUnits.wdCell:
                    return T[p - 1] == '\a';
                default: return IsParaEnd(p - 1);
            }
        }

        internal int NextBoundary(WdUnits unit, int p)
        {
            p++;
            while (p < Length && !IsBoundary(unit, p)) p++;
            return Math.Min(p, Length);
        }

        internal int PrevBoundary(WdUnits unit, int p)
        {
            p--;
            while (p > 0 && !IsBoundary(unit, p)) p--;
            return Math.Max(p, 0);
        }

        internal static int Unit(object unit, WdUnits def)
            => unit == null || unit == System.Type.Missing ? (int)def : Convert.ToInt32(unit);

        internal static int Count(object count, int def)
            => count == null || count == System.Type.Missing ? def : Convert.ToInt32(count);

        internal static COMException Error(string message) => new COMException(message);
    }
}
