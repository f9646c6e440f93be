// Stand-in for Word's object model (Microsoft.Office.Interop.Word), written for this project: Word can't run here.
// Tables stand in the text as cell end marks ('\a', one per cell and one per row end) that point to their table;
// inline pictures stand in the text as one character ('\u0001').
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public class Table
    {
        internal readonly Document doc;
        internal readonly Story story;
        internal int rows, cols;
        internal float preferredWidth;
        internal WdPreferredWidthType preferredWidthType = WdPreferredWidthType.wdPreferredWidthAuto;
        internal float[] colWidths;
        internal WdCellVerticalAlignment[,] valign;
        internal WdRowAlignment rowAlign = WdRowAlignment.wdAlignRowLeft;
        internal WdLineStyle inside = WdLineStyle.wdLineStyleSingle, outside = WdLineStyle.wdLineStyleSingle;
        internal float top, bottom, left = 5.4f, right = 5.4f;

        internal Table(Document doc, Story story, int rows, int cols)
        {
            this.doc = doc; this.story = story; this.rows = rows; this.cols = cols;
            colWidths = new float[cols];
            valign = new WdCellVerticalAlignment[rows, cols];
        }

        internal Table CloneValues()
        {
            Table c = (Table)MemberwiseClone();
            c.colWidths = colWidths.ToArray();
            c.valign = (WdCellVerticalAlignment[,])valign.Clone();
            return c;
        }

        internal void CopyFrom(Table o)
        {
            preferredWidth = o.preferredWidth; preferredWidthType = o.preferredWidthType; colWidths = o.colWidths.ToArray();
            valign = (WdCellVerticalAlignment[,])o.valign.Clone(); rowAlign = o.rowAlign; inside = o.inside; outside = o.outside;
            top = o.top; bottom = o.bottom; left = o.left; right = o.right;
        }

        private void Set(Action a) { doc.Touch(); a(); }

        /// <summary>Indexes of the table's cell and row end marks, in order.</summary>
        internal List<int> Marks()
        {
            var list = new List<int>();
            for (int i = 0; i < story.Length; i++)
                if (story.T[i] == '\a' && story.F[i].Table == this) list.Add(i);
            return list;
        }

        internal (int, int) Bounds()
        {
            List<int> m = Marks();
            int a = m[0];
            while (a > 0 && !(story.IsParaEnd(a - 1) && story.F[a - 1].Table != this)) a--;
            return (a, m[m.Count - 1] + 1);
        }

        /// <summary>Row and column (1-based) of the cell holding position p.</summary>
        internal (int, int) CellAt(int p)
        {
            int row = 1, col = 1;
            foreach (int m in Marks())
            {
                if (story.F[m].RowEnd) { if (p <= m) return (row, cols); row++; col = 1; continue; }
                if (p <= m) return (row, col);
                col++;
            }
            return (rows, cols);
        }

        internal Range CellRange(int row, int col)
        {
            List<int> m = Marks();
            int k = (row - 1) * (cols + 1) + (col - 1);
            int a = k == 0 ? Bounds().Item1 : m[k - 1] + 1;
            return new Range(story, a, m[k] + 1);
        }

        public Range Range
        {
            get
            {
                var (a, b) = Bounds();
                return new Range(story, a, b);
            }
        }

        public void Delete()
        {
            var (a, b) = Bounds();
            doc.App.Batch(() => story.Replace(a, b, ""));
        }

        public Cell Cell(int Row, int Column) => new Cell(this, Row, Column);

        public Rows Rows => new Rows(this);

        public Columns Columns => new Columns(this);

        public Borders Borders => new Borders(this);

        public float PreferredWidth { get => preferredWidth; set => Set(() => preferredWidth = value); }

        public WdPreferredWidthType PreferredWidthType { get => preferredWidthType; set => Set(() => preferredWidthType = value); }

        public float TopPadding { get => top; set => Set(() => top = value); }

        public float BottomPadding { get => bottom; set => Set(() => bottom = value); }

        public float LeftPadding { get => left; set => Set(() => left = value); }

        public float RightPadding { get => right; set => Set(() => right = value); }

        internal void SetValign(int row, int col, WdCellVerticalAlignment v) => Set(() => valign[row - 1, col - 1] = v);

        internal void SetColWidth(int col, float w) => Set(() => colWidths[col - 1] = w);
    }

    public class Tables : IEnumerable<Table>
    {
        private readonly Document doc;
        private readonly List<Table> list;

        internal Tables(Document doc, List<Table> list)
        {
            this.doc = doc;
            this.list = list.OrderBy(t => t.Marks().FirstOrDefault()).ToList();
        }

        public int Count => list.Count;

        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException from the list here, where Word
        /// raises a COM error.
        /// </summary>
        public Table this[int Index] => list[Index - 1];

        /// <summary>A table in place of the range, in paragraphs of its own, before the paragraph the range ends in.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, object DefaultTableBehavior = null, object AutoFitBehavior = null)
        {
            // DefaultTableBehavior and AutoFitBehavior are ignored in this stub; in Word they set
            // the table's default look and its AutoFit sizing.
            return doc.App.Batch(() =>
            {
                doc.Touch();
                Range r = Range.Duplicate;
                Story s = r.story;
                if (r.end > r.start) r.SetText("");
                int p = r.start;
                if (p != s.ParaStart(p)) p = s.Replace(p, p, "\r") + 1;
                var t = new Table(doc, s, NumRows, NumColumns);
                Fmt ct = s.CharTemplate(p), pm = s.MarkOf(p);
                int n = NumRows * (NumColumns + 1);
                var fmts = new List<Fmt>();
                for (int k = 0; k < n; k++)
                {
                    Fmt f = ct.Clone();
                    f.CopyPara(pm);
                    f.Table = t;
                    f.RowEnd = k % (NumColumns + 1) == NumColumns;
                    fmts.Add(f);
                }
                Selection sel = doc.ActiveWindow.Selection;
                bool here = sel.story == s && sel.start == p && sel.end == p;
                s.Replace(p, p, new string('\a', n), fmts);
                if (here) sel.start = sel.end = p; // the insertion point goes into the first cell
                return t;
            });
        }

        public IEnumerator<Table> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Rows
    {
        private readonly Table t;

        internal Rows(Table t) { this.t = t; }

        public int Count => t.rows;

        public WdRowAlignment Alignment { get => t.rowAlign; set { t.doc.Touch(); t.rowAlign = value; } }
    }

    public class Columns : IEnumerable<Column>
    {
        private readonly Table t;

        internal Columns(Table t) { this.t = t; }

        public int Count => t.cols;

        public Column this[int Index] => new Column(t, Index);

        public IEnumerator<Column> GetEnumerator()
        {
            for (int i = 1; i <= t.cols; i++) yield return new Column(t, i);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Column
    {
        private readonly Table t;

        internal Column(Table t, int index) { this.t = t; Index = index; }

        public int Index { get; }

        /// <summary>In the table's preferred width unit.</summary>
        public float PreferredWidth { get => t.colWidths[Index - 1]; set => t.SetColWidth(Index, value); }

        /// <summary>
        /// Read-only here and taken from the whole table, unlike Word, where each column has its
        /// own settable PreferredWidthType.
        /// </summary>
        public WdPreferredWidthType PreferredWidthType => t.preferredWidthType;

        public Cells Cells => new Cells(t, Enumerable.Range(1, t.rows).Select(r => new Cell(t, r, Index)).ToList());
    }

    public class Cells : IEnumerable<Cell>
    {
        private readonly Table t;
        private readonly List<Cell> list;

        internal Cells(Table t, List<Cell> list) { this.t = t; this.list = list; }

        public int Count => list.Count;

        public Cell this[int Index] => list[Index - 1];

        public WdCellVerticalAlignment VerticalAlignment
        {
            get => list.Select(c => c.VerticalAlignment).Distinct().Count() == 1 ? list[0].VerticalAlignment : (WdCellVerticalAlignment)9999999;
            set { foreach (Cell c in list) c.VerticalAlignment = value; }
        }

        public IEnumerator<Cell> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Cell
    {
        private readonly Table t;

        internal Cell(Table t, int row, int col) { this.t = t; RowIndex = row; ColumnIndex = col; }

        public int RowIndex { get; }

        public int ColumnIndex { get; }

        /// <summary>The cell's text with its end mark; setting Text keeps the mark.</summary>
        public Range Range => t.CellRange(RowIndex, ColumnIndex);

        public WdCellVerticalAlignment VerticalAlignment
        {
            get => t.valign[RowIndex - 1, ColumnIndex - 1];
            set => t.SetValign(RowIndex, ColumnIndex, value);
        }
    }

    public class Borders
    {
        private readonly Table t;

        internal Borders(Table t) { this.t = t; }

        public WdLineStyle InsideLineStyle { get => t.inside; set { t.doc.Touch(); t.inside = value; } }

        public WdLineStyle OutsideLineStyle { get => t.outside; set { t.doc.Touch(); t.outside = value; } }

        public int Enable
        {
            get => t.inside != WdLineStyle.wdLineStyleNone || t.outside != WdLineStyle.wdLineStyleNone ? -1 : 0;
            set { InsideLineStyle = OutsideLineStyle = value != 0 ? WdLineStyle.wdLineStyleSingle : WdLineStyle.wdLineStyleNone; }
        }
    }

    public class InlineShape
    {
        internal Document doc;
        internal float origW, origH, w, h, cropT, cropB, cropL, cropR;
        internal MsoTriState lockRatio = MsoTriState.msoTrue;
        internal string file;

        internal InlineShape(Document doc) { this.doc = doc; }

        internal InlineShape Copy(Document to = null)
        {
            InlineShape c = (InlineShape)MemberwiseClone();
            c.doc = to ?? doc;
            return c;
        }

        internal void CopyFrom(InlineShape o)
        {
            origW = o.origW; origH = o.origH; w = o.w; h = o.h; cropT = o.cropT; cropB = o.cropB; cropL = o.cropL; cropR = o.cropR;
            lockRatio = o.lockRatio;
        }

        /// <summary>
        /// Always a plain picture in this stub; in Word a picture added with LinkToFile true
        /// reports wdInlineShapeLinkedPicture.
        /// </summary>
        public WdInlineShapeType Type => WdInlineShapeType.wdInlineShapePicture;

        /// <summary>Points; with LockAspectRatio the height follows.</summary>
        public float Width
        {
            get => w;
            set { doc.Touch(); if (lockRatio == MsoTriState.msoTrue && w > 0) h = h * value / w; w = value; }
        }

        public float Height
        {
            get => h;
            set { doc.Touch(); if (lockRatio == MsoTriState.msoTrue && h > 0) w = w * value / h; h = value; }
        }

        public MsoTriState LockAspectRatio { get => lockRatio; set { doc.Touch(); lockRatio = value; } }

        /// <summary>Percent of the (cropped) original width.</summary>
        public float ScaleWidth
        {
            get => w * 100 / (origW - cropL - cropR);
            set => Width = (origW - cropL - cropR) * value / 100;
        }

        public float ScaleHeight
        {
            get => h * 100 / (origH - cropT - cropB);
            set => Height = (origH - cropT - cropB) * value / 100;
        }

        public PictureFormat PictureFormat => new PictureFormat(this);

        /// <summary>The picture's character.</summary>
        public Range Range
        {
            get
            {
                foreach (Story s in doc.AllStories())
                    for (int i = 0; i < s.Length; i++)
                        if (s.F[i].Shape == this) return new Range(s, i, i + 1);
                throw Story.Error("The object has been deleted.");
            }
        }

        public void Delete() => Range.Delete();
    }

    /// <summary>Cropping, in points of the picture's original size; the scale stays, so the picture's size shrinks.</summary>
    public class PictureFormat
    {
        private readonly InlineShape p;

        internal PictureFormat(InlineShape p) { this.p = p; }

        public float CropTop { get => p.cropT; set => CropV(value, p.cropB); }

        public float CropBottom { get => p.cropB; set => CropV(p.cropT, value); }

        public float CropLeft { get => p.cropL; set => CropH(value, p.cropR); }

        public float CropRight { get => p.cropR; set => CropH(p.cropL, value); }

        private void CropV(float t, float b)
        {
            float scale = p.ScaleHeight;
            p.doc.Touch();
            p.cropT = t;
            p.cropB = b;
            p.h = (p.origH - t - b) * scale / 100;
        }

        private void CropH(float l, float r)
        {
            float scale = p.ScaleWidth;
            p.doc.Touch();
            p.cropL = l;
            p.cropR = r;
            p.w = (p.origW - l - r) * scale / 100;
        }
    }

    public class InlineShapes : IEnumerable<InlineShape>
    {
        private readonly Document doc;
        private readonly Range scope;
        private readonly List<InlineShape> list;

        internal InlineShapes(Document doc, Range scope, List<InlineShape> list) { this.doc = doc; this.scope = scope; this.list = list; }

        public int Count => list.Count;

        public InlineShape this[int Index] => list[Index - 1];

        /// <summary>The picture in place of Range (else at the start of this collection's range), its size read from the file.</summary>
        public InlineShape AddPicture(string FileName, object LinkToFile = null, object SaveWithDocument = null, object Range = null)
        {
            // LinkToFile and SaveWithDocument are ignored in this stub, unlike Word, which uses
            // them to decide whether the picture is linked to the file and whether it is stored in
            // the document.
            Range r = Range as Range ?? new Range(scope.story, scope.start, scope.start);
            r = r.Duplicate;
            var p = new InlineShape(doc) { file = FileName };
            using (var img = System.Drawing.Image.FromFile(FileName))
            {
                p.origW = p.w = img.Width * 72f / img.HorizontalResolution;
                p.origH = p.h = img.Height * 72f / img.VerticalResolution;
            }
            Fmt f = r.story.CharTemplate(r.start);
            f.Shape = p;
            doc.App.Batch(() => r.SetText("\u0001", new[] { f }));
            return p;
        }

        public IEnumerator<InlineShape> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
