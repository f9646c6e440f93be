// Stand-in for Word's object model (Microsoft.Office.Interop.Word), written for this project: Word can't run here.
// Range: a stretch of a story that follows the edits made before it. Selection: the window's range.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>Holds Range.Style, so that Range can also have Word's set_Style / get_Style methods.</summary>
    public class RangeBase
    {
        internal Story story;
        internal int start, end;

        /// <summary>Getter: the character style all the text has, else the paragraph style, else null.
        /// Setter: a Style, a style name or a WdBuiltinStyle.</summary>
        public dynamic Style
        {
            get => ((Range)this).get_Style();
            set => ((Range)this).set_Style((object)value);
        }
    }

    public class Range : RangeBase
    {
        private Find find;
        private TextRetrievalMode mode;

        internal Range(Story s, int a, int b)
        {
            story = s;
            start = Math.Max(0, Math.Min(a, s.Length));
            end = Math.Max(start, Math.Min(b, s.Length));
            s.Register(this);
        }

        internal Document Doc => story.Doc;

        public Document Document => story.Doc;

        public Application Application => story.Doc.App;

        private int Clamp(int v) => Math.Max(0, Math.Min(v, story.Length));

        internal virtual void Fix() { }

        public int Start
        {
            get => start;
            set { start = Clamp(value); if (end < start) end = start; Fix(); }
        }

        /// <summary>Setting End before Start moves Start there too.</summary>
        public int End
        {
            get => end;
            set { end = Clamp(value); if (start > end) start = end; Fix(); }
        }

        public string Text
        {
            // Hidden text is always included and the TextRetrievalMode object is never read, while
            // Word's Range.Text follows that object's IncludeHiddenText and IncludeFieldCodes
            // settings.
            get => story.Text(start, end, TextRetrievalMode.IncludeHiddenText);
            set => SetText(value);
        }

        /// <summary>Replaces the text; a cell's end mark stays. The range then covers the new text.</summary>
        internal void SetText(string text, IList<Fmt> fmts = null, Fmt template = null)
        {
            text = text ?? "";
            bool keepMark = end > start && story.T[end - 1] == '\a';
            int ip = story.Replace(start, keepMark ? end - 1 : end, text, fmts, template);
            start = ip;
            end = ip + text.Length + (keepMark ? 1 : 0);
        }

        public WdStoryType StoryType => story.Type;

        public int StoryLength => story.Length;

        public Range Duplicate => new Range(story, start, end);

        public void SetRange(int Start, int End)
        {
            start = Clamp(Math.Min(Start, End));
            end = Clamp(Math.Max(Start, End));
            Fix();
        }

        public void Collapse(object Direction = null)
        {
            if (Story.Count(Direction, (int)WdCollapseDirection.wdCollapseStart) == (int)WdCollapseDirection.wdCollapseEnd)
                start = end;
            else end = start;
            Fix();
        }

        internal Table TableAt(int p) => story.Length == 0 ? null : story.MarkOf(p).Table;

        /// <summary>Grows the range to whole units; returns the characters added.</summary>
        public int Expand(object Unit = null)
        {
            var u = (WdUnits)Story.Unit(Unit, WdUnits.wdWord);
            int len = end - start;
            if (u == WdUnits.wdStory) { start = 0; end = story.Length; }
            else if (u == WdUnits.wdTable)
            {
                Table t = TableAt(start);
                if (t == null) return 0;
                (start, end) = t.Bounds();
            }
            else
            {
                int ns = story.IsBoundary(u, start) ? start : story.PrevBoundary(u, start);
                int ne = end > start && story.IsBoundary(u, end) ? end : story.NextBoundary(u, end);
                start = ns;
                end = Math.Max(ns, ne);
            }
            return end - start - len;
        }

        internal int Step(WdUnits u, ref int pos, int count)
        {
            if (u == WdUnits.wdCharacter)
            {
                int np = Clamp(pos + count), m = np - pos;
                pos = np;
                return m;
            }
            if (u == WdUnits.wdStory)
            {
                int np = count > 0 ? story.Length : 0, m = np == pos ? 0 : Math.Sign(count);
                pos = np;
                return m;
            }
            int moved = 0;
            for (; count > 0 && pos < story.Length; count--, moved++) pos = story.NextBoundary(u, pos);
            for (; count < 0 && pos > 0; count++, moved--) pos = story.PrevBoundary(u, pos);
            return moved;
        }

        public int MoveStart(object Unit = null, object Count = null)
        {
            int p = start, m = Step((WdUnits)Story.Unit(Unit, WdUnits.wdCharacter), ref p, Story.Count(Count, 1));
            Start = p;
            return m;
        }

        public int MoveEnd(object Unit = null, object Count = null)
        {
            int p = end, m = Step((WdUnits)Story.Unit(Unit, WdUnits.wdCharacter), ref p, Story.Count(Count, 1));
            End = p;
            return m;
        }

        /// <summary>Collapses the range, then moves it by Count units.</summary>
        public int Move(object Unit = null, object Count = null)
        {
            int n = Story.Count(Count, 1);
            if (n == 0) return 0;
            int p = n > 0 ? end : start;
            int m = Step((WdUnits)Story.Unit(Unit, WdUnits.wdCharacter), ref p, n);
            start = end = p;
            Fix();
            return m;
        }

        private static string Cset(object c) => c?.ToString() ?? "";

        public int MoveStartUntil(object Cset, object Count = null)
        {
            int p = Until(start, Range.Cset(Cset), Story.Count(Count, (int)WdConstants.wdForward));
            if (p < 0) return 0;
            int m = p - start;
            Start = p;
            return m;
        }

        public int MoveEndUntil(object Cset, object Count = null)
        {
            int p = Until(end, Range.Cset(Cset), Story.Count(Count, (int)WdConstants.wdForward));
            if (p < 0) return 0;
            int m = p - end;
            End = p;
            return m;
        }

        public int MoveStartWhile(object Cset, object Count = null)
        {
            int p = While(start, Range.Cset(Cset), Story.Count(Count, (int)WdConstants.wdForward)), m = p - start;
            Start = p;
            return m;
        }

        public int MoveEndWhile(object Cset, object Count = null)
        {
            int p = While(end, Range.Cset(Cset), Story.Count(Count, (int)WdConstants.wdForward)), m = p - end;
            End = p;
            return m;
        }

        /// <summary>Position before (forward) or after (backward) the first character of cset met, or -1.</summary>
        private int Until(int p, string cset, int n)
        {
            if (n > 0)
            {
                for (int i = p; i < story.Length && i - p < n; i++)
                    if (cset.IndexOf(story.T[i]) >= 0) return i;
            }
            else
            {
                for (int i = p; i > 0 && p - i < -n; i--)
                    if (cset.IndexOf(story.T[i - 1]) >= 0) return i;
            }
            return -1;
        }

        private int While(int p, string cset, int n)
        {
            int i = p;
            if (n > 0) while (i < story.Length && i - p < n && cset.IndexOf(story.T[i]) >= 0) i++;
            else while (i > 0 && p - i < -n && cset.IndexOf(story.T[i - 1]) >= 0) i--;
            return i;
        }

        /// <summary>Inserts at the end; the range grows over the new text.</summary>
        public void InsertAfter(string Text)
        {
            int s0 = start, ip = story.Replace(end, end, Text);
            start = Math.Min(s0, ip);
            end = ip + (Text ?? "").Length;
        }

        /// <summary>Inserts at the start; the range grows over the new text.</summary>
        public void InsertBefore(string Text)
        {
            int ip = story.Replace(start, start, Text);
            start = ip;
        }

        public void InsertParagraphAfter() => InsertAfter("\r");

        public void InsertParagraphBefore() => InsertBefore("\r");

        public void InsertParagraph() => Text = "\r";

        /// <summary>Replaces the range by a break and collapses after it.</summary>
        public void InsertBreak(object Type = null)
        {
            var t = (WdBreakType)Story.Count(Type, (int)WdBreakType.wdPageBreak);
            Doc.App.Batch(() =>
            {
                if (t >= WdBreakType.wdSectionBreakNextPage && t <= WdBreakType.wdSectionBreakOddPage) SectionBreak(t);
                else SetText(t == WdBreakType.wdColumnBreak ? "\x0E" : t == WdBreakType.wdLineBreak ? "\v" : "\f");
                start = end;
                Fix();
            });
        }

        /// <summary>The text before the break becomes a new section with this section's properties and headers;
        /// the section after the break starts as asked and links its headers to them.</summary>
        private void SectionBreak(WdBreakType t)
        {
            if (story != Doc.Main) throw Story.Error("This method or property is not available here.");
            Doc.Touch();
            if (end > start) story.Replace(start, end, "");
            SectionData cur = Doc.SectionAt(start);
            SectionData nd = cur.CloneValues();
            foreach (HeaderFooter h in nd.Headers) if (h != null) h.Sec = nd;
            cur.Headers = new HeaderFooter[4];
            cur.Start = t == WdBreakType.wdSectionBreakContinuous ? WdSectionStart.wdSectionContinuous
                : t == WdBreakType.wdSectionBreakEvenPage ? WdSectionStart.wdSectionEvenPage
                : t == WdBreakType.wdSectionBreakOddPage ? WdSectionStart.wdSectionOddPage : WdSectionStart.wdSectionNewPage;
            Fmt f = story.CharTemplate(start);
            f.CopyPara(story.MarkOf(start));
            f.Section = nd;
            int ip = story.Replace(start, start, "\f", new[] { f });
            start = ip;
            end = ip + 1;
        }

        /// <summary>Deletes the range, or (collapsed) the next character; the story's last mark stays.</summary>
        public int Delete(object Unit = null, object Count = null)
        {
            // The Unit argument is never read here: a collapsed range always deletes Count
            // characters (backward when Count is negative), whereas Word can also delete by words.
            // The result is 1 whenever the story got shorter, else 0.
            int a = start, b = end;
            if (a == b)
            {
                int n = Story.Count(Count, 1);
                if (n > 0) b = Math.Min(story.Length, a + n);
                else a = Math.Max(0, a + n);
            }
            if (b <= a) return 0;
            int before = story.Length;
            story.Replace(a, b, "");
            start = end = a;
            return story.Length != before ? 1 : 0;
        }

        public void Select() => Doc.ActiveWindow.Selection.Enter(story, story.Owner, start, end);

        public void WholeStory() { start = 0; end = story.Length; }

        public int StartOf(object Unit = null, object Extend = null)
        {
            var u = (WdUnits)Story.Unit(Unit, WdUnits.wdWord);
            int t = u == WdUnits.wdStory ? 0 : story.IsBoundary(u, start) ? start : story.PrevBoundary(u, start);
            int m = t - start;
            start = t;
            if (Story.Count(Extend, 0) == 0) end = t;
            Fix();
            return m;
        }

        public int EndOf(object Unit = null, object Extend = null)
        {
            var u = (WdUnits)Story.Unit(Unit, WdUnits.wdWord);
            int t = u == WdUnits.wdStory ? story.Length : end > start && story.IsBoundary(u, end) ? end : story.NextBoundary(u, end);
            int m = t - end;
            end = t;
            if (Story.Count(Extend, 0) == 0) start = t;
            Fix();
            return m;
        }

        public Font Font => new Font(this);

        public ParagraphFormat ParagraphFormat => new ParagraphFormat(this);

        /// <summary>The value all characters share; null when mixed.</summary>
        internal T? Uniform<T>(Func<Fmt, T?> get) where T : struct
        {
            Story st = story;
            if (st.Length == 0) return get(Fmt.Defaults);
            if (start == end)
            {
                int p = start > 0 && !st.IsParaEnd(start - 1) ? start - 1 : Math.Min(start, st.Length - 1);
                return st.CharValue(p, get);
            }
            T? first = null;
            int m = -1;
            for (int i = start; i < end; i++)
            {
                if (i > m) m = st.MarkIndex(i);
                T? v = st.CharValue(i, get, st.F[m]);
                if (i == start) first = v;
                else if (!Equals(v, first)) return null;
            }
            return first;
        }

        public dynamic get_Style()
        {
            if (story.Length == 0) return null;
            if (end > start)
            {
                Style cs = story.F[start].CharStyle;
                bool same = true;
                for (int i = start; i < end && same; i++) same = story.F[i].CharStyle == cs;
                if (same && cs != null) return cs;
            }
            Style ps = null;
            foreach (int m in story.MarkIndices(start, end))
            {
                Style s = story.ParaStyleOf(story.F[m]);
                if (ps == null) ps = s;
                else if (ps != s) return null;
            }
            return ps;
        }

        /// <summary>A character style goes on the characters; a paragraph style on the paragraphs (clearing their own
        /// paragraph formatting); a linked style on the characters when the range lies inside one paragraph's text.</summary>
        public void set_Style(object Style)
        {
            Style st = Doc.Styles.Resolve(Style);
            if (st.Type == WdStyleType.wdStyleTypeCharacter)
            {
                Style cs = st.builtin == (int)WdBuiltinStyle.wdStyleDefaultParagraphFont ? null : st;
                story.Format(start, end, f => f.CharStyle = cs);
                return;
            }
            if (st.Linked && end > start)
            {
                bool inside = true;
                for (int i = start; i < end && inside; i++) inside = !story.IsParaEnd(i);
                if (inside && !(start == story.ParaStart(start) && end >= story.MarkIndex(start)))
                {
                    story.Format(start, end, f => f.CharStyle = st.link);
                    return;
                }
            }
            story.FormatParas(start, end, m => { m.ParaStyle = st; m.ClearPara(); });
        }

        public Paragraphs Paragraphs => new Paragraphs(Duplicate);

        public Characters Characters => new Characters(Duplicate);

        public Words Words => new Words(Duplicate);

        public Sentences Sentences => new Sentences(Duplicate);

        public WdColorIndex HighlightColorIndex
        {
            get
            {
                if (story.Length == 0) return WdColorIndex.wdAuto;
                if (start == end) return story.CharTemplate(start).Highlight;
                WdColorIndex h = story.F[start].Highlight;
                for (int i = start; i < end; i++)
                    if (story.F[i].Highlight != h) return WdColorIndex.wdUndefined;
                return h;
            }
            set => story.Format(start, end, f => f.Highlight = value);
        }

        public WdLanguageID LanguageID
        {
            get => Uniform(f => f.Lang) ?? (WdLanguageID)9999999;
            set => story.Format(start, end, f => f.Lang = value);
        }

        public bool InStory(Range Range) => Range.story == story;

        public bool InRange(Range Range) => Range.story == story && start >= Range.start && end <= Range.end;

        /// <summary>The unit after the range (Count units on), or null at the story's end.</summary>
        public Range Next(object Unit = null, object Count = null)
        {
            var u = (WdUnits)Story.Unit(Unit, WdUnits.wdCharacter);
            int s = end;
            if (!story.IsBoundary(u, s)) s = story.NextBoundary(u, s);
            for (int i = Story.Count(Count, 1); i > 1; i--) s = story.NextBoundary(u, s);
            if (s >= story.Length) return null;
            return new Range(story, s, story.NextBoundary(u, s));
        }

        public Range Previous(object Unit = null, object Count = null)
        {
            var u = (WdUnits)Story.Unit(Unit, WdUnits.wdCharacter);
            int e = start;
            if (!story.IsBoundary(u, e)) e = story.PrevBoundary(u, e);
            for (int i = Story.Count(Count, 1); i > 1; i--) e = story.PrevBoundary(u, e);
            if (e <= 0) return null;
            return new Range(story, story.PrevBoundary(u, e), e);
        }

        /// <summary>The section the range (its start) is in; for a header, the section that owns it.</summary>
        internal virtual SectionData Sec => story.Owner != null ? story.Owner.Sec
            : story == Doc.Main ? Doc.SectionAt(start) : Doc.SectionList()[0];

        public Sections Sections
        {
            get
            {
                if (story != Doc.Main) return new Sections(Doc, new[] { Sec });
                var list = Doc.SectionList().Where(d =>
                {
                    var (a, b) = Doc.SectionBounds(d);
                    return a < Math.Max(end, start + 1) && b > start;
                });
                return new Sections(Doc, list);
            }
        }

        public PageSetup PageSetup => new PageSetup(Doc, Sec);

        internal bool Overlaps(int a, int b)
        {
            if (a < b && start < end) return a < end && b > start;
            if (a < b) return a <= start && start < b;
            return start <= a && a <= end;
        }

        /// <summary>Fields inside the range (outer ones first), then fields the range lies in (inner ones first).</summary>
        public Fields Fields => new Fields(Doc, Doc.fields.Where(f => f.result.story == story && Overlaps(f.result.start, f.result.end))
            .OrderBy(f => f.result.start >= start && f.result.end <= end ? 0 : 1)
            .ThenBy(f => f.result.start >= start && f.result.end <= end ? f.result.start : f.result.end - f.result.start)
            .ThenBy(f => f.result.start - f.result.end).ToList());

        public Hyperlinks Hyperlinks => new Hyperlinks(Doc, Fields.Where(f => f.Type == WdFieldType.wdFieldHyperlink).ToList());

        public Bookmarks Bookmarks => new Bookmarks(Doc, Doc.bookmarks.Where(b => b.r.story == story && Overlaps(b.r.start, b.r.end)).ToList());

        public Footnotes Footnotes
        {
            get
            {
                var list = new List<Footnote>();
                for (int i = start; i < end; i++)
                    if (story.F[i].Note != null && !list.Contains(story.F[i].Note)) list.Add(story.F[i].Note);
                return new Footnotes(Doc, list);
            }
        }

        /// <summary>
        /// Always an empty collection in this stub, whatever the range holds; Word's Range.Frames
        /// lists the frames in the range.
        /// </summary>
        public Frames Frames => new Frames();

        public Tables Tables
        {
            get
            {
                var list = new List<Table>();
                Table first = TableAt(start);
                if (first != null) list.Add(first);
                for (int i = start; i < end; i++)
                    if (story.F[i].Table != null && !list.Contains(story.F[i].Table)) list.Add(story.F[i].Table);
                return new Tables(Doc, list);
            }
        }

        public InlineShapes InlineShapes
        {
            get
            {
                var list = new List<InlineShape>();
                for (int i = start; i < end; i++)
                    if (story.F[i].Shape != null) list.Add(story.F[i].Shape);
                return new InlineShapes(Doc, this, list);
            }
        }

        /// <summary>
        /// A fixed value in this stub, whatever the characters are; Word reports the range's actual
        /// character width.
        /// </summary>
        public WdCharacterWidth CharacterWidth => WdCharacterWidth.wdWidthHalfWidth;

        public Information Information => new Information(this);

        public dynamic get_Information(WdInformation Type) => Layout.Info(this, Type);

        /// <summary>
        /// The text and formatting go into StandInClipboard, not the system clipboard Word uses, so
        /// Cut and Paste here only exchange data with that holder.
        /// </summary>
        public void Copy() => StandInClipboard.Put(story, start, end);

        public void Cut()
        {
            Copy();
            Delete();
        }

        /// <summary>Pastes the stand-in clipboard over the range; a Range then covers the pasted text, the selection
        /// collapses after it.</summary>
        public void Paste()
        {
            string text = StandInClipboard.Text;
            List<Fmt> fmts = StandInClipboard.fmts == null ? null : Doc.Import(StandInClipboard.fmts);
            Doc.App.Batch(() => SetText(text, fmts));
            if (this is Selection) { start = end; Fix(); }
        }

        /// <summary>The range with its formatting; setting it copies that text and formatting over this range.</summary>
        public Range FormattedText
        {
            get => Duplicate;
            set
            {
                List<Fmt> fmts = Doc.Import(value.story.CopyFmts(value.start, value.end));
                string text = value.story.Text(value.start, value.end);
                Doc.App.Batch(() => SetText(text, fmts));
            }
        }

        public Find Find => find ?? (find = new Find(this));

        public TextRetrievalMode TextRetrievalMode => mode ?? (mode = new TextRetrievalMode());

        /// <summary>For a header: the next section's own header story of that kind that holds text.</summary>
        public Range NextStoryRange
        {
            get
            {
                int h = story.Type == WdStoryType.wdPrimaryHeaderStory ? 1 : story.Type == WdStoryType.wdFirstPageHeaderStory ? 2
                    : story.Type == WdStoryType.wdEvenPagesHeaderStory ? 3 : 0;
                if (h == 0) return null;
                List<Story> chain = Doc.HeaderChain(h);
                int i = chain.IndexOf(story);
                return i >= 0 && i + 1 < chain.Count ? new Range(chain[i + 1], 0, chain[i + 1].Length) : null;
            }
        }
    }

    public class Selection : Range
    {
        internal HeaderFooter hf;
        internal int mainPosition;
        private bool startActive;

        internal Selection(Story main) : base(main, 0, 0) { }

        /// <summary>Moves the selection into a story (a header's, with the header it was reached from).</summary>
        internal void Enter(Story s, HeaderFooter h, int a, int b)
        {
            if (s != story)
            {
                if (story == Doc.Main) mainPosition = start;
                story.Unregister(this);
                story = s;
                s.Register(this);
            }
            hf = s == Doc.Main ? null : h ?? s.Owner;
            start = Math.Max(0, Math.Min(a, s.Length));
            end = Math.Max(start, Math.Min(b, s.Length));
            Fix();
        }

        /// <summary>The insertion point can't stand after a story's last paragraph mark.</summary>
        internal override void Fix()
        {
            if (start == end && story.Length > 0 && start >= story.Length) start = end = story.Length - 1;
        }

        internal override SectionData Sec => hf?.Sec ?? base.Sec;

        public Range Range => new Range(story, start, end);

        /// <summary>
        /// Only three kinds are told apart here: collapsed, a single inline picture, or normal
        /// text. Word can also report kinds such as table rows, columns, shapes or no selection.
        /// </summary>
        public WdSelectionType Type => start == end ? WdSelectionType.wdSelectionIP
            : end - start == 1 && story.F[start].Shape != null ? WdSelectionType.wdSelectionInlineShape
            : WdSelectionType.wdSelectionNormal;

        public new void Select() { }

        public HeaderFooter HeaderFooter => hf ?? throw Story.Error("This is not a valid action outside a header or footer.");

        public void TypeText(string Text)
        {
            int ip = story.Replace(start, end, Text);
            start = end = ip + (Text ?? "").Length;
            Fix();
        }

        public void TypeParagraph() => TypeText("\r");

        public int HomeKey(object Unit = null, object Extend = null)
        {
            var u = (WdUnits)Story.Unit(Unit, WdUnits.wdLine);
            // Any unit but wdStory goes to the paragraph's start, so the default wdLine acts as a
            // paragraph here; Word goes to the start of the displayed line.
            int t = u == WdUnits.wdStory ? 0 : story.ParaStart(start), m = start - t;
            start = t;
            if (Story.Count(Extend, 0) == 0) end = t;
            return m;
        }

        public int EndKey(object Unit = null, object Extend = null)
        {
            var u = (WdUnits)Story.Unit(Unit, WdUnits.wdLine);
            // As in HomeKey, a line is the whole paragraph: the end goes to the paragraph's mark,
            // where Word stops at the end of the displayed line.
            int t = u == WdUnits.wdStory ? story.Length - 1 : story.MarkIndex(end), m = t - end;
            end = Math.Max(t, start);
            if (Story.Count(Extend, 0) == 0) start = end;
            return m;
        }

        public int MoveLeft(object Unit = null, object Count = null, object Extend = null)
            => MoveAcross(Unit, -Story.Count(Count, 1), Extend);

        public int MoveRight(object Unit = null, object Count = null, object Extend = null)
            => MoveAcross(Unit, Story.Count(Count, 1), Extend);

        /// <summary>Moves the insertion point (collapsing a selection counts as one move), or the active end when extending.</summary>
        private int MoveAcross(object Unit, int n, object Extend)
        {
            var u = (WdUnits)Story.Unit(Unit, WdUnits.wdCharacter);
            int p;
            if (Story.Count(Extend, 0) == 0)
            {
                int moved = 0;
                if (start != end && n != 0)
                {
                    p = n > 0 ? end : start;
                    n -= Math.Sign(n);
                    moved = 1;
                }
                else p = start;
                moved += Math.Abs(Step(u, ref p, n));
                start = end = p;
                Fix();
                return moved;
            }
            if (start == end) startActive = n < 0;
            p = startActive ? start : end;
            int m = Math.Abs(Step(u, ref p, n));
            if (startActive)
            {
                if (p > end) { start = end; end = p; startActive = false; }
                else start = p;
            }
            else
            {
                if (p < start) { end = start; start = p; startActive = true; }
                else end = p;
            }
            return m;
        }

        /// <summary>Pastes the stand-in clipboard; with surrounding formatting the text takes the formatting around it
        /// (keeping bold and italic with emphasis), its paragraph marks that of the paragraph pasted into.</summary>
        public void PasteAndFormat(WdRecoveryType Type)
        {
            string text = StandInClipboard.Text;
            List<Fmt> src = StandInClipboard.fmts;
            List<Fmt> fmts;
            if (src != null && (Type == WdRecoveryType.wdFormatOriginalFormatting || Type == WdRecoveryType.wdPasteDefault))
                fmts = Doc.Import(src);
            else
            {
                Fmt ct = story.CharTemplate(start), pm = story.MarkOf(end);
                fmts = new List<Fmt>();
                for (int i = 0; i < text.Length; i++)
                {
                    Fmt f = ct.Clone();
                    if (src != null && Type == WdRecoveryType.wdFormatSurroundingFormattingWithEmphasis)
                    {
                        f.Bold = src[i].Bold ?? f.Bold; f.BoldBi = src[i].BoldBi ?? f.BoldBi;
                        f.Italic = src[i].Italic ?? f.Italic; f.ItalicBi = src[i].ItalicBi ?? f.ItalicBi;
                    }
                    if (src != null && src[i].Shape != null) f.Shape = src[i].Shape.Copy(Doc);
                    if (Story.IsMarkChar(text[i])) f.CopyPara(pm);
                    fmts.Add(f);
                }
            }
            Doc.App.Batch(() => SetText(text, fmts));
            start = end;
            Fix();
        }
    }

    /// <summary>Range.Information[...] / Selection.Information[...].</summary>
    public class Information
    {
        private readonly Range r;

        internal Information(Range r) { this.r = r; }

        public dynamic this[WdInformation Type] => Layout.Info(r, Type);
    }

    public class TextRetrievalMode
    {
        public bool IncludeHiddenText { get; set; } = true;

        public bool IncludeFieldCodes { get; set; }
    }

    /// <summary>Frames: this stand-in has none.</summary>
    public class Frames : IEnumerable
    {
        public int Count => 0;

        public IEnumerator GetEnumerator() { yield break; }
    }
}
