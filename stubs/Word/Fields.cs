// Stand-in for Word's object model (Microsoft.Office.Interop.Word), written for this project: Word can't run here.
// Fields (code kept aside, result in the text), bookmarks, hyperlinks, tables of contents and footnotes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class Field
    {
        internal readonly Document doc;
        internal readonly Range result;
        internal readonly Story code;
        internal Hyperlink link;

        internal Field(Document doc, Range result, string codeText)
        {
            this.doc = doc;
            this.result = result;
            code = new Story(doc, WdStoryType.wdMainTextStory, true);
            code.T.Append(codeText);
            code.F.AddRange(codeText.Select(_ => new Fmt()));
        }

        /// <summary>
        /// Only these nine keywords are known. Any other code, such as a DATE field, reads as
        /// wdFieldEmpty and Compute leaves its result as it is, whereas Word would recognise and
        /// update such a field.
        /// </summary>
        private static readonly Dictionary<string, WdFieldType> kinds = new Dictionary<string, WdFieldType>
        {
            { "REF", WdFieldType.wdFieldRef }, { "TC", WdFieldType.wdFieldTOCEntry }, { "STYLEREF", WdFieldType.wdFieldStyleRef },
            { "TOC", WdFieldType.wdFieldTOC }, { "NUMPAGES", WdFieldType.wdFieldNumPages }, { "PAGE", WdFieldType.wdFieldPage },
            { "PAGEREF", WdFieldType.wdFieldPageRef }, { "SECTION", WdFieldType.wdFieldSection },
            { "HYPERLINK", WdFieldType.wdFieldHyperlink }
        };

        internal static string Keyword(WdFieldType t) => kinds.FirstOrDefault(k => k.Value == t).Key ?? "";

        /// <summary>The code's words; quoted ones without their quotes (\" in them stands for a quote).</summary>
        internal List<string> Tokens()
        {
            string c = code.Text(0, code.Length);
            var list = new List<string>();
            for (int i = 0; i < c.Length;)
            {
                if (c[i] == ' ') { i++; continue; }
                int j;
                if (c[i] == '"')
                {
                    for (j = i + 1; j < c.Length && c[j] != '"'; j++) if (c[j] == '\\' && j + 1 < c.Length && c[j + 1] == '"') j++;
                    list.Add(c.Substring(i + 1, j - i - 1).Replace("\\\"", "\"")); i = j + 1;
                }
                else { j = c.IndexOf(' ', i); if (j < 0) j = c.Length; list.Add(c.Substring(i, j - i)); i = j; }
            }
            return list;
        }

        /// <summary>The word after a switch (e.g. \l, \*), or null.</summary>
        internal string Switch(string name)
        {
            List<string> t = Tokens();
            int i = t.FindIndex(x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase));
            return i >= 0 && i + 1 < t.Count ? t[i + 1] : null;
        }

        public WdFieldType Type
        {
            get
            {
                List<string> t = Tokens();
                return t.Count > 0 && kinds.TryGetValue(t[0].ToUpperInvariant(), out WdFieldType k) ? k : WdFieldType.wdFieldEmpty;
            }
        }

        public Range Code => new Range(code, 0, code.Length);

        public Range Result => result.Duplicate;

        /// <summary>
        /// Only a flag here. Toggling it does not put the code in place of the result text, as Word
        /// does on screen.
        /// </summary>
        public bool ShowCodes { get; set; }

        public int Index => doc.fields.Where(f => f.result.story == result.story).OrderBy(f => f.result.start).ToList().IndexOf(this) + 1;

        /// <summary>Turns the field into its result as plain text.</summary>
        public void Unlink()
        {
            doc.Touch();
            doc.fields.Remove(this);
        }

        public void Delete()
        {
            doc.App.Batch(() =>
            {
                doc.Touch();
                doc.fields.Remove(this);
                result.story.Replace(result.start, result.end, "");
            });
        }

        public bool Update()
        {
            doc.App.Batch(() =>
            {
                if (Type == WdFieldType.wdFieldTOC) UpdateToc();
                else
                {
                    string text = Compute();
                    if (text != null) SetResult(text);
                }
            });
            // Always true here, even when Compute gives null and the result is left unchanged,
            // while Word reports whether the update succeeded.
            return true;
        }

        internal void SetResult(string text)
        {
            int i = doc.fields.IndexOf(this);
            if (i >= 0) doc.fields.RemoveAt(i);
            int ip = result.story.Replace(result.start, result.end, text);
            if (i >= 0) doc.fields.Insert(i, this);
            result.start = ip;
            result.end = ip + text.Length;
        }

        /// <summary>The result the field shows; null keeps the present one.</summary>
        internal string Compute()
        {
            List<string> t = Tokens();
            switch (Type)
            {
                case WdFieldType.wdFieldRef:
                    {
                        Bookmark b = t.Count > 1 ? doc.bookmarks.FirstOrDefault(x => x.Named(t[1])) : null;
                        return b == null ? "שגיאה! מקור ההפניה לא נמצא." : b.r.Text;
                    }
                case WdFieldType.wdFieldPage:
                    return Number((int)Layout.Info(result, WdInformation.wdActiveEndPageNumber), Switch("\\*"));
                case WdFieldType.wdFieldNumPages:
                    return Number(new Pages(doc).Count, Switch("\\*"));
                case WdFieldType.wdFieldSection:
                    return Number((int)Layout.Info(result, WdInformation.wdActiveEndSectionNumber), Switch("\\*"));
                case WdFieldType.wdFieldStyleRef:
                    return t.Count > 1 ? StyleRef(t[1]) : null;
                case WdFieldType.wdFieldTOCEntry:
                    return "";
                default:
                    return null;
            }
        }

        internal static string Number(int n, string format)
        {
            const string heb = "אבגדהוזחטיכלמנסעפצקרשת";
            switch (format)
            {
                case null: return n.ToString();
                case "hebrew1": case "Hebrew1": return Gematria(n);
                case "hebrew2": case "Hebrew2": return new string(heb[(n - 1) % 22], (n - 1) / 22 + 1);
                case "alphabetic": return new string((char)('a' + (n - 1) % 26), (n - 1) / 26 + 1);
                case "ALPHABETIC": return new string((char)('A' + (n - 1) % 26), (n - 1) / 26 + 1);
                case "roman": return Roman(n).ToLowerInvariant();
                case "ROMAN": return Roman(n);
                // Other \* formats, such as CardText or Ordinal, fall back to plain digits here,
                // where Word would write the number out in words or as an ordinal.
                default: return n.ToString();
            }
        }

        private static string Gematria(int n)
        {
            var sb = new StringBuilder();
            for (; n >= 400; n -= 400) sb.Append('ת');
            if (n >= 100) { sb.Append("קרש"[n / 100 - 1]); n %= 100; }
            if (n == 15 || n == 16) return sb.Append(n == 15 ? "טו" : "טז").ToString();
            if (n >= 10) { sb.Append("יכלמנסעפצ"[n / 10 - 1]); n %= 10; }
            if (n > 0) sb.Append("אבגדהוזחט"[n - 1]);
            return sb.ToString();
        }

        private static string Roman(int n)
        {
            int[] v = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] s = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            var sb = new StringBuilder();
            for (int i = 0; i < v.Length; i++) for (; n >= v[i]; n -= v[i]) sb.Append(s[i]);
            return sb.ToString();
        }

        /// <summary>Text of the nearest paragraph of that style before the field, else after it. In a header: the first
        /// such paragraph of the section, else the nearest before the section, else after it.</summary>
        private string StyleRef(string name)
        {
            Style st = doc.Styles.list.FirstOrDefault(s => s.Named(name));
            Story m = doc.Main;
            var paras = new List<int>();
            for (int a = 0; a < m.Length; a = m.MarkIndex(a) + 1)
                if (st != null && m.ParaStyleOf(m.MarkOf(a)) == st) paras.Add(a);
            int found = -1;
            if (result.story == m)
            {
                int i = paras.FindLastIndex(a => a <= result.start);
                if (i < 0) i = paras.FindIndex(a => a > result.start);
                if (i >= 0) found = paras[i];
            }
            else
            {
                // Word searches the page that the header is shown on. This stub has no per-page
                // header text, so it searches the header's section, and with no owner it uses the
                // last section.
                var (sa, sb) = doc.SectionBounds(result.story.Owner?.Sec ?? doc.LastSection);
                int i = paras.FindIndex(a => a >= sa && a < sb);
                if (i < 0) i = paras.FindLastIndex(a => a < sa);
                if (i < 0) i = paras.FindIndex(a => a >= sb);
                if (i >= 0) found = paras[i];
            }
            if (found < 0) return "שגיאה! אין טקסט בסגנון שצוין במסמך.";
            return m.Text(found, m.MarkIndex(found)).TrimEnd('\a', '\f', '\v', '\x0E');
        }

        /// <summary>Entries of heading paragraphs (\o "u-l") and TC fields (\f, levels \l "u-l"), a line "text\tpage" each,
        /// in the TOC N styles.</summary>
        private void UpdateToc()
        {
            (int, int) Levels(string s, int lo, int hi)
            {
                if (s == null) return (lo, hi);
                string[] p = s.Split('-');
                return (int.Parse(p[0]), int.Parse(p[p.Length - 1]));
            }
            List<string> t = Tokens();
            bool headings = t.Any(x => x == "\\o"), tcs = t.Any(x => x == "\\f");
            var (ou, ol) = Levels(Switch("\\o"), 1, 9);
            var (lu, ll) = Levels(Switch("\\l"), 1, 9);
            Story m = doc.Main;
            var entries = new List<(int pos, string text, int level)>();
            if (headings)
                for (int a = 0; a < m.Length; a = m.MarkIndex(a) + 1)
                {
                    if (result.story == m && a >= result.start && a < result.end) continue;
                    Style st = m.ParaStyleOf(m.MarkOf(a));
                    int level = -1 - st.builtin;
                    if (st.builtin <= -2 && st.builtin >= -10 && level >= ou && level <= ol)
                        entries.Add((a, m.Text(a, m.MarkIndex(a)).TrimEnd('\a', '\f', '\v', '\x0E'), level));
                }
            if (tcs)
                foreach (Field f in doc.fields.Where(f => f.result.story == m && f.Type == WdFieldType.wdFieldTOCEntry))
                {
                    List<string> ft = f.Tokens();
                    int level = int.TryParse(f.Switch("\\l"), out int l) ? l : 1;
                    if (ft.Count > 1 && level >= lu && level <= ll) entries.Add((f.result.start, ft[1], level));
                }
            entries = entries.OrderBy(e => e.pos).ToList();
            var pages = entries.Select(e => (int)Layout.Info(new Range(m, e.pos, e.pos), WdInformation.wdActiveEndPageNumber)).ToList();
            string text = entries.Count == 0 ? "לא נמצאו ערכים של תוכן עניינים.\r"
                : string.Concat(entries.Select((e, i) => e.text + "\t" + pages[i] + "\r"));
            SetResult(text);
            Story s = result.story;
            int p = result.start;
            for (int i = 0; i < entries.Count; i++)
            {
                int e = s.MarkIndex(p) + 1;
                Style ts = doc.Styles.Find((WdBuiltinStyle)(-19 - entries[i].level));
                s.FormatParas(p, e, x => { x.ParaStyle = ts; x.ClearPara(); });
                p = e;
            }
        }
    }

    public class Fields : IEnumerable<Field>
    {
        private readonly Document doc;
        private readonly List<Field> list;

        internal Fields(Document doc, List<Field> list) { this.doc = doc; this.list = list; }

        public int Count => list.Count;

        public Field this[int Index] => list[Index - 1];

        /// <summary>A field in place of the range: code "TYPE text", its result computed.</summary>
        public Field Add(Range Range, object Type = null, object Text = null, object PreserveFormatting = null)
        {
            // PreserveFormatting is ignored. No \* MERGEFORMAT switch is added to the code, as
            // Word would add when it is true.
            var t = (WdFieldType)Story.Count(Type, (int)WdFieldType.wdFieldEmpty);
            string txt = Text?.ToString() ?? "";
            string codeText = " " + (t == WdFieldType.wdFieldEmpty ? txt : (Field.Keyword(t) + " " + txt)).Trim() + " ";
            return doc.App.Batch(() =>
            {
                doc.Touch();
                Range r = Range.Duplicate;
                if (r.end > r.start) r.SetText("");
                var f = new Field(doc, new Range(r.story, r.start, r.start), codeText);
                doc.fields.Add(f);
                f.Update();
                return f;
            });
        }

        public int Update()
        {
            foreach (Field f in list) f.Update();
            // Always 0. Word returns the index of the first field that failed to update, which a
            // caller here never sees.
            return 0;
        }

        public void Unlink()
        {
            foreach (Field f in list) f.Unlink();
        }

        public void ToggleShowCodes()
        {
            foreach (Field f in list) f.ShowCodes = !f.ShowCodes;
        }

        public IEnumerator<Field> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Bookmark
    {
        private readonly Document doc;
        internal readonly Range r;

        internal Bookmark(Document doc, string name, Range r) { this.doc = doc; Name = name; this.r = r; }

        internal bool Named(string n) => string.Equals(Name, n, StringComparison.OrdinalIgnoreCase);

        public string Name { get; }

        public Range Range => r.Duplicate;

        public int Start => r.start;

        public int End => r.end;

        public bool Empty => r.start == r.end;

        public WdStoryType StoryType => r.story.Type;

        public void Select() => r.Select();

        public void Delete()
        {
            doc.Touch();
            doc.bookmarks.Remove(this);
        }
    }

    /// <summary>Bookmarks, in name order.</summary>
    public class Bookmarks : IEnumerable<Bookmark>
    {
        private readonly Document doc;
        private readonly List<Bookmark> list;

        internal Bookmarks(Document doc, List<Bookmark> list)
        {
            this.doc = doc;
            // The snapshot keeps every name, including hidden ones that start with an underscore.
            // Word leaves those out unless ShowHidden is set.
            this.list = list.OrderBy(b => b.Name, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public int Count => list.Count;

        public bool Exists(string Name) => doc.bookmarks.Any(b => b.Named(Name));

        public Bookmark this[object Index]
            => Index is string n ? doc.bookmarks.FirstOrDefault(b => b.Named(n)) ?? throw Story.Error("The requested member of the collection does not exist.")
                : list[Convert.ToInt32(Index) - 1];

        /// <summary>Marks the range (the selection when none is given); a bookmark of that name moves there.</summary>
        public Bookmark Add(string Name, object Range = null)
        {
            Range r = Range as Range ?? doc.ActiveWindow.Selection.Range;
            doc.Touch();
            // Any name is accepted. Word refuses a name with spaces or one that starts with a
            // digit.
            doc.bookmarks.RemoveAll(b => b.Named(Name));
            var bm = new Bookmark(doc, Name, r.Duplicate);
            doc.bookmarks.Add(bm);
            return bm;
        }

        public IEnumerator<Bookmark> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A HYPERLINK field.</summary>
    public class Hyperlink
    {
        private readonly Field fld;

        internal Hyperlink(Field fld) { this.fld = fld; }

        internal static Hyperlink Of(Field f) => f.link ?? (f.link = new Hyperlink(f));

        public Range Range => fld.Result;

        public string Address
        {
            get
            {
                List<string> t = fld.Tokens();
                for (int i = 1; i < t.Count; i++)
                {
                    if (t[i].StartsWith("\\")) { i++; continue; }
                    return t[i];
                }
                return "";
            }
        }

        public string SubAddress => fld.Switch("\\l") ?? "";

        public string TextToDisplay => fld.result.Text;

        public string Name => Address + (SubAddress != "" ? "#" + SubAddress : "");

        public void Delete() => fld.Unlink();
    }

    public class Hyperlinks : IEnumerable<Hyperlink>
    {
        private readonly Document doc;
        private readonly List<Hyperlink> list;

        internal Hyperlinks(Document doc, List<Field> fields) { this.doc = doc; list = fields.Select(Hyperlink.Of).ToList(); }

        public int Count => list.Count;

        public Hyperlink this[object Index] => list[Convert.ToInt32(Index) - 1];

        /// <summary>Makes the anchor a HYPERLINK field (in the Hyperlink style) to Address and SubAddress (a bookmark).</summary>
        public Hyperlink Add(object Anchor, object Address = null, object SubAddress = null, object ScreenTip = null,
            object TextToDisplay = null, object Target = null)
        {
            string addr = Address?.ToString() ?? "", sub = SubAddress?.ToString() ?? "";
            if (Address == System.Type.Missing) addr = "";
            if (SubAddress == System.Type.Missing) sub = "";
            // ScreenTip and Target are dropped. Word would write them into the code as \o and \t
            // switches.
            string code = " HYPERLINK" + (addr != "" ? " \"" + addr + "\"" : "") + (sub != "" ? " \\l \"" + sub + "\"" : "") + " ";
            return doc.App.Batch(() =>
            {
                doc.Touch();
                Range r = ((Range)Anchor).Duplicate;
                if (TextToDisplay is string shown && shown != "") r.SetText(shown);
                else if (r.start == r.end) r.SetText(addr != "" ? addr : sub);
                var f = new Field(doc, new Range(r.story, r.start, r.end), code);
                doc.fields.Add(f);
                Style hs = doc.Styles.Find(WdBuiltinStyle.wdStyleHyperlink);
                r.story.Format(r.start, r.end, x => x.CharStyle = hs);
                return Hyperlink.Of(f);
            });
        }

        public IEnumerator<Hyperlink> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A TOC field.</summary>
    public class TableOfContents
    {
        private readonly Field fld;

        internal TableOfContents(Field fld) { this.fld = fld; }

        public Range Range => fld.Result;

        public void Update() => fld.Update();

        public void Delete() => fld.Delete();
    }

    public class TablesOfContents : IEnumerable<TableOfContents>
    {
        private readonly Document doc;

        internal TablesOfContents(Document doc) { this.doc = doc; }

        private List<TableOfContents> List() => doc.fields.Where(f => f.result.story == doc.Main && f.Type == WdFieldType.wdFieldTOC)
            .OrderBy(f => f.result.start).Select(f => new TableOfContents(f)).ToList();

        public int Count => List().Count;

        public TableOfContents this[int Index] => List()[Index - 1];

        /// <summary>A TOC field in place of the range, built from the headings (and TC fields when UseFields).</summary>
        public TableOfContents Add(Range Range, object UseHeadingStyles = null, object UpperHeadingLevel = null,
            object LowerHeadingLevel = null, object UseFields = null, object TableID = null, object RightAlignPageNumbers = null,
            object IncludePageNumbers = null, object AddedStyles = null, object UseHyperlinks = null,
            object HidePageNumbersInWeb = null, object UseOutlineLevels = null)
        {
            bool Flag(object o, bool def) => o == null || o == System.Type.Missing ? def : Convert.ToBoolean(o);
            // TableID, RightAlignPageNumbers, IncludePageNumbers, AddedStyles,
            // HidePageNumbersInWeb and UseOutlineLevels are ignored. The \h switch is written, but
            // UpdateToc builds plain text without the hyperlinks Word would make.
            int u = Story.Count(UpperHeadingLevel, 1), l = Story.Count(LowerHeadingLevel, 9);
            string text = (Flag(UseHeadingStyles, true) ? $"\\o \"{u}-{l}\" " : "") + (Flag(UseFields, false) ? $"\\f \\l \"{u}-{l}\" " : "")
                + (Flag(UseHyperlinks, false) ? "\\h " : "") + "\\z";
            return doc.App.Batch(() =>
            {
                Field f = doc.Fields.Add(Range, WdFieldType.wdFieldTOC, text);
                f.Update();
                return new TableOfContents(f);
            });
        }

        public IEnumerator<TableOfContents> GetEnumerator() => List().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A footnote: its reference mark in the text, its text in the footnotes story.</summary>
    public class Footnote
    {
        private readonly Document doc;

        internal Footnote(Document doc) { this.doc = doc; }

        private static int MarkIn(Story s, Footnote n)
        {
            if (s != null)
                for (int i = 0; i < s.Length; i++) if (s.F[i].Note == n) return i;
            return -1;
        }

        public Range Reference
        {
            get { int i = MarkIn(doc.Main, this); return new Range(doc.Main, i, i + 1); }
        }

        public Range Range
        {
            get
            {
                Story s = doc.NotesStory;
                int i = MarkIn(s, this);
                return new Range(s, i + 1, s.MarkIndex(i + 1));
            }
        }

        public int Index => doc.Footnotes.ToList().IndexOf(this) + 1;
    }

    public class Footnotes : IEnumerable<Footnote>
    {
        private readonly Document doc;
        private readonly List<Footnote> list;

        internal Footnotes(Document doc, List<Footnote> list) { this.doc = doc; this.list = list; }

        public int Count => list.Count;

        public Footnote this[int Index] => list[Index - 1];

        /// <summary>A reference mark after the range, and the note's text at the end of the footnotes story.</summary>
        public Footnote Add(Range Range, object Reference = null, object Text = null)
        {
            return doc.App.Batch(() =>
            {
                doc.Touch();
                var n = new Footnote(doc);
                Style refStyle = doc.Styles.Find(WdBuiltinStyle.wdStyleFootnoteReference);
                Story m = Range.story;
                Fmt f = m.CharTemplate(Range.end);
                f.Note = n;
                f.CharStyle = refStyle;
                // Reference is ignored, and the mark is always the automatic one. Word would put
                // the given custom mark here instead.
                m.Replace(Range.end, Range.end, "\u0002", new[] { f });
                if (doc.NotesStory == null)
                {
                    doc.NotesStory = new Story(doc, WdStoryType.wdFootnotesStory);
                    doc.NotesStory.T.Append('\r');
                    doc.NotesStory.F.Add(new Fmt { ParaStyle = doc.Styles.Find(WdBuiltinStyle.wdStyleFootnoteText) });
                }
                Story s = doc.NotesStory;
                string text = (s.Length > 1 ? "\r" : "") + "\u0002" + (Text as string ?? "");
                int p = s.Length - 1;
                s.Replace(p, p, text);
                int k = p + text.IndexOf('\u0002');
                s.Format(k, k + 1, x => { x.Note = n; x.CharStyle = refStyle; });
                return n;
            });
        }

        public IEnumerator<Footnote> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
