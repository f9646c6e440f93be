// Stand-in for Word's object model (Microsoft.Office.Interop.Word), written for this project: Word can't run here.
// Character and paragraph formatting, tab stops, styles, paragraphs and the character / word / sentence collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>Font of a range, of a style, or the font of a find / replacement (own values, null = not set).</summary>
    public class Font
    {
        private const int Undefined = 9999999;
        private readonly Range r;
        private readonly Style s;
        internal readonly Fmt own;
        private readonly Action changed;

        internal Font(Range r) { this.r = r; }

        internal Font(Style s) { this.s = s; }

        internal Font(Fmt own, Action changed) { this.own = own; this.changed = changed; }

        private T? Get<T>(Func<Fmt, T?> get) where T : struct
        {
            if (s != null) return Story.Chain(s, get) ?? get(Fmt.Defaults);
            if (own != null) return get(own);
            return r.Uniform(get);
        }

        private void Set(Action<Fmt> a)
        {
            if (s != null) { s.doc.Touch(); a(s.Def); }
            else if (own != null) { a(own); changed?.Invoke(); }
            else r.story.Format(r.start, r.end, a);
        }

        private int GetFlag(Func<Fmt, bool?> get)
        {
            bool? v = Get(get);
            return v == null ? Undefined : v.Value ? -1 : 0;
        }

        private static bool? Flag(int v) => v == Undefined ? (bool?)null : v != 0;

        public int Bold { get => GetFlag(f => f.Bold); set => Set(f => f.Bold = Flag(value)); }

        public int BoldBi { get => GetFlag(f => f.BoldBi); set => Set(f => f.BoldBi = Flag(value)); }

        public int Italic { get => GetFlag(f => f.Italic); set => Set(f => f.Italic = Flag(value)); }

        public int ItalicBi { get => GetFlag(f => f.ItalicBi); set => Set(f => f.ItalicBi = Flag(value)); }

        /// <summary>-1 (or 1 when set) hidden, 0 shown, 9999999 mixed or not set.</summary>
        public int Hidden { get => GetFlag(f => f.Hidden); set => Set(f => f.Hidden = Flag(value)); }

        public float Size { get => Get(f => f.Size) ?? Undefined; set => Set(f => f.Size = value); }

        public float SizeBi { get => Get(f => f.SizeBi) ?? Undefined; set => Set(f => f.SizeBi = value); }

        public float Spacing { get => Get(f => f.Spacing) ?? Undefined; set => Set(f => f.Spacing = value); }

        public int Scaling { get => Get(f => f.Scaling) ?? Undefined; set => Set(f => f.Scaling = value); }
    }

    /// <summary>Paragraph formatting of a range's paragraphs, of a style, or a copy (Duplicate).</summary>
    public class ParagraphFormat
    {
        private const int Undefined = 9999999;
        private readonly Range r;
        private readonly Style s;
        private readonly Fmt own;

        internal ParagraphFormat(Range r) { this.r = r; }

        internal ParagraphFormat(Style s) { this.s = s; }

        internal ParagraphFormat(Fmt own) { this.own = own; }

        private T? Get<T>(Func<Fmt, T?> get) where T : struct
        {
            if (s != null) return Story.Chain(s, get) ?? get(Fmt.Defaults);
            if (own != null) return get(own) ?? get(Fmt.Defaults);
            T? first = null;
            bool any = false;
            foreach (int m in r.story.MarkIndices(r.start, r.end))
            {
                T? v = r.story.ParaValue(r.story.F[m], get);
                if (!any) { first = v; any = true; }
                else if (!Equals(v, first)) return null;
            }
            return any ? first : get(Fmt.Defaults);
        }

        private void Set(Action<Fmt> a)
        {
            if (s != null) { s.doc.Touch(); a(s.Def); }
            else if (own != null) a(own);
            else r.story.FormatParas(r.start, r.end, a);
        }

        public WdParagraphAlignment Alignment
        {
            get => Get(f => f.Align) ?? (WdParagraphAlignment)Undefined;
            set => Set(f => f.Align = value);
        }

        public float LeftIndent { get => Get(f => f.LeftIndent) ?? Undefined; set => Set(f => f.LeftIndent = value); }

        public float RightIndent { get => Get(f => f.RightIndent) ?? Undefined; set => Set(f => f.RightIndent = value); }

        public float FirstLineIndent { get => Get(f => f.FirstLineIndent) ?? Undefined; set => Set(f => f.FirstLineIndent = value); }

        public float SpaceBefore { get => Get(f => f.SpaceBefore) ?? Undefined; set => Set(f => f.SpaceBefore = value); }

        public float SpaceAfter { get => Get(f => f.SpaceAfter) ?? Undefined; set => Set(f => f.SpaceAfter = value); }

        /// <summary>Points; 12 is single spacing. Setting it on single, 1.5 or double spacing makes the rule "multiple".</summary>
        public float LineSpacing
        {
            get => Get(f => f.LineSpacing) ?? Undefined;
            set
            {
                WdLineSpacing rule = LineSpacingRule;
                bool multiple = rule == WdLineSpacing.wdLineSpaceSingle || rule == WdLineSpacing.wdLineSpace1pt5
                    || rule == WdLineSpacing.wdLineSpaceDouble;
                Set(f => { f.LineSpacing = value; if (multiple) f.LineRule = WdLineSpacing.wdLineSpaceMultiple; });
            }
        }

        public WdLineSpacing LineSpacingRule
        {
            get => Get(f => f.LineRule) ?? (WdLineSpacing)Undefined;
            set => Set(f => f.LineRule = value);
        }

        public TabStops TabStops
        {
            get => r != null ? new TabStops(r) : new TabStops(s != null ? s.Def : own, s?.doc);
            set
            {
                List<TabStop> from = value.List();
                Set(f => f.Tabs = TabStop.CloneList(from, r?.story.Doc ?? s?.doc));
            }
        }

        /// <summary>A copy of the first paragraph's formatting, tied to nothing.</summary>
        public ParagraphFormat Duplicate
        {
            get
            {
                var f = new Fmt
                {
                    Align = Get(x => x.Align), LeftIndent = Get(x => x.LeftIndent), RightIndent = Get(x => x.RightIndent),
                    FirstLineIndent = Get(x => x.FirstLineIndent), SpaceBefore = Get(x => x.SpaceBefore),
                    SpaceAfter = Get(x => x.SpaceAfter), LineSpacing = Get(x => x.LineSpacing), LineRule = Get(x => x.LineRule)
                };
                f.Tabs = TabStop.CloneList(TabStops.List(), null);
                return new ParagraphFormat(f);
            }
        }
    }

    public class TabStops : IEnumerable<TabStop>
    {
        private readonly Range r;
        private readonly Fmt own;
        private readonly Document doc;

        internal TabStops(Range r) { this.r = r; doc = r.story.Doc; }

        internal TabStops(Fmt own, Document doc) { this.own = own; this.doc = doc; }

        private List<Fmt> Targets() => r != null ? r.story.MarkIndices(r.start, r.end).Select(m => r.story.F[m]).ToList()
            : new List<Fmt> { own };

        internal static List<TabStop> Inherited(Fmt mark, Story story)
        {
            if (mark.Tabs != null) return mark.Tabs;
            Style s = story != null ? story.ParaStyleOf(mark) : null;
            for (int guard = 0; s != null && guard < 20; s = s.baseStyle, guard++)
                if (s.Def.Tabs != null) return s.Def.Tabs;
            return new List<TabStop>();
        }

        /// <summary>The tab list of a paragraph, made its own (copied from its style) so it can change.</summary>
        private List<TabStop> Ensure(Fmt mark)
        {
            if (mark.Tabs == null) mark.Tabs = TabStop.CloneList(Inherited(mark, r?.story), doc);
            return mark.Tabs;
        }

        internal List<TabStop> List()
        {
            List<Fmt> t = Targets();
            return t.Count == 0 ? new List<TabStop>() : (r != null ? Ensure(t[0]) : t[0].Tabs ?? new List<TabStop>());
        }

        public int Count => List().Count;

        public TabStop this[object Index] => List()[Convert.ToInt32(Index) - 1];

        public TabStop Add(float Position, object Alignment = null, object Leader = null)
        {
            var align = (WdTabAlignment)Story.Count(Alignment, 0);
            var leader = (WdTabLeader)Story.Count(Leader, 0);
            doc?.Touch();
            TabStop first = null;
            foreach (Fmt m in Targets())
            {
                List<TabStop> list = Ensure(m);
                list.RemoveAll(t => Math.Abs(t.pos - Position) < 0.01f);
                var tab = new TabStop(list, doc, Position, align, leader);
                list.Add(tab);
                TabStop.Sort(list);
                if (first == null) first = tab;
            }
            return first;
        }

        public void ClearAll()
        {
            doc?.Touch();
            foreach (Fmt m in Targets()) m.Tabs = new List<TabStop>();
        }

        public IEnumerator<TabStop> GetEnumerator() => List().ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TabStop
    {
        internal List<TabStop> owner;
        internal Document doc;
        internal float pos;

        internal TabStop(List<TabStop> owner, Document doc, float pos, WdTabAlignment align, WdTabLeader leader)
        {
            this.owner = owner; this.doc = doc; this.pos = pos; Alignment = align; Leader = leader;
        }

        public float Position
        {
            get => pos;
            set
            {
                doc?.Touch();
                pos = value;
                if (owner != null) Sort(owner);
            }
        }

        public WdTabAlignment Alignment { get; set; }

        public WdTabLeader Leader { get; set; }

        public bool CustomTab => true;

        public void Clear()
        {
            doc?.Touch();
            owner?.Remove(this);
        }

        internal static void Sort(List<TabStop> list)
        {
            var sorted = list.OrderBy(t => t.pos).ToList();
            list.Clear();
            list.AddRange(sorted);
        }

        /// <summary>A copy of a tab list (null stays null); tabs keep their document unless one is given.</summary>
        internal static List<TabStop> CloneList(List<TabStop> list, Document doc)
        {
            if (list == null) return null;
            var copy = new List<TabStop>();
            foreach (TabStop t in list) copy.Add(new TabStop(copy, doc ?? t.doc, t.pos, t.Alignment, t.Leader));
            return copy;
        }
    }

    /// <summary>Holds Style.BaseStyle, so that Style can also have Word's set_BaseStyle / get_BaseStyle methods.</summary>
    public class StyleBase
    {
        public dynamic BaseStyle
        {
            get => ((Style)this).baseStyle;
            set => ((Style)this).set_BaseStyle((object)value);
        }
    }

    public class Style : StyleBase
    {
        internal readonly Document doc;
        internal string english;
        internal readonly int builtin;
        internal Fmt Def = new Fmt();
        internal Style baseStyle, link;

        internal Style(Document doc, string name, string english, WdStyleType type, int builtin)
        {
            this.doc = doc; NameLocal = name; this.english = english; Type = type; this.builtin = builtin;
        }

        public string NameLocal { get; set; }

        public WdStyleType Type { get; }

        public bool BuiltIn => builtin != 0;

        /// <summary>A paragraph style linked to a character style (and back).</summary>
        public bool Linked => link != null;

        public dynamic LinkStyle
        {
            get => link;
            set { link = value == null ? null : doc.Styles.Resolve((object)value); }
        }

        public Font Font => new Font(this);

        public ParagraphFormat ParagraphFormat => new ParagraphFormat(this);

        public dynamic get_BaseStyle() => baseStyle;

        public void set_BaseStyle(object BaseStyle)
        {
            doc.Touch();
            baseStyle = BaseStyle == null || (BaseStyle is string n && n == "") ? null : doc.Styles.Resolve(BaseStyle);
        }

        public void Delete() => doc.Styles.list.Remove(this);

        internal bool Named(string n)
            => string.Equals(NameLocal, n, StringComparison.OrdinalIgnoreCase) || string.Equals(english, n, StringComparison.OrdinalIgnoreCase);

        public override string ToString() => NameLocal;
    }

    /// <summary>A document's styles. Built-in styles carry Hebrew Word's local names; their English names find them too.</summary>
    public class Styles : IEnumerable<Style>
    {
        private readonly Document doc;
        internal readonly List<Style> list = new List<Style>();

        internal Styles(Document doc)
        {
            this.doc = doc;
            // Only these built-in styles exist in this stub, so looking up any other built-in
            // style, by its WdBuiltinStyle value or by its English name, throws here, unlike Word,
            // where the document's Styles collection holds many more built-in styles.
            Style normal = Builtin(WdBuiltinStyle.wdStyleNormal, "רגיל", "Normal", WdStyleType.wdStyleTypeParagraph);
            Builtin(WdBuiltinStyle.wdStyleDefaultParagraphFont, "גופן ברירת מחדל של פסקה", "Default Paragraph Font", WdStyleType.wdStyleTypeCharacter);
            float[] sizes = { 16, 13, 12, 12, 12, 12, 12, 12, 12 };
            for (int i = 1; i <= 9; i++)
            {
                Style h = Builtin((WdBuiltinStyle)(-1 - i), "כותרת " + i, "Heading " + i, WdStyleType.wdStyleTypeParagraph, normal);
                h.Def.Bold = h.Def.BoldBi = true;
                h.Def.Size = h.Def.SizeBi = sizes[i - 1];
                h.Def.SpaceBefore = 12;
            }
            for (int i = 1; i <= 9; i++)
                Builtin((WdBuiltinStyle)(-19 - i), "תוכן עניינים " + i, "TOC " + i, WdStyleType.wdStyleTypeParagraph, normal)
                    .Def.RightIndent = (i - 1) * 11;
            Builtin(WdBuiltinStyle.wdStyleFootnoteText, "טקסט הערת שוליים", "Footnote Text", WdStyleType.wdStyleTypeParagraph, normal)
                .Def.Size = 10;
            Builtin(WdBuiltinStyle.wdStyleHeader, "כותרת עליונה", "Header", WdStyleType.wdStyleTypeParagraph, normal);
            Builtin(WdBuiltinStyle.wdStyleFooter, "כותרת תחתונה", "Footer", WdStyleType.wdStyleTypeParagraph, normal);
            Builtin(WdBuiltinStyle.wdStyleFootnoteReference, "הפניה להערת שוליים", "Footnote Reference", WdStyleType.wdStyleTypeCharacter);
            Builtin(WdBuiltinStyle.wdStyleBodyText, "גוף טקסט", "Body Text", WdStyleType.wdStyleTypeParagraph, normal);
            Builtin(WdBuiltinStyle.wdStyleBodyText2, "גוף טקסט 2", "Body Text 2", WdStyleType.wdStyleTypeParagraph, normal);
            Builtin(WdBuiltinStyle.wdStyleBodyText3, "גוף טקסט 3", "Body Text 3", WdStyleType.wdStyleTypeParagraph, normal);
            Builtin(WdBuiltinStyle.wdStyleHyperlink, "היפר-קישור", "Hyperlink", WdStyleType.wdStyleTypeCharacter);
            Style quote = Builtin(WdBuiltinStyle.wdStyleQuote, "ציטוט", "Quote", WdStyleType.wdStyleTypeParagraph, normal);
            quote.Def.Italic = quote.Def.ItalicBi = true;
            LinkTo(quote);
        }

        private Style Builtin(WdBuiltinStyle id, string name, string english, WdStyleType type, Style baseStyle = null)
        {
            var s = new Style(doc, name, english, type, (int)id) { baseStyle = baseStyle };
            list.Add(s);
            return s;
        }

        /// <summary>Gives a paragraph style its linked character style "name Char".</summary>
        private void LinkTo(Style p)
        {
            var c = new Style(doc, p.NameLocal + " Char", p.english == null ? null : p.english + " Char", WdStyleType.wdStyleTypeCharacter, 0);
            c.Def = p.Def;
            c.link = p;
            p.link = c;
            list.Add(c);
        }

        internal Style Normal => Find(WdBuiltinStyle.wdStyleNormal);

        internal Style Find(WdBuiltinStyle id) => list.First(s => s.builtin == (int)id);

        internal Style Resolve(object v)
        {
            Style found;
            if (v is Style st) found = st.doc == doc ? st : Import(st);
            else if (v is string n) found = list.FirstOrDefault(s => s.Named(n));
            else if (v is WdBuiltinStyle b) found = list.FirstOrDefault(s => s.builtin == (int)b);
            else
            {
                int i = Convert.ToInt32(v);
                found = i > 0 ? (i <= list.Count ? list[i - 1] : null) : list.FirstOrDefault(s => s.builtin == i);
            }
            return found ?? throw Story.Error("The requested member of the collection does not exist.");
        }

        /// <summary>The style of that name here, copied from another document's style when missing.</summary>
        internal Style Import(Style from)
        {
            Style s = list.FirstOrDefault(x => x.Named(from.NameLocal));
            if (s != null) return s;
            s = new Style(doc, from.NameLocal, from.english, from.Type, from.builtin) { Def = from.Def.Clone() };
            if (from.baseStyle != null) s.baseStyle = Import(from.baseStyle);
            list.Add(s);
            return s;
        }

        public int Count => list.Count;

        public Style this[object Index] => Resolve(Index);

        /// <summary>A new style; a linked one is a paragraph style with its character style.</summary>
        public Style Add(string Name, object Type = null)
        {
            if (list.Any(s => s.Named(Name))) throw Story.Error("This style name already exists.");
            doc.Touch();
            var type = (WdStyleType)Story.Count(Type, (int)WdStyleType.wdStyleTypeParagraph);
            bool linked = type == WdStyleType.wdStyleTypeLinked;
            var s = new Style(doc, Name, null, linked ? WdStyleType.wdStyleTypeParagraph : type, 0);
            if (s.Type != WdStyleType.wdStyleTypeCharacter) s.baseStyle = Normal;
            list.Add(s);
            if (linked) LinkTo(s);
            return s;
        }

        public IEnumerator<Style> GetEnumerator() => list.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Paragraph
    {
        internal readonly Range r;

        internal Paragraph(Range r) { this.r = r; }

        internal static Paragraph At(Story s, int p)
        {
            int a = s.ParaStart(p);
            return new Paragraph(new Range(s, a, s.MarkIndex(a) + 1));
        }

        public Range Range => r.Duplicate;

        /// <summary>The paragraph style (getter: a Style; setter: a style, its name or a WdBuiltinStyle).</summary>
        public dynamic Style
        {
            get => r.story.ParaStyleOf(r.story.MarkOf(r.start));
            set => r.Duplicate.set_Style((object)value);
        }

        public ParagraphFormat Format => new ParagraphFormat(r);

        public WdParagraphAlignment Alignment { get => Format.Alignment; set => Format.Alignment = value; }

        public float LeftIndent { get => Format.LeftIndent; set => Format.LeftIndent = value; }

        public float RightIndent { get => Format.RightIndent; set => Format.RightIndent = value; }

        public float FirstLineIndent { get => Format.FirstLineIndent; set => Format.FirstLineIndent = value; }

        public float SpaceBefore { get => Format.SpaceBefore; set => Format.SpaceBefore = value; }

        public float SpaceAfter { get => Format.SpaceAfter; set => Format.SpaceAfter = value; }

        public float LineSpacing { get => Format.LineSpacing; set => Format.LineSpacing = value; }

        public TabStops TabStops { get => Format.TabStops; set => Format.TabStops = value; }

        public Paragraph Previous(object Count = null)
        {
            int p = r.story.ParaStart(r.start);
            for (int n = Story.Count(Count, 1); n > 0; n--)
            {
                if (p == 0) return null;
                p = r.story.ParaStart(p - 1);
            }
            return At(r.story, p);
        }

        public Paragraph Next(object Count = null)
        {
            int p = r.end;
            for (int n = Story.Count(Count, 1); n > 1; n--) p = r.story.MarkIndex(p) + 1;
            return p >= r.story.Length ? null : At(r.story, p);
        }
    }

    public class Paragraphs : IEnumerable<Paragraph>
    {
        private readonly Range scope;

        internal Paragraphs(Range scope) { this.scope = scope; }

        private List<int> Marks() => scope.story.MarkIndices(scope.start, scope.end);

        public int Count => Marks().Count;

        public Paragraph this[int Index] => Paragraph.At(scope.story, Marks()[Index - 1]);

        public Paragraph First => this[1];

        public Paragraph Last => this[Count];

        /// <summary>Walks paragraph after paragraph, so edits made on the way are followed.</summary>
        public IEnumerator<Paragraph> GetEnumerator()
        {
            Story s = scope.story;
            int last = -1, p = scope.start;
            while (s.Length > 0 && p < s.Length)
            {
                int a = s.ParaStart(p);
                if (a <= last)
                {
                    p = s.MarkIndex(p) + 1;
                    continue;
                }
                if (last >= 0 && a >= scope.end) yield break;
                Paragraph para = Paragraph.At(s, a);
                last = a;
                yield return para;
                p = para.r.end;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Characters, words or sentences of a range.</summary>
    public class RangeUnits : IEnumerable<Range>
    {
        private readonly Range scope;
        private readonly WdUnits unit;

        internal RangeUnits(Range scope, WdUnits unit) { this.scope = scope; this.unit = unit; }

        private List<Range> Items()
        {
            var list = new List<Range>();
            Story s = scope.story;
            int a = s.IsBoundary(unit, scope.start) ? scope.start : s.PrevBoundary(unit, scope.start);
            while (a < s.Length && (a < scope.end || list.Count == 0))
            {
                int b = s.NextBoundary(unit, a);
                list.Add(new Range(s, a, b));
                a = b;
            }
            return list;
        }

        public int Count => Items().Count;

        public Range this[int Index] => Items()[Index - 1];

        public Range First => this[1];

        public Range Last => Items().Last();

        public IEnumerator<Range> GetEnumerator() => Items().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Characters : RangeUnits { internal Characters(Range r) : base(r, WdUnits.wdCharacter) { } }

    public class Words : RangeUnits { internal Words(Range r) : base(r, WdUnits.wdWord) { } }

    public class Sentences : RangeUnits { internal Sentences(Range r) : base(r, WdUnits.wdSentence) { } }
}
