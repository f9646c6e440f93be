using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace WordAccessories
{

    internal class PasteAndFormat
    {
        // *** help funcs ***
        static string path = Path.Combine(ThisAddIn.myAppData, "PasteAndFormat.XML");

        static XDocument getPasteAndFormatXDoc()
        {
            // Saving the empty file before the add calls matters: add reloads the file through
            // this method, and while the file is missing it would recurse instead of appending the
            // defaults.
            if (!File.Exists(path))
            {
                XDocument xdoc = new XDocument(new XElement("Root"));
                xdoc.Save(path);
                // default values
                PasteFormatDef pfd = new PasteFormatDef("פרוייקט השו\"ת", "ציטוט", "יבוא מפרוייקט השו\"ת", true);
                PasteAndFormat.add(pfd);
                pfd = new PasteFormatDef("PDF", "ציטוט", "שיבושי יבוא נפוצים");
                PasteAndFormat.add(pfd);
            }
            // Reloaded from disk so the defaults just written by add are included.
            return XDocument.Load(path);
        }

        static PasteFormatDef[] getPasteFormatDefs()
        {
            List<PasteFormatDef> pasteFormatDefs = new List<PasteFormatDef>();
            XDocument xdoc = PasteAndFormat.getPasteAndFormatXDoc();

            // Every child of Root is parsed, so each must carry a SkipFirstPara element or
            // fromXElement throws.
            foreach (XElement xe in xdoc.Root.Elements())
                pasteFormatDefs.Add(PasteFormatDef.fromXElement(xe));

            xdoc = null;
            return pasteFormatDefs.ToArray();
        }

        //
        // *** pasteFormat API ***
        //

        //IDs should be unique, is used as the primery-key. Format, Paste and FormatPaste are derived from here.
        public static PasteFormatDef getPasteFormatDefByID(string id) {
            // Returns null when no definition has this ID. The file is reread on every call.
            return PasteAndFormat.getPasteFormatDefs().FirstOrDefault(pfd => pfd.id == id);
        }

        //XML function, no hebrew
        public static string[] getPasteFormatIDs() {
            PasteFormatDef[] pasteFormatDefs = PasteAndFormat.getPasteFormatDefs();
            List<string> ids = new List<string>();
            foreach(PasteFormatDef pfd in pasteFormatDefs) {
                ids.Add(pfd.id);
            }
            // Sorted here, so callers get the same order whatever the order in the file.
            ids.Sort();
            return ids.ToArray();
        }

        //skips existing definitions (in case of duplicate tab-names etc)
        //0 - success
        //1 - replacement alreadt exists
        //-1 - an error occurred
        public static int add(PasteFormatDef pasteFormat) {
            foreach (PasteFormatDef pfd in PasteAndFormat.getPasteFormatDefs()) {
                // Equals compares IDs only, so a definition with an existing ID is not saved, even
                // if its other fields differ.
                if (pfd.Equals(pasteFormat))
                    return 1;
            }

            //if replacement is not found, add it.
            try {
                XDocument pasteAndFormatXDoc = PasteAndFormat.getPasteAndFormatXDoc();
                // New definitions are appended after the existing ones.
                pasteAndFormatXDoc.Root.Add(pasteFormat.toXElement());
                pasteAndFormatXDoc.Save(path);
                return 0;
            } catch (Exception) { return -1; } 

        }

        //replace the first element
        /// <param name="newId">if sent, the ID gets modified to newId</param>
        public static bool update(PasteFormatDef replacement, string newId = "")
        {
            try
            {
                //save old ID to find the element later.
                string oldId = replacement.id;

                XDocument pasteAndFormatXDoc = PasteAndFormat.getPasteAndFormatXDoc();
                // An empty newId keeps the current ID. The ID on the passed object is changed
                // before the lookup, so it stays changed even when this returns false.
                if (newId.Length > 0)
                    replacement.id = newId;

                // First throws when no element has oldId, or an element before the match has no ID
                // child. The catch turns that into false.
                pasteAndFormatXDoc.Root.Elements().First(element => (string)element.Elements("ID").First() == oldId).ReplaceWith(replacement.toXElement());

                pasteAndFormatXDoc.Save(path);
                return true;
            }
            catch (Exception) { return false; }
        }

        //removes the first element. Success==true, Error==false
        public static bool remove(string replacementId)
        {
            try
            {
                XDocument pasteAndFormatXDoc = PasteAndFormat.getPasteAndFormatXDoc();
                // Only the first element with this ID is removed. A missing ID throws inside First
                // and returns false.
                pasteAndFormatXDoc.Root.Elements().First(element => (string)element.Elements("ID").First() == replacementId).Remove();
                pasteAndFormatXDoc.Save(path);
                return true;
            } catch (Exception) { return false; }
        }
    } //closing PasteAndFormat class

} //closing namespace
