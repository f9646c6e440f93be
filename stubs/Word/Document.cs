// Stand-in for Word's object model (Microsoft.Office.Interop.Word), written for this project: Word can't run here.
// A document: its main story, sections with page setup and headers, story ranges, saving and undo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        internal readonly Application App;
        internal readonly Story Main;
        internal SectionData LastSection = new SectionData();
        internal Story NotesStory;
        internal readonly List<Bookmark> bookmarks = new List<Bookmark>();
        internal readonly List<Field> fields = new List<Field>();
        private readonly List<Action> undo = new List<Action>();
        private long lastGroup = -1;
        private bool restoring;
        private readonly Window window;
        private string path = "", name;

        internal Document(Application app, string name)
        {
            App = app;
            this.name = name;
            Styles = new Styles(this);
            Main = new Story(this, WdStoryType.wdMainTextStory);
            Main.T.Append('\r');
            Main.F.Add(new Fmt());
            window = new Window(this);
        }

        public Application Application => App;

        public Range Content => new Range(Main, 0, Main.Length);

        public Range Range(object Start = null, object End = null)
            => new Range(Main, Story.Count(Start, 0), Story.Count(End, Main.Length));

        public Paragraphs Paragraphs => Content.Paragraphs;

        public Characters Characters => Content.Characters;

        public StoryRanges StoryRanges => new StoryRanges(this);

        public Sections Sections => new Sections(this, SectionList());

        public Styles Styles { get; }

        public Bookmarks Bookmarks => Content.Bookmarks;

        public Hyperlinks Hyperlinks => Content.Hyperlinks;

        public Fields Fields => new Fields(this, fields.Where(f => f.result.story == Main).OrderBy(f => f.result.start).ToList());

        public TablesOfContents TablesOfContents => new TablesOfContents(this);

        public Tables Tables => Content.Tables;

        public Footnotes Footnotes => Content.Footnotes;

        public InlineShapes InlineShapes => Content.InlineShapes;

        public bool Saved { get; set; } = true;

        public string Path => path;

        public string Name => name;

        public string FullName => path == "" ? name : System.IO.Path.Combine(path, name);

        /// <summary>Writes the main text, a paragraph a line. A document never saved goes to the user's documents folder.</summary>
        public void Save()
        {
            if (path == "")
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                // Word would show the Save As dialog for a document never saved, rather than
                // choosing a folder and name itself.
                SaveAs2(System.IO.Path.Combine(folder == "" ? Environment.CurrentDirectory : folder, name + ".docx"));
                return;
            }
            // Only plain text reaches the file, even under a .docx name, whereas Word writes the
            // whole document with its formatting.
            string text = Main.Text(0, Main.Length - 1).Replace("\r", Environment.NewLine);
            File.WriteAllText(FullName, text);
            Saved = true;
        }

        public void SaveAs2(object FileName = null, object FileFormat = null, object LockComments = null, object Password = null,
            object AddToRecentFiles = null, object WritePassword = null, object ReadOnlyRecommended = null,
            object EmbedTrueTypeFonts = null, object SaveNativePictureFormat = null, object SaveFormsData = null,
            object SaveAsAOCELetter = null, object Encoding = null, object InsertLineBreaks = null,
            object AllowSubstitutions = null, object LineEnding = null, object AddBiDiMarks = null, object CompatibilityMode = null)
        {
            // Every argument but FileName is ignored, FileFormat included, so the file is always
            // written as plain text; Word saves in the format asked for.
            if (FileName is string f && f != "")
            {
                string full = System.IO.Path.GetFullPath(f);
                path = System.IO.Path.GetDirectoryName(full);
                name = System.IO.Path.GetFileName(full);
            }
            Save();
        }

        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            // SaveChanges is ignored, and unsaved changes are dropped without a prompt; Word
            // prompts to save changed documents when SaveChanges is omitted.
            App.docs.Remove(this);
            if (App.active == this) App.active = App.docs.LastOrDefault();
        }

        public DocumentProperties BuiltInDocumentProperties { get; } = new DocumentProperties();

        public int CompatibilityMode { get; private set; } = (int)WdCompatibilityMode.wdWord2013;

        public void SetCompatibilityMode(int Mode) => CompatibilityMode = Mode;

        /// <summary>
        /// Always gives Normal.dotm with no folder in its FullName, whichever template the document
        /// has; Word reports the actual attached template and its full path.
        /// </summary>
        public dynamic get_AttachedTemplate() => new Template("Normal.dotm");

        public Window ActiveWindow => window;

        public Windows Windows => new Windows(new List<Window> { window });

        public void Activate() => App.active = this;

        // ---- undo ----

        /// <summary>Takes the document back to before the last undo record, or the last edit made outside a record.</summary>
        public bool Undo(object Times = null)
        {
            int n = Story.Count(Times, 1);
            bool done = false;
            for (int i = 0; i < n && undo.Count > 0; i++)
            {
                Action restore = undo[undo.Count - 1];
                undo.RemoveAt(undo.Count - 1);
                restoring = true;
                try { restore(); }
                finally { restoring = false; }
                done = true;
            }
            lastGroup = -1;
            return done;
        }

        /// <summary>Called before every change.</summary>
        internal void Touch()
        {
            Saved = false;
            if (restoring) return;
            long g = App.UndoGroup();
            if (g != 0 && g == lastGroup) return;
            lastGroup = g;
            undo.Add(Snapshot());
            if (undo.Count > 100) undo.RemoveAt(0);
        }

        private Action Snapshot()
        {
            var acts = new List<Action>();
            foreach (Story s in AllStories()) acts.Add(s.Save());
            foreach (SectionData d in SectionList())
            {
                SectionData c = d.CloneValues();
                acts.Add(() => d.CopyFrom(c));
                foreach (HeaderFooter h in d.Headers.Where(h => h != null))
                {
                    bool link = h.link;
                    Story own = h.own;
                    acts.Add(() => { h.link = link; h.own = own; });
                }
            }
            var all = AllStories().SelectMany(s => s.F).ToList();
            foreach (Table t in all.Select(f => f.Table).Where(t => t != null).Distinct())
            {
                Table c = t.CloneValues();
                acts.Add(() => t.CopyFrom(c));
            }
            foreach (InlineShape p in all.Select(f => f.Shape).Where(p => p != null).Distinct())
            {
                InlineShape c = p.Copy();
                acts.Add(() => p.CopyFrom(c));
            }
            var bms = bookmarks.Select(b => (b, b.r.start, b.r.end)).ToList();
            var fls = fields.Select(f => (f, f.result.start, f.result.end, f.ShowCodes)).ToList();
            Selection sel = window.Selection;
            var selState = (sel.story, sel.hf, sel.start, sel.end, sel.mainPosition);
            Story notes = NotesStory;
            return () =>
            {
                NotesStory = notes;
                foreach (Action a in acts) a();
                bookmarks.Clear();
                foreach (var (b, s, e) in bms) { bookmarks.Add(b); b.r.start = s; b.r.end = e; }
                fields.Clear();
                foreach (var (f, s, e, sc) in fls) { fields.Add(f); f.result.start = s; f.result.end = e; f.ShowCodes = sc; }
                sel.Enter(selState.story, selState.hf, Math.Min(selState.start, selState.story.Length),
                    Math.Min(selState.end, selState.story.Length));
                sel.mainPosition = selState.mainPosition;
            };
        }

        internal IEnumerable<Story> AllStories()
        {
            yield return Main;
            if (NotesStory != null) yield return NotesStory;
            foreach (SectionData d in SectionList())
                foreach (HeaderFooter h in d.Headers)
                    if (h?.own != null) yield return h.own;
            foreach (Field f in fields) yield return f.code;
        }

        // ---- sections ----

        internal List<SectionData> SectionList()
        {
            var list = new List<SectionData>();
            for (int i = 0; i < Main.Length; i++)
                if (Main.IsSectionEnd(i)) list.Add(Main.F[i].Section);
            list.Add(LastSection);
            return list;
        }

        internal int SectionIndex(SectionData d) => SectionList().IndexOf(d) + 1;

        internal SectionData SectionAt(int pos)
        {
            for (int i = Math.Max(0, pos); i < Main.Length; i++)
                if (Main.IsSectionEnd(i)) return Main.F[i].Section;
            return LastSection;
        }

        internal (int, int) SectionBounds(SectionData d)
        {
            int a = 0;
            for (int i = 0; i < Main.Length; i++)
            {
                if (!Main.IsSectionEnd(i)) continue;
                if (Main.F[i].Section == d) return (a, i + 1);
                a = i + 1;
            }
            return (a, Main.Length);
        }

        /// <summary>The section of a range: for a header story, the section that owns it.</summary>
        internal SectionData SectionOf(Story s, int pos) => s.Owner != null ? s.Owner.Sec : SectionAt(pos);

        internal Story NewHeaderStory(HeaderFooter h)
        {
            WdStoryType t = h.idx == 2 ? WdStoryType.wdFirstPageHeaderStory
                : h.idx == 3 ? WdStoryType.wdEvenPagesHeaderStory : WdStoryType.wdPrimaryHeaderStory;
            var s = new Story(this, t) { Owner = h };
            s.T.Append('\r');
            s.F.Add(new Fmt { ParaStyle = Styles.Find(WdBuiltinStyle.wdStyleHeader) });
            return s;
        }

        /// <summary>Header stories of one kind that hold text, section by section (a linked header is its previous one's).</summary>
        internal List<Story> HeaderChain(int idx)
        {
            var list = new List<Story>();
            foreach (SectionData d in SectionList())
            {
                HeaderFooter h = d.Headers[idx];
                if (h?.own != null && !h.LinkToPrevious && h.own.Text(0, h.own.Length) != "\r") list.Add(h.own);
            }
            return list;
        }

        /// <summary>Copied formatting made this document's: its styles, new pictures.</summary>
        internal List<Fmt> Import(List<Fmt> src)
        {
            return src.Select(f =>
            {
                Fmt c = f.Clone();
                c.Shape = f.Shape?.Copy(this);
                if (c.CharStyle != null) c.CharStyle = Styles.Resolve(c.CharStyle);
                if (c.ParaStyle != null) c.ParaStyle = Styles.Resolve(c.ParaStyle);
                return c;
            }).ToList();
        }

        // ---- fields ----

        /// <summary>Fields whose result lay inside deleted text go with it.</summary>
        internal void DropFieldsIn(Story s, int a, int b)
        {
            fields.RemoveAll(f => f.result.story == s && f.result.start >= a && f.result.end <= b
                && !(f.result.start == f.result.end && (f.result.start == a || f.result.start == b)));
        }
    }

    public class Template
    {
        internal Template(string name) { Name = name; FullName = name; }

        public string Name { get; }

        public string FullName { get; }
    }

    /// <summary>A section's properties, kept on its section break (the last section's on the document).</summary>
    internal class SectionData
    {
        public float Left = 70.9f, Right = 70.9f, Top = 70.9f, Bottom = 70.9f, PageWidth = 595.3f, PageHeight = 841.9f;
        public int Cols = 1;
        public float ColSpacing = 36f;
        public bool Even = true;
        public float[] Widths, Spaces;
        public WdFlowDirection Flow = WdFlowDirection.wdFlowLtr;
        public WdSectionStart Start = WdSectionStart.wdSectionNewPage;
        public HeaderFooter[] Headers = new HeaderFooter[4];

        public SectionData CloneValues()
        {
            SectionData c = (SectionData)MemberwiseClone();
            c.Widths = Widths?.ToArray();
            c.Spaces = Spaces?.ToArray();
            c.Headers = (HeaderFooter[])Headers.Clone();
            return c;
        }

        public void CopyFrom(SectionData o)
        {
            Left = o.Left; Right = o.Right; Top = o.Top; Bottom = o.Bottom; PageWidth = o.PageWidth; PageHeight = o.PageHeight;
            Cols = o.Cols; ColSpacing = o.ColSpacing; Even = o.Even; Widths = o.Widths?.ToArray(); Spaces = o.Spaces?.ToArray();
            Flow = o.Flow; Start = o.Start; Headers = (HeaderFooter[])o.Headers.Clone();
            foreach (HeaderFooter h in Headers) if (h != null) h.Sec = this;
        }

        public HeaderFooter Header(Document d, int idx) => Headers[idx] ?? (Headers[idx] = new HeaderFooter(d, this, idx));

        public float TextWidth => PageWidth - Left - Right;

        public float ColWidth(int i) => Even ? (TextWidth - (Cols - 1) * ColSpacing) / Cols : Widths[i];

        public float ColSpace(int i) => Even ? ColSpacing : Spaces[i];

        /// <summary>Left edge of column i (0-based); columns run right to left when Flow is Rtl.</summary>
        public float ColLeft(int i)
        {
            float x = 0;
            for (int j = 0; j < i; j++) x += ColWidth(j) + ColSpace(j);
            return Flow == WdFlowDirection.wdFlowRtl ? PageWidth - Right - x - ColWidth(i) : Left + x;
        }

        public void Materialize()
        {
            if (!Even) return;
            Widths = Enumerable.Range(0, Cols).Select(ColWidth).ToArray();
            Spaces = Enumerable.Range(0, Cols).Select(i => i < Cols - 1 ? ColSpacing : 0f).ToArray();
            Even = false;
        }
    }

    public class Sections : IEnumerable<Section>
    {
        private readonly List<Section> list;

        internal Sections(Document doc, IEnumerable<SectionData> data) { list = data.Select(d => new Section(doc, d)).ToList(); }

        public int Count => list.Count;

        public Section this[int Index] => list[Index - 1];

        public Section First => list[0];

        public Section Last => list[list.Count - 1];

        public IEnumerator<Section> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Section
    {
        private readonly Document doc;
        internal readonly SectionData data;

        internal Section(Document doc, SectionData data) { this.doc = doc; this.data = data; }

        public int Index => doc.SectionIndex(data);

        public Range Range
        {
            get
            {
                var (a, b) = doc.SectionBounds(data);
                return new Range(doc.Main, a, b);
            }
        }

        public HeadersFooters Headers => new HeadersFooters(doc, data);

        public PageSetup PageSetup => new PageSetup(doc, data);
    }

    public class HeadersFooters : IEnumerable<HeaderFooter>
    {
        private readonly Document doc;
        private readonly SectionData data;

        internal HeadersFooters(Document doc, SectionData data) { this.doc = doc; this.data = data; }

        public int Count => 3;

        public HeaderFooter this[WdHeaderFooterIndex Index] => data.Header(doc, (int)Index);

        public IEnumerator<HeaderFooter> GetEnumerator()
        {
            for (int i = 1; i <= 3; i++) yield return data.Header(doc, i);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class HeaderFooter
    {
        private readonly Document doc;
        internal SectionData Sec;
        internal readonly int idx;
        internal bool link = true;
        internal Story own;

        internal HeaderFooter(Document doc, SectionData sec, int idx) { this.doc = doc; Sec = sec; this.idx = idx; }

        public WdHeaderFooterIndex Index => (WdHeaderFooterIndex)idx;

        /// <summary>
        /// Exists and IsHeader are fixed at true here, while in Word Exists follows the first-page
        /// and odd-and-even page settings and IsHeader is false for footers.
        /// </summary>
        public bool Exists => true;

        public bool IsHeader => true;

        /// <summary>A linked header shows (and edits) the previous section's header; unlinking copies it.</summary>
        public bool LinkToPrevious
        {
            get => link && doc.SectionIndex(Sec) > 1;
            set
            {
                if (doc.SectionIndex(Sec) <= 1 || value == link) return;
                doc.Touch();
                if (!value)
                {
                    Story from = Story;
                    own = doc.NewHeaderStory(this);
                    own.SetContent(from.Text(0, from.Length), from.F.Select(f => f.Clone()).ToList());
                }
                else own = null;
                link = value;
            }
        }

        internal Story Story
        {
            get
            {
                List<SectionData> secs = doc.SectionList();
                int i = secs.IndexOf(Sec);
                if (i > 0 && link) return secs[i - 1].Header(doc, idx).Story;
                return own ?? (own = doc.NewHeaderStory(this));
            }
        }

        public Range Range => new Range(Story, 0, Story.Length);
    }

    public class PageSetup
    {
        private readonly Document doc;
        private readonly SectionData d;

        internal PageSetup(Document doc, SectionData d) { this.doc = doc; this.d = d; }

        private void Set(Action a) { doc.Touch(); a(); }

        public float LeftMargin { get => d.Left; set => Set(() => d.Left = value); }

        public float RightMargin { get => d.Right; set => Set(() => d.Right = value); }

        public float TopMargin { get => d.Top; set => Set(() => d.Top = value); }

        public float BottomMargin { get => d.Bottom; set => Set(() => d.Bottom = value); }

        public float PageWidth { get => d.PageWidth; set => Set(() => d.PageWidth = value); }

        public float PageHeight { get => d.PageHeight; set => Set(() => d.PageHeight = value); }

        public WdSectionStart SectionStart { get => d.Start; set => Set(() => d.Start = value); }

        public TextColumns TextColumns => new TextColumns(doc, d);
    }

    public class TextColumns : IEnumerable<TextColumn>
    {
        private readonly Document doc;
        private readonly SectionData d;

        internal TextColumns(Document doc, SectionData d) { this.doc = doc; this.d = d; }

        public int Count => d.Cols;

        public TextColumn this[int Index] => new TextColumn(doc, d, Index - 1);

        /// <summary>Width of the (evenly spaced) columns.</summary>
        public float Width
        {
            get => d.ColWidth(0);
            set
            {
                doc.Touch();
                d.Materialize();
                for (int i = 0; i < d.Cols; i++) d.Widths[i] = value;
            }
        }

        public float Spacing
        {
            get => d.Even ? d.ColSpacing : d.ColSpace(0);
            set
            {
                doc.Touch();
                d.ColSpacing = value;
                d.Even = true;
            }
        }

        public int EvenlySpaced => d.Even ? -1 : 0;

        public WdFlowDirection FlowDirection { get => d.Flow; set { doc.Touch(); d.Flow = value; } }

        public void SetCount(int NumColumns)
        {
            doc.Touch();
            d.Cols = Math.Max(1, NumColumns);
            d.Even = true;
        }

        public TextColumn Add(object Width = null, object Spacing = null, object EvenlySpaced = null)
        {
            // Width, Spacing and EvenlySpaced are ignored; the columns stay evenly spaced at the
            // existing spacing, where Word applies the given values to the new column.
            SetCount(d.Cols + 1);
            return this[d.Cols];
        }

        public IEnumerator<TextColumn> GetEnumerator()
        {
            for (int i = 1; i <= d.Cols; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TextColumn
    {
        private readonly Document doc;
        private readonly SectionData d;
        private readonly int i;

        internal TextColumn(Document doc, SectionData d, int i) { this.doc = doc; this.d = d; this.i = i; }

        public float Width
        {
            get => d.ColWidth(i);
            set { doc.Touch(); d.Materialize(); d.Widths[i] = value; }
        }

        public float SpaceAfter
        {
            get => i < d.Cols - 1 ? d.ColSpace(i) : 0;
            set { doc.Touch(); d.Materialize(); d.Spaces[i] = value; }
        }
    }

    public class StoryRanges : IEnumerable<Range>
    {
        private readonly Document doc;

        internal StoryRanges(Document doc) { this.doc = doc; }

        private static int HeaderIndex(WdStoryType t)
            => t == WdStoryType.wdPrimaryHeaderStory ? 1 : t == WdStoryType.wdFirstPageHeaderStory ? 2
                : t == WdStoryType.wdEvenPagesHeaderStory ? 3 : 0;

        public Range this[WdStoryType Index]
        {
            get
            {
                if (Index == WdStoryType.wdMainTextStory) return doc.Content;
                if (Index == WdStoryType.wdFootnotesStory && doc.NotesStory != null)
                    return new Range(doc.NotesStory, 0, doc.NotesStory.Length);
                int h = HeaderIndex(Index);
                if (h == 0) throw Story.Error("The requested member of the collection does not exist.");
                List<Story> chain = doc.HeaderChain(h);
                Story s = chain.Count > 0 ? chain[0] : doc.SectionList()[0].Header(doc, h).Story;
                return new Range(s, 0, s.Length);
            }
        }

        public int Count => this.Count<Range>();

        /// <summary>The main story, then the first story of each other kind that holds text (the rest by NextStoryRange).</summary>
        public IEnumerator<Range> GetEnumerator()
        {
            yield return doc.Content;
            if (doc.NotesStory != null) yield return new Range(doc.NotesStory, 0, doc.NotesStory.Length);
            foreach (int h in new[] { 3, 1, 2 })
            {
                List<Story> chain = doc.HeaderChain(h);
                if (chain.Count > 0) yield return new Range(chain[0], 0, chain[0].Length);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
