// Stand-in for Word's object model (Microsoft.Office.Interop.Word), written for this project: Word can't run here.
// The application, its documents and windows, options, undo records, AutoCorrect, dialogs and the clipboard.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        internal readonly List<Document> docs = new List<Document>();
        internal Document active;
        internal int docCounter;
        internal long serial, recordSerial, opSerial;
        internal int opDepth;

        public Application()
        {
            Documents = new Documents(this);
            UndoRecord = new UndoRecord(this);
            Dialogs = new Dialogs(this);
        }

        public Documents Documents { get; }

        public Document ActiveDocument => active ?? throw Story.Error("This command is not available because no document is open.");

        public Window ActiveWindow => ActiveDocument.ActiveWindow;

        public Selection Selection => ActiveWindow.Selection;

        public Windows Windows => new Windows(docs.Select(d => d.ActiveWindow).ToList());

        public bool ScreenUpdating { get; set; } = true;

        /// <summary>The text last put on the status bar.</summary>
        public string StatusBar { get; set; } = "";

        public WordSystem System { get; } = new WordSystem();

        public Options Options { get; } = new Options();

        public UndoRecord UndoRecord { get; }

        public AutoCorrect AutoCorrect { get; } = new AutoCorrect();

        public Dialogs Dialogs { get; }

        public string Name => "Microsoft Word";

        public bool Visible { get; set; } = true;

        /// <summary>
        /// Does nothing in this stub, while Word's Activate brings its application window to the
        /// front.
        /// </summary>
        public void Activate() { }

        public float MillimetersToPoints(float Millimeters) => Millimeters * 72f / 25.4f;

        public float CentimetersToPoints(float Centimeters) => Centimeters * 72f / 2.54f;

        /// <summary>Edits made inside one undo record or one call share an undo step.</summary>
        internal long UndoGroup() => UndoRecord.level > 0 ? recordSerial : opDepth > 0 ? opSerial : 0;

        internal void Batch(global::System.Action a)
        {
            if (opDepth++ == 0) opSerial = ++serial;
            try { a(); }
            finally { opDepth--; }
        }

        internal T Batch<T>(global::System.Func<T> f)
        {
            T r = default(T);
            Batch(() => { r = f(); });
            return r;
        }
    }

    public class Documents : IEnumerable<Document>
    {
        private readonly Application app;

        internal Documents(Application app) { this.app = app; }

        public int Count => app.docs.Count;

        public Document this[object Index]
        {
            get
            {
                if (Index is string name)
                    return app.docs.FirstOrDefault(d => d.Name == name || d.FullName == name)
                        ?? throw Story.Error("The requested member of the collection does not exist.");
                return app.docs[global::System.Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>A new empty document, made the active one.</summary>
        public Document Add(object Template = null, object NewTemplate = null, object DocumentType = null, object Visible = null)
        {
            // Template, NewTemplate, DocumentType and Visible are ignored here; Word builds the
            // new document from the given template and can open it hidden.
            var d = new Document(app, "Document" + (++app.docCounter));
            app.docs.Add(d);
            app.active = d;
            return d;
        }

        public IEnumerator<Document> GetEnumerator() => app.docs.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Windows : IEnumerable<Window>
    {
        private readonly List<Window> list;

        internal Windows(List<Window> list) { this.list = list; }

        public int Count => list.Count;

        public Window this[object Index] => list[global::System.Convert.ToInt32(Index) - 1];

        public IEnumerator<Window> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Window
    {
        internal Window(Document doc)
        {
            Document = doc;
            Selection = new Selection(doc.Main);
            View = new View(this);
            ActivePane = new Pane(this);
        }

        public Document Document { get; }

        public Selection Selection { get; }

        public View View { get; }

        public Pane ActivePane { get; }

        public Panes Panes => new Panes(ActivePane);

        public string Caption => Document.Name;

        public void Activate() => Document.Activate();

        /// <summary>
        /// Does nothing in this stub, while Word scrolls the window until the given range or shape
        /// is in view.
        /// </summary>
        public void ScrollIntoView(object obj, object Start = null) { }
    }

    public class View
    {
        private readonly Window window;

        internal View(Window window) { this.window = window; }

        public WdViewType Type { get; set; } = WdViewType.wdPrintView;

        public bool ShowAll { get; set; }

        public bool ShowHiddenText { get; set; }

        public bool ShowFieldCodes { get; set; }

        public bool ShowHighlight { get; set; } = true;

        public bool ShowBookmarks { get; set; }

        public WdSpecialPane SplitSpecial { get; set; } = WdSpecialPane.wdPaneNone;

        /// <summary>Header seeks put the selection in the primary header of the selection's section; main document brings it back.</summary>
        public WdSeekView SeekView
        {
            get => window.Selection.hf != null ? WdSeekView.wdSeekPrimaryHeader : WdSeekView.wdSeekMainDocument;
            set
            {
                Selection sel = window.Selection;
                if (value == WdSeekView.wdSeekMainDocument)
                {
                    if (sel.hf == null) return;
                    sel.Enter(window.Document.Main, null, sel.mainPosition, sel.mainPosition);
                    return;
                }
                // Footer, footnote and any other seek views throw here, though Word supports them.
                // The current-page seek always opens the primary header, where Word would open the
                // header of the page the selection is on.
                if (value != WdSeekView.wdSeekCurrentPageHeader && value != WdSeekView.wdSeekPrimaryHeader
                    && value != WdSeekView.wdSeekFirstPageHeader && value != WdSeekView.wdSeekEvenPagesHeader)
                    throw Story.Error("This seek view is not available here.");
                SectionData sec = sel.hf != null ? sel.hf.Sec : window.Document.SectionAt(sel.start);
                int idx = value == WdSeekView.wdSeekFirstPageHeader ? 2 : value == WdSeekView.wdSeekEvenPagesHeader ? 3 : 1;
                HeaderFooter h = sec.Header(window.Document, idx);
                if (sel.hf == null) sel.mainPosition = sel.start;
                sel.Enter(h.Story, h, 0, 0);
            }
        }
    }

    public class Pane
    {
        private readonly Window window;

        internal Pane(Window window) { this.window = window; }

        public View View => window.View;

        public Pages Pages => new Pages(window.Document);

        public Selection Selection => window.Selection;

        public void Close() { }
    }

    public class Panes : IEnumerable<Pane>
    {
        private readonly Pane pane;

        internal Panes(Pane pane) { this.pane = pane; }

        /// <summary>
        /// Always one pane in this stub, while a split Word window has two.
        /// </summary>
        public int Count => 1;

        public Pane this[int Index] => Index == 1 ? pane : throw Story.Error("The requested member of the collection does not exist.");

        public IEnumerator<Pane> GetEnumerator() { yield return pane; }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Application.System.</summary>
    public class WordSystem
    {
        public WdCursorType Cursor { get; set; } = WdCursorType.wdCursorNormal;
    }

    public class Options
    {
        public WdColorIndex DefaultHighlightColorIndex { get; set; } = WdColorIndex.wdYellow;
    }

    public class UndoRecord
    {
        private readonly Application app;
        internal int level;
        private string name = "";

        internal UndoRecord(Application app) { this.app = app; }

        public void StartCustomRecord(string Name = "")
        {
            if (level++ == 0)
            {
                app.recordSerial = ++app.serial;
                name = Name;
            }
        }

        public void EndCustomRecord()
        {
            if (level > 0) level--;
        }

        public bool IsRecordingCustomRecord => level > 0;

        public int CustomRecordLevel => level;

        public string CustomRecordName => level > 0 ? name : "";
    }

    public class AutoCorrect
    {
        public AutoCorrectEntries Entries { get; } = new AutoCorrectEntries();
    }

    public class AutoCorrectEntries : IEnumerable<AutoCorrectEntry>
    {
        internal readonly List<AutoCorrectEntry> list = new List<AutoCorrectEntry>();

        public int Count => list.Count;

        public AutoCorrectEntry this[object Index]
        {
            get
            {
                if (Index is string name)
                    return list.FirstOrDefault(e => e.Name == name) ?? throw Story.Error("The requested member of the collection does not exist.");
                return list[global::System.Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>Adds the entry, or gives an entry of that name the new value.</summary>
        public AutoCorrectEntry Add(string Name, string Value)
        {
            AutoCorrectEntry e = list.FirstOrDefault(x => x.Name == Name);
            if (e == null)
            {
                e = new AutoCorrectEntry(this, Name);
                list.Add(e);
            }
            e.Value = Value;
            return e;
        }

        public IEnumerator<AutoCorrectEntry> GetEnumerator() => list.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class AutoCorrectEntry
    {
        private readonly AutoCorrectEntries owner;

        internal AutoCorrectEntry(AutoCorrectEntries owner, string name) { this.owner = owner; Name = name; }

        public string Name { get; }

        public string Value { get; set; }

        public void Delete() => owner.list.Remove(this);
    }

    public class Dialogs
    {
        private readonly Application app;

        internal Dialogs(Application app) { this.app = app; }

        public Dialog this[WdWordDialog Index] => new Dialog(app, Index);
    }

    /// <summary>A built-in dialog: Show answers OK (-1) at once and does the dialog's default action.</summary>
    public class Dialog
    {
        private readonly Application app;

        internal Dialog(Application app, WdWordDialog type) { this.app = app; Type = type; }

        public WdWordDialog Type { get; }

        public int Show(object TimeOut = null)
        {
            if (Type == WdWordDialog.wdDialogInsertTableOfContents)
                app.ActiveDocument.TablesOfContents.Add(app.Selection.Range, true, 1, 3, false);
            return -1;
        }

        /// <summary>
        /// Shows nothing and applies nothing here, and TimeOut is ignored; Word displays the dialog
        /// and returns the button the user chose.
        /// </summary>
        public int Display(object TimeOut = null) => -1;

        public void Execute() => Show();
    }

    /// <summary>The stand-in's clipboard. Setting Text puts plain text on it; Range.Cut / Copy put text with its formatting.</summary>
    public static class StandInClipboard
    {
        private static string text = "";
        internal static List<Fmt> fmts;

        public static string Text
        {
            get => text;
            set { text = value ?? ""; fmts = null; }
        }

        internal static void Put(Story s, int a, int b)
        {
            text = s.Text(a, b);
            fmts = s.CopyFmts(a, b);
        }
    }
}
