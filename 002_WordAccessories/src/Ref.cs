/*
 * Lets the user mark the current selection as a link target and later insert a cross-reference or
 * hyperlink that points to it. markTarget must run first: it creates a hidden, timestamped
 * bookmark and stores the document's full name and the bookmark name in two static fields. addRef
 * and addHyprlink read those fields, refuse to run while no target is set, and wrap the insertion
 * in a named undo record. MakeRelativePath turns the target's file path into one relative to the
 * current document when the link crosses documents.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WordAccessories
{
    internal static class Ref
    {
        /// <summary>
        /// Full name of the document in which the target was marked; compared with the active
        /// document's full name to choose between a local and a cross-document link.
        /// </summary>
        private static string targetDoc = "";
        /// <summary>
        /// Name of the bookmark created by markTarget; empty means no target has been marked yet.
        /// </summary>
        private static string targetBookmark = "";

        /// <summary>
        /// Builds the final name as optional "_" prefix, then an optional 12-digit timestamp, then
        /// the selection's letters and digits, so selecting "Part 2: End" with both flags gives "_"
        /// + 12 digits + "Part2End".
        /// </summary>
        private static Bookmark addBookmark(string bmName, Range bmRange, bool bAddTimeStamp = false, bool bHidden = false)
        {
            if (bAddTimeStamp)
                bmName = DateTime.Now.ToString("yyMMddHHmmss") + bmName;

            Bookmarks bookmarks = ThisAddIn.app.ActiveDocument.Bookmarks;
            // The "_" is added after validation because validateBmName would strip it.
            string name = (bHidden ? "_" : "") + validateBmName(bmName);
            if (name.Length > 40) name = name.Substring(0, 40); // Word's limit
            return bookmarks.Add(name, bmRange);
        }
        private static string validateBmName(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                // Stops once 40 characters are collected; the timestamp digits count toward this,
                // so long selections lose their tail.
                if (sb.Length > 39)
                {
                    break;
                }
                // Keeps only characters in the Letters.ALEPH to Letters.TAV range, ASCII digits
                // and ASCII letters; spaces, punctuation and other scripts are dropped.
                if ((c >= (char)Letters.ALEPH && c <= (char)Letters.TAV) ||
                     (c >= '0' && c <= '9') ||
                    (c >= 'a' && c <= 'z') ||
                    (c >= 'A' && c <= 'Z'))
                        sb.Append(c);
            }
            return sb.ToString();
        }

        public static void markTarget()
        {
            Microsoft.Office.Interop.Word.Application app = ThisAddIn.app;
            Microsoft.Office.Interop.Word.Document doc = app.ActiveDocument;
            Microsoft.Office.Interop.Word.Selection sel = app.Selection;
            // An empty Path means the document has never been saved; Cancel aborts, No continues
            // with an unsaved target, Yes saves first.
            if (app.ActiveDocument.Path == "")
            {
                DialogResult res = ThisAddIn.showMessage("המסמך הנוכחי טרם נשמר.\rאם ברצונך ליצור היפר קישור לכאן במסמך אחר,\rעליך לשמור את המסמך הנוכחי לפני יצירת הסימניה.\r\rלשמור כעת?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                switch (res)
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.No:
                        break;
                    case DialogResult.Yes:
                        doc.Save();
                        break;
                }
            }
            // The timestamp prefix keeps bookmarks made from the same selected text distinct.
            Bookmark newBookmark = addBookmark(sel.Text, sel.Range, true, true);
            targetDoc = doc.FullName;
            targetBookmark = newBookmark.Name;
            Globals.Ribbons.RibbonWA.enableRefButtons(true);

        }
        public static void addRef()
        {
            Microsoft.Office.Interop.Word.Application app = ThisAddIn.app;
            Microsoft.Office.Interop.Word.Document doc = app.ActiveDocument;
            Microsoft.Office.Interop.Word.Selection sel = app.Selection;
            if (targetBookmark == "")
            {
                ThisAddIn.showMessageOKOnly("עליך לסמן קודם את יעד ההיפר קישור!");
                return;
            }
            if (doc.FullName != targetDoc)
            {
                ThisAddIn.showMessageOKOnly("ניתן ליצור הפניה רק במסמך שבו סומן היעד!");
                return;
            }
            ThisAddIn.undoRecordStart("הוספת הפניה");
            try
            {
                // The \h switch makes the REF field act as a hyperlink to the bookmark.
                doc.Fields.Add(sel.Range, WdFieldType.wdFieldRef, targetBookmark + " \\h", false);
            }
            catch (Exception ex)
            {
                ThisAddIn.showError("addRef", ex, false);
            }
            finally
            {
                ThisAddIn.UndoRecordEnd("הוספת הפניה");
            }
        }
        public static void addHyprlink()
        {
            Microsoft.Office.Interop.Word.Application app = ThisAddIn.app;
            Microsoft.Office.Interop.Word.Document doc = app.ActiveDocument;
            Microsoft.Office.Interop.Word.Selection sel = app.Selection;
            if (targetBookmark == "")
            {
                ThisAddIn.showMessageOKOnly("עליך לסמן קודם את יעד ההיפר קישור!");
                return;
            }
            // A cross-document link needs the current document to have a saved location to make
            // the path relative to.
            if (doc.Path == "" && doc.FullName != targetDoc)
            {
                ThisAddIn.showMessageOKOnly("יש לשמור תחילה את המסמך!");
                return;
            }
            // A stored target name without a directory separator means the target document had no
            // saved path when it was marked, so there is no file for another document to link to.
            if (targetDoc.IndexOf(Path.DirectorySeparatorChar) == -1 && doc.FullName != targetDoc)
            {
                ThisAddIn.showMessageOKOnly("לא ניתן ליצור היפר קישור מחוץ למסמך היעד\rמשום שלא שמרת אותו לפני יצירת הסימניה.");
                return;
            }
            ThisAddIn.undoRecordStart("הוספת היפר-קישור");
            try
            {
                // With a bare insertion point, the target's file name is inserted as the visible
                // link text.
                if (sel.Type == WdSelectionType.wdSelectionIP)
                    sel.InsertAfter(Path.GetFileNameWithoutExtension(targetDoc));
                Range range = sel.Range;
                // Pulls the end back by one when the range reaches the end of the story, so the
                // link does not take in the story's final mark.
                if (range.End == range.StoryLength) range.End--;
                // An empty address links within the document; otherwise the relative file path is
                // the address and the bookmark is the sub-address.
                Microsoft.Office.Interop.Word.Hyperlink link = doc.Hyperlinks.Add(range, doc.FullName == targetDoc ? "" : MakeRelativePath(doc.FullName, targetDoc), targetBookmark);
                if (link == null)
                {
                    ThisAddIn.showMessageOKOnly("יצירת היפר-לינק נכשלה!");
                    return;
                }
                // Turns off field-code display so the link shows its text rather than its code.
                link.Range.Fields[1].ShowCodes = false;
            }
            catch (Exception ex)
            {
                ThisAddIn.showError("addHyperlink", ex, false);
            }
            finally
            {
                ThisAddIn.UndoRecordEnd("הוספת היפר-קישור");
            }
        }
        /// <summary>
        /// Resolves toPath against fromPath's folder: from C:\a\b\x.docx to C:\a\c\y.docx,
        /// MakeRelativeUri yields "../c/y.docx", which becomes "..\c\y.docx". Empty or null inputs
        /// throw.
        /// </summary>
        public static String MakeRelativePath(String fromPath, String toPath)
        {
            if (String.IsNullOrEmpty(fromPath)) throw new ArgumentNullException("fromPath");
            if (String.IsNullOrEmpty(toPath)) throw new ArgumentNullException("toPath");

            Uri fromUri = new Uri(fromPath);
            Uri toUri = new Uri(toPath);

            // Paths with different schemes cannot be made relative, so the absolute target is
            // returned.
            if (fromUri.Scheme != toUri.Scheme)
            {
                return toPath;
            }

            Uri relativeUri = fromUri.MakeRelativeUri(toUri);
            // Unescaping turns encoded characters such as "%20" back into spaces.
            String relativePath = Uri.UnescapeDataString(relativeUri.ToString());

            if (toUri.Scheme.Equals("file", StringComparison.InvariantCultureIgnoreCase))
            {
                relativePath = relativePath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
            }
            return relativePath;
        }

    }
}
