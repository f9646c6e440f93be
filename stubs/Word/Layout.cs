// Stand-in for Word's object model (Microsoft.Office.Interop.Word), written for this project: Word can't run here.
// Pages without a layout engine: every paragraph is one line, one text rectangle, placed down the columns of
// fixed-size pages; a section (but a continuous one), a page break or a full last column starts a new page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    internal class LRect
    {
        public int Start, End, Col;
        public float Left, Top, Width, Height, LineHeight;
        public SectionData Sec;
    }

    internal static class Layout
    {
        internal static List<List<LRect>> Compute(Document d)
        {
            Story s = d.Main;
            var pages = new List<List<LRect>>();
            List<LRect> page = null;
            float y = 0, blockTop = 0, used = 0;
            int col = 0;
            char pending = '\0';
            foreach (SectionData sd in d.SectionList())
            {
                void NewPage()
                {
                    page = new List<LRect>();
                    pages.Add(page);
                    y = blockTop = used = sd.Top;
                    col = 0;
                }
                void Advance(char kind)
                {
                    if (kind == '\x0E' && col + 1 < sd.Cols) { col++; y = blockTop; }
                    else NewPage();
                }

                var (sa, sb) = d.SectionBounds(sd);
                if (page == null || sd.Start != WdSectionStart.wdSectionContinuous) NewPage();
                else { y = blockTop = used; col = 0; }
                float bottom = sd.PageHeight - sd.Bottom;
                for (int p = sa; p < sb;)
                {
                    int m = s.MarkIndex(p);
                    string text = s.Text(p, m + 1);
                    float h = ParaHeight(s, p, m, out float lineH);
                    if (pending != '\0') { Advance(pending); pending = '\0'; }
                    if (text[0] == '\x0E' || (text[0] == '\f' && !s.IsSectionEnd(p))) Advance(text[0]);
                    else if (y + h > bottom && y > blockTop) Advance('\x0E');
                    page.Add(new LRect
                    {
                        Start = p, End = m + 1, Col = col, Left = sd.ColLeft(col), Width = sd.ColWidth(col), Top = y,
                        Height = h, LineHeight = lineH, Sec = sd
                    });
                    y += h;
                    used = Math.Max(used, y);
                    for (int i = p + 1; i <= m; i++)
                        if (s.T[i] == '\x0E' || (s.T[i] == '\f' && !s.IsSectionEnd(i))) pending = s.T[i];
                    p = m + 1;
                }
            }
            return pages;
        }

        private static float ParaHeight(Story s, int p, int m, out float lineH)
        {
            Fmt mark = s.F[m];
            float size = Math.Max(s.CharValue(m, f => f.Size, mark).Value, s.CharValue(m, f => f.SizeBi, mark).Value);
            float ls = s.ParaValue(mark, f => f.LineSpacing).Value;
            WdLineSpacing rule = s.ParaValue(mark, f => f.LineRule).Value;
            lineH = rule == WdLineSpacing.wdLineSpaceExactly ? ls
                : rule == WdLineSpacing.wdLineSpaceAtLeast ? Math.Max(ls, size * 1.2f) : size * 1.2f * ls / 12f;
            for (int i = p; i <= m; i++)
                if (s.F[i].Shape != null) lineH = Math.Max(lineH, s.F[i].Shape.Height);
            return s.ParaValue(mark, f => f.SpaceBefore).Value + lineH + s.ParaValue(mark, f => f.SpaceAfter).Value;
        }

        /// <summary>The page (0-based) and rectangle of a main-story position.</summary>
        private static (int, LRect) Find(List<List<LRect>> pages, int pos)
        {
            for (int i = 0; i < pages.Count; i++)
                foreach (LRect r in pages[i])
                    if (pos >= r.Start && pos < r.End) return (i, r);
            return (pages.Count - 1, pages.Last().Last());
        }

        private static bool RightToLeft(string text)
        {
            foreach (char c in text)
            {
                if (c >= '\u0590' && c <= '\u08FF') return true;
                if (char.IsLetter(c)) return false;
            }
            return false;
        }

        internal static object Info(Range r, WdInformation t)
        {
            Document d = r.Doc;
            Story s = r.story;
            int pos = r.end > r.start ? r.end - 1 : r.end;
            switch (t)
            {
                case WdInformation.wdWithInTable:
                    return r.TableAt(r.start) != null;
                case WdInformation.wdInHeaderFooter:
                    return s.Owner != null;
                case WdInformation.wdHeaderFooterType:
                    return s.Owner == null ? -1 : s.Owner.idx == 1 ? 1 : s.Owner.idx == 2 ? 4 : 0;
                case WdInformation.wdActiveEndSectionNumber:
                    return d.SectionIndex(s == d.Main ? d.SectionAt(pos) : r.Sec);
                case WdInformation.wdStartOfRangeRowNumber:
                case WdInformation.wdEndOfRangeRowNumber:
                case WdInformation.wdStartOfRangeColumnNumber:
                case WdInformation.wdEndOfRangeColumnNumber:
                    {
                        Table tb = r.TableAt(t == WdInformation.wdStartOfRangeRowNumber || t == WdInformation.wdStartOfRangeColumnNumber ? r.start : pos);
                        if (tb == null) return -1;
                        var (row, c) = tb.CellAt(t == WdInformation.wdStartOfRangeRowNumber || t == WdInformation.wdStartOfRangeColumnNumber ? r.start : pos);
                        return t == WdInformation.wdStartOfRangeRowNumber || t == WdInformation.wdEndOfRangeRowNumber ? row : c;
                    }
                case WdInformation.wdMaximumNumberOfRows:
                    return r.TableAt(r.start)?.Rows.Count ?? -1;
                case WdInformation.wdMaximumNumberOfColumns:
                    return r.TableAt(r.start)?.Columns.Count ?? -1;
            }

            List<List<LRect>> pages = Compute(d);
            if (t == WdInformation.wdNumberOfPagesInDocument) return pages.Count;
            int pageIndex;
            LRect rect;
            if (s == d.Main) (pageIndex, rect) = Find(pages, pos);
            else
            {
                SectionData sec = r.Sec;
                pageIndex = Math.Max(0, pages.FindIndex(pg => pg.Any(x => x.Sec == sec)));
                int a = s.ParaStart(pos);
                rect = new LRect { Start = a, End = s.MarkIndex(a) + 1, Left = sec.Left, Width = sec.TextWidth, Top = sec.Top / 2, Sec = sec };
            }
            switch (t)
            {
                case WdInformation.wdActiveEndPageNumber:
                case WdInformation.wdActiveEndAdjustedPageNumber:
                    return pageIndex + 1;
                case WdInformation.wdVerticalPositionRelativeToPage:
                    return rect.Top;
                case WdInformation.wdVerticalPositionRelativeToTextBoundary:
                    return rect.Top - rect.Sec.Top;
                case WdInformation.wdFirstCharacterLineNumber:
                    return s == d.Main ? pages[pageIndex].Count(x => x.Col == rect.Col && x.Start <= rect.Start) : 1;
                case WdInformation.wdFirstCharacterColumnNumber:
                    return r.start - s.ParaStart(r.start) + 1;
                case WdInformation.wdHorizontalPositionRelativeToPage:
                case WdInformation.wdHorizontalPositionRelativeToTextBoundary:
                    {
                        Fmt mark = s.F[rect.End - 1];
                        // Every character counts as half the larger of the Latin and
                        // complex-script font sizes. A tab moves on to the next custom tab stop
                        // beyond the current width, and with none left it advances only one
                        // character width. Word measures the real glyphs, and past the last custom
                        // stop it uses the document's default tab stops.
                        float cw = Math.Max(s.CharValue(rect.End - 1, f => f.Size, mark).Value,
                            s.CharValue(rect.End - 1, f => f.SizeBi, mark).Value) * 0.5f;
                        float w = 0; // a tab goes on to the next tab stop beyond it
                        List<TabStop> stops = TabStops.Inherited(mark, s);
                        foreach (char c in s.Text(rect.Start, r.end))
                            w = c == '\t' ? stops.Select(ts => ts.pos).Where(p => p > w).DefaultIfEmpty(w + cw).First() : w + cw;
                        float first = s.ParaValue(mark, f => f.FirstLineIndent).Value;
                        float x = RightToLeft(s.Text(rect.Start, rect.End))
                            ? rect.Left + rect.Width - s.ParaValue(mark, f => f.RightIndent).Value - first - w
                            : rect.Left + s.ParaValue(mark, f => f.LeftIndent).Value + first + w;
                        x = Math.Max(rect.Left, Math.Min(x, rect.Left + rect.Width));
                        return t == WdInformation.wdHorizontalPositionRelativeToPage ? x : x - rect.Left;
                    }
            }
            // Every other WdInformation kind gives -1 in this stub. Word answers those as well,
            // for example wdZoomPercentage or wdNumLock.
            return -1;
        }
    }

    public class Pages : IEnumerable<Page>
    {
        private readonly Document doc;

        internal Pages(Document doc) { this.doc = doc; }

        public int Count => Layout.Compute(doc).Count;

        public Page this[int Index] => Index >= 1 && Index <= Count ? new Page(doc, Index)
            : throw Story.Error("The requested member of the collection does not exist.");

        public IEnumerator<Page> GetEnumerator()
        {
            int n = Count;
            for (int i = 1; i <= n; i++) yield return new Page(doc, i);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A page; its rectangles are laid out anew on each look, so they follow edits.</summary>
    public class Page
    {
        private readonly Document doc;

        internal Page(Document doc, int index) { this.doc = doc; PageIndex = index; }

        public int PageIndex { get; }

        public Rectangles Rectangles
        {
            get
            {
                List<List<LRect>> pages = Layout.Compute(doc);
                return new Rectangles(PageIndex <= pages.Count
                    ? pages[PageIndex - 1].Select(r => new Rectangle(doc, r)).ToList() : new List<Rectangle>());
            }
        }
    }

    public class Rectangles : IEnumerable<Rectangle>
    {
        private readonly List<Rectangle> list;

        internal Rectangles(List<Rectangle> list) { this.list = list; }

        public int Count => list.Count;

        public Rectangle this[int Index] => list[Index - 1];

        public IEnumerator<Rectangle> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The text rectangle of one paragraph.</summary>
    public class Rectangle
    {
        private readonly LRect r;

        internal Rectangle(Document doc, LRect r)
        {
            this.r = r;
            Range = new Range(doc.Main, r.Start, r.End);
        }

        /// <summary>
        /// The type is always a text rectangle in this stub. Word also reports other rectangle
        /// types on a page, such as shapes and markup areas.
        /// </summary>
        public WdRectangleType RectangleType => WdRectangleType.wdTextRectangle;

        public int Left => (int)Math.Round(r.Left);

        public int Top => (int)Math.Round(r.Top);

        public int Width => (int)Math.Round(r.Width);

        public int Height => (int)Math.Round(r.Height);

        public Range Range { get; }

        public Lines Lines => new Lines(new Line(Range.Duplicate, r));
    }

    public class Lines : IEnumerable<Line>
    {
        private readonly Line line;

        internal Lines(Line line) { this.line = line; }

        /// <summary>
        /// A rectangle always has exactly one line here, since no text is wrapped. In Word, a
        /// rectangle's Lines holds every line that the laid-out text actually fills.
        /// </summary>
        public int Count => 1;

        public Line this[int Index] => Index == 1 ? line : throw Story.Error("The requested member of the collection does not exist.");

        public IEnumerator<Line> GetEnumerator() { yield return line; }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A paragraph's one line.</summary>
    public class Line
    {
        private readonly LRect r;

        internal Line(Range range, LRect r) { Range = range; this.r = r; }

        public Range Range { get; }

        public int Height => (int)Math.Round(r.LineHeight);

        public int Top => (int)Math.Round(r.Top);

        public int Left => (int)Math.Round(r.Left);

        public int Width => (int)Math.Round(r.Width);
    }
}
