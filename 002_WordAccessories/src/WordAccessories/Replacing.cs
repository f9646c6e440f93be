using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Xml.Linq;

using Find = Microsoft.Office.Interop.Word.Find;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    public static class Replacing
    {
        private static string path = DefaultPath;

        /// <summary>
        /// ברירת מחדל - תיקייה ב-AppData, שם המסלול שבתוכה
        /// </summary>
        public static string DefaultFolder
        {
            get
            {
                // The folder is created on first read. Since path is initialized from DefaultPath,
                // this happens as soon as the type is first used.
                string p = System.IO.Path.Combine(ThisAddIn.myAppData, "Replacements");
                if (!Directory.Exists(p))
                    Directory.CreateDirectory(p);
                return p;
            }
        }
        /// <summary>
        /// ברירת מחדל - התיקייה שב-AppData
        /// </summary>
        public static string DefaultPath
        {
            get
            {
                return System.IO.Path.Combine(DefaultFolder, "Replacements.XML");
            }
        }
        /// <summary>
        /// מסלול המקובץ
        /// </summary>
        public static string Path
        {
            get
            { 
                return path;
            }
            set
            { 
                if (value == path) 
                    return; // כלום לא ישתנה!
                if (value == "")
                    value = DefaultPath;
                var oldPath = path;
                path = value;
                // Loading may itself switch path to DefaultPath when the given file does not
                // exist, creating that file from resources. Such a value therefore ends as the
                // default path with no message. Only a file that fails to load restores the old
                // path.
                if (getReplacementsXDoc() == null) // קובץ לא תקין
                {
                    ThisAddIn.showMessageOKOnly("נראה שהקובץ אינו בפורמט המתאים!");
                    path = oldPath;
                }
            }
        }

        /// <summary>
        /// מטעין קובץ XML של החלפות
        /// </summary>
        /// <returns>אם התהליך נכשל - ימצא ערך ריק</returns>
        private static XDocument getReplacementsXDoc(bool newFile = false)
        {
            try
            {
                // A missing file falls back to the default path. If that file is missing too, it
                // is created from the embedded Replacements resource.
                if (!File.Exists(path))
                    path = DefaultPath;
                if (!File.Exists(path))
                {
                    var sw = new System.IO.StreamWriter(path);
                    sw.Write(Properties.Resources.Replacements);
                    sw.Close();
                }

                // Any error, including malformed XML, yields null, which callers take as an
                // unusable file.
                return XDocument.Load(path);
            }
            catch (Exception) {return null;}
        }

        /// <summary>
        /// יוצר קובץ החלפות חדש ועובר אליו
        /// </summary>
        /// <param name="fullPath"></param>
        public static void createNewFile(string fullPath)
        {
            // This overwrites any file already at fullPath and switches to it without the load
            // check that the Path setter does.
            var doc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                new XElement("Root"));
            doc.Save(fullPath);
            path = fullPath;
        }


        /// <summary>
        /// מחזיר מערכת חלופית של נתונים כאשר קובץ החלפות פגום
        /// </summary>
        private static Replacement[] getDefaultReplacements()
        {
            var replacements = new List<Replacement>() // נתונים גרועים - יילקחו בהחלט אם אין מסלול תקני
            {
                new Replacement("/תיקונים ומ\"מ/", "(/)(*)(/)", "(\\2)", 
                true, "גוף טקסט 3", false, "", "", 0, 0, 
                "הופך קודים של פרוייקט השו\"ת לעיצוב", "יבוא מפרוייקט השו\"ת", false),
                new Replacement("+הוספות+", "(+)(*)(+)", "(\\2)",
                true, "גוף טקסט 2", false, "", "", 0, 0,                 
                "הופך קודים של פרוייקט השו\"ת לעיצוב", "יבוא מפרוייקט השו\"ת", false),
                new Replacement("=הסרת פענוח ר\"ת=", " =*=", "",
                true, "", false, "", "", 0, 0, 
                "הופך קודים של פרוייקט השו\"ת לעיצוב", "יבוא מפרוייקט השו\"ת", false) // גרוע
            };
            return replacements.ToArray();
        }

        /// <summary>
        /// מחזיר את כל ההחלפות שנמצאות בקובץ החלפות של המשתמש
        /// </summary>
        /// <param name="group">מסנן את ההחלפות שאינן בקבוצה זו - אם מציינים ריק יוחזרו כל ההחלפות</param>
        /// <returns></returns>
        public static Replacement[] getReplacements(string group = "") // IDs
        {
            var replacements = new List<Replacement>();
            XDocument replacementsDoc = getReplacementsXDoc();
            // An unreadable file yields the built-in defaults rather than an empty list, so
            // callers never see the load failure.
            if (replacementsDoc == null) return getDefaultReplacements();
            Replacement r;
            foreach (var repE in replacementsDoc.Root.Elements())
            {
                r = Replacement.fromXElement(repE);
                // An empty group returns every replacement.
                if (group == "" || r.group == group)
                    replacements.Add(r);
            } 
            replacementsDoc = null;
            return replacements.ToArray();
        }
        public static Replacement getReplacementByID(string id)
        {
            return getReplacements().FirstOrDefault(rep => rep.id == id);
        }

        /// <summary>
        /// מחזיר את כל המזהים של ההחלפות שנמצאות בקובץ החלפות של המשתמש
        /// </summary>
        /// <param name="group">מסנן את ההחלפות שאינן בקבוצה זו - אם מציינים ריק יוחזרו כל ההחלפות</param>
        /// <returns></returns>
        public static string[] getReplacementsIDs(string group = "") // IDs
        {
            Replacement[] replacements = getReplacements(group);
            List<string> ids = new List<string>();
            foreach (var r in replacements)
            {
                ids.Add(r.id);
            }
            ids.Sort();
            return ids.ToArray();
        }


        /// <summary>
        /// מחזיר את את כל הקבוצות שנמצאות בקובץ החלפות של המשתמש
        /// </summary>
        /// <returns></returns>
        public static string[] getGroups()
        {
            Replacement[] replacements = getReplacements();
            List<string> groups = new List<string>();
            foreach (var rep in replacements)
            {
                if (!groups.Contains(rep.group)) groups.Add(rep.group);
            }
            return groups.ToArray();
        }


        /// <summary>
        /// מוסיף החלפה ייחודית לקובץ החלפות משתמש
        /// </summary>
        /// <param name="replacement"></param>
        /// <returns>0 - תהליך הצליח | 1-מזהה קיים (צריך לשנות) | 2-החלפה דומה (לא מוסיף כפילות) | -1 - כשל כללי</returns>
        public static int add(Replacement replacement)
        {
            var reps = getReplacements();
            foreach (Replacement r in reps)
            {
                // The ID check comes first for each entry, so a clashing ID returns 1 even if a
                // later entry is equal.
                if (r.id == replacement.id)
                    return 1;
                if (r.Equals(replacement))
                    return 2;
            }
            try
            {
                // The file is loaded again here. If it cannot be read, the null document throws
                // and -1 is returned.
                var repDoc = getReplacementsXDoc();
                repDoc.Root.Add(replacement.toXElement());
                repDoc.Save(path);
                return 0;
            }
            catch (Exception) {return -1;}
        }
        /// <summary>
        /// מוסיף מערך החלפות ייחודיות לקובץ החלפות משתמש
        /// </summary>
        /// <param name="newReps"></param>
        /// <returns>מספר ההחלפות שנוספו (החלפה זהה לקיימת אינה נוספת, ולמזהה קיים נוסף _1) | 1- - כשל כללי</returns>
        public static int add(Replacement[] newReps)
        {
            var repDoc = getReplacementsXDoc();
            var reps = getReplacements();
            Replacement rep = null;
            bool found = false;
            int added = 0;

            foreach (var newRep in newReps) // for everyNewReplacement
            {
                // checking if this already find in the current Replacemnts file
                for (int i = 0; i < reps.Length; i++) // for EveryRep in current replacmnets to check
                {
                    rep = reps[i];
                    // An equal replacement is skipped entirely, whatever its ID.
                    found = rep.Equals(newRep);
                    if (found)
                    {
                        break; // this NewRep is already found in the current Replacemnts file, so go to next
                    }
                }
                if(!found) // if not found, add it
                {
                    for (int i = 0; i < reps.Length; i++) // each repcurrent again
                    {
                        rep = reps[i];
                        if (rep.id == newRep.id) // if IDs similliar in the two reps . somthing needs to be changed
                        {
                            // Suffixes stack until the ID is free: "a" becomes "a_1", then
                            // "a_1_1". Only IDs already in the file are checked, not others in the
                            // same batch, and the caller's object is changed.
                            newRep.id += "_1";
                            // This is set to -1 because the loop increment brings it to 0, which
                            // restarts the scan with the new ID.
                            i = -1; // restart to find if this ID similliar to the current replacemnts IDs
                        }
                    }
                    repDoc.Root.Add(newRep.toXElement());
                    added += 1;
                }
            }

            try
            {
                repDoc.Save(path);
                return added;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// מעדכן החלפה המצויה בקובץ החלפות משתמש
        /// </summary>
        /// <param name="replacement"></param>
        /// <param name="newId">מזהה חדש, ריק אם אין להחליף</param>
        /// <returns>האם התהליך הצליח</returns>
        public static bool update(Replacement replacement, string newId = "")
        {
            try
            {
                var oldId = replacement.id;
                var repDoc = getReplacementsXDoc();
                // The new ID is set on the caller's object before the lookup, which still uses the
                // old ID. A missing ID makes First throw, and the method returns false.
                if (newId.Length > 0) replacement.id = newId;
                repDoc.Root.Elements().First(element => (string)element.Elements("ID").First() == oldId).ReplaceWith(replacement.toXElement());
                repDoc.Save(path);
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// מסיר החלפה המצויה בקובץ החלפות משתמש
        /// </summary>
        /// <param name="replacementId"></param>
        /// <returns></returns>
        public static bool remove(string replacementId)
        {
            try
            {
                var repDoc = getReplacementsXDoc();
                repDoc.Root.Elements().First(element => (string)element.Elements("ID").First() == replacementId).Remove();
                repDoc.Save(path);
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// מסיר תחת מערך מזהים החלפות מצויות בקובץ החלפות משתמש
        /// </summary>
        /// <param name="replacementsId"></param>
        /// <returns></returns>
        public static bool remove(string[] replacementsId)
        {
            try
            {
                var repDoc = getReplacementsXDoc();
                // Any ID not found throws before Save, so the file either loses all the given IDs
                // or stays untouched.
                foreach (var item in replacementsId)
                    repDoc.Root.Elements().First(element => (string)element.Elements("ID").First() == item).Remove();
                repDoc.Save(path);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// דורס את קובץ ההחלפות עם ההחלפות המופיעות במערך ארגומנטים
        /// </summary>
        public static bool save(Replacement[] replacements)
        {
            try
            {
                XDocument repDoc = getReplacementsXDoc();
                // RemoveAll drops the root's attributes too, not only its child elements.
                repDoc.Root.RemoveAll();
                foreach (Replacement rep in replacements)
                {
                    repDoc.Root.Add(rep.toXElement());
                }
                repDoc.Save(path);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// בודק אם יש סימני חלפות בטווח. אם יש - מחליף אותם בחלופים המוגדרים בקובץ החלפות של המשתמש
        /// </summary>
        /// <param name="rangeSearched">טווח לעבודה. אם לא יצויין - הטקסט שנבחר, ובהעדר בחירה - המסמך כולו</param>
        /// <param name="undoText">הודעה שתופיע בלחצן של עורך וורד בעת ביטול פעולה</param>
        /// <returns></returns>
        public static bool replace(
            Replacement[] replacements,
            Word.Range rangeSearched = null, string undoText = "", bool askForCreationStyle = false, bool charStyleType = false)
        {
            Word.Application app = ThisAddIn.app;
            // An empty document still holds its final paragraph mark, so a length below 2 means
            // there is no text.
            if (app.Documents.Count == 0) return false;
            else if (app.ActiveDocument.Content.StoryLength < 2) return false; // טקסט ריק

            if (app.ActiveDocument.Saved) // added 11-6-19
            {
                Microsoft.Office.Core.DocumentProperty comments = app.ActiveDocument.BuiltInDocumentProperties["Comments"];
                // The two writes cancel out: "note" becomes "notea" and then "note" again, and a
                // null value ends as "". The visible value is unchanged, but the property has
                // still been written, and this happens only while the document counts as saved.
                comments.Value = (comments.Value as string) + "a";
                comments.Value = ((string)comments.Value).Substring(0, ((string)comments.Value).Length - 1);
            }

            Word.Selection sel = app.Selection;
            bool output = false;

            List<Word.Range> ranges;
            if (rangeSearched != null)
            {
                ranges = new List<Word.Range>();
                ranges.Add(rangeSearched);
            }
            else
            {
                ranges = ThisAddIn.getRanges(false);
            }



            // The undo start and end bracket the whole loop. Exceptions are caught below, so
            // screen updating and the undo record are always closed.
            if (undoText.Length > 0) ThisAddIn.undoRecordStart(undoText);
            app.ScreenUpdating = false;
            try
            {

                foreach (var rng in ranges) // every range
                {
                    Find f = rng.Find;

                    foreach (var r in replacements) // every replacement, in turn
                    {
                        f.MatchWildcards = r.matchWildcards;
                        // One Find object serves every replacement of a range, so formatting left
                        // from the previous replacement must be cleared first.
                        f.Replacement.ClearFormatting();

                        if (r.TextBefore != "" || r.TextAfter != "")
                        {
                            f.MatchWildcards = true;
                            // The before and after texts become wildcard groups around the find.
                            // For example, before "<", find "x" and after ">" give "(<)(x)(>)".
                            // With only one of them present, the find is group 1 or group 2.
                            f.Text =
                                $"{ (r.TextBefore != "" ? $"({r.TextBefore})" : "") }" +
                                $"({r.find})" + (r.TextAfter != "" ? $"({r.TextAfter})" : "");

                            if (r.hideCodes <= 1) // regular or hide
                            {
                                // This marks the match in place instead of replacing it, so "<x>"
                                // becomes "<RepFromxRepUntil>". The group numbers depend on which
                                // of the before and after groups exist.
                                f.Replacement.Text =
                                    $"{ (r.TextBefore != "" ? @"\1RepFrom\2" : @"\1") }" +
                                    $"{ (r.TextAfter != "" ? (r.TextBefore != "" ? @"RepUntil\3" : @"RepUntil\2" ) : "" ) }";
                                
                                if(f.Execute2007(Replace: Word.WdReplace.wdReplaceAll))
                                {
                                    // The second pass looks only for the marked text, so the real
                                    // replacement never touches a find outside its before/after
                                    // context. This Find also serves the style, highlight and main
                                    // Execute below.
                                    f.Text = $"{ (r.TextBefore != "" ? "RepFrom" : "" ) }{r.find}{ (r.TextAfter != "" ? "RepUntil" : "") }"; // find
                                    f.Replacement.Text = r.replace;  // replace
                                    // here we set a diffrenet find, so we can run this without consequences later ->
                                }
                                else // didn't find new find
                                {
                                    // Nothing matched the context, so the style, highlight, main
                                    // replace and marker cleanup are all skipped for this
                                    // replacement.
                                    continue;
                                }
                                
                            }

                            if (r.hideCodes == 2) // normal
                            {
                                // hideCodes 2 keeps only the find group and drops the delimiters,
                                // so "<x>" found by "(<)(x)(>)" leaves "x". Wildcards stay on here
                                // because the group references need them.
                                f.Replacement.Text = $"{ (r.TextBefore != "" ? @"\2" : @"\1" ) }";
                            }

                            // Only for hideCodes 0 and 1 does the find go back to the
                            // replacement's own wildcard mode. hideCodes 2 keeps wildcards on for
                            // its group pattern.
                            if (r.hideCodes <= 1) f.MatchWildcards = r.matchWildcards;
                        }
                        else // no before and no after + group
                        {
                            f.Text = r.find; f.Replacement.Text = r.replace;
                        }

                        if (r.applyStyle.Length > 0)
                        {
                            // A replace-none Execute tells whether anything matches. On success it
                            // narrows rng to the match, which is why rng is widened again below.
                            if(f.Execute2007(Replace: Word.WdReplace.wdReplaceNone) == false)
                            {
                                continue;
                            }

                            // The range is reset to the selection, or to its whole story when
                            // nothing is selected, and not to its bounds before the search.
                            if (sel.Type == Word.WdSelectionType.wdSelectionNormal)
                                rng.SetRange(sel.Range.Start, sel.Range.End);
                            else rng.WholeStory();

                            Word.Style applyNormalStyle = ThisAddIn.getStyle(r.applyStyle, true,
                                charStyleType ? Word.WdStyleType.wdStyleTypeCharacter : Word.WdStyleType.wdStyleTypeLinked);
                            // A linked paragraph style would restyle whole paragraphs, while its
                            // linked character style formats only the matched text.
                            if (applyNormalStyle.Type == Word.WdStyleType.wdStyleTypeParagraph && applyNormalStyle.Linked) // is linked?
                                applyNormalStyle = applyNormalStyle.LinkStyle; // force to char type
                            f.Replacement.Style = applyNormalStyle;
                        }

                        if (r.highlight > 0)
                        {
                            // Highlight = -1 turns on highlighting in the application's default
                            // color, so that option has to be set first. It stays changed after
                            // this method returns.
                            app.Options.DefaultHighlightColorIndex = getColorIndex(r.highlight);
                            f.Replacement.Highlight = -1;
                        }


                        // no befor/after in this part
                        output = f.Execute2007(Replace: Word.WdReplace.wdReplaceAll) || output;


                        // now for before and after
                        if (r.TextBefore != "" || r.TextAfter != "")
                        {
                            if (r.hideCodes <= 1) // normal and with hide
                            {
                                // This removes markers the main pass left behind, for example
                                // where the marked text did not match the find in the
                                // replacement's own wildcard mode.
                                f.Text = $"RepFrom";
                                f.Replacement.Text = "";
                                // This clears the style and highlight set above, so removing the
                                // markers does not format anything.
                                f.Replacement.ClearFormatting();
                                if (r.TextBefore != "")
                                    f.Execute2007(Replace: Word.WdReplace.wdReplaceAll);
                                f.Text = $"RepUntil";
                                if(r.TextAfter != "")
                                    f.Execute2007(Replace: Word.WdReplace.wdReplaceAll);
                            }

                            if (r.hideCodes == 1) // hide
                            {
                                f.Text = r.TextBefore;
                                f.Replacement.Text = "";
                                f.Replacement.ClearFormatting();
                                // With empty replacement text and a format set, Word keeps the
                                // found before/after text and only makes it hidden.
                                f.Replacement.Font.Hidden = -1;
                                f.Execute2007(Replace: Word.WdReplace.wdReplaceAll);
                                f.Text = r.TextAfter;
                                f.Execute2007(Replace: Word.WdReplace.wdReplaceAll);
                            }

                            // The group pass has already stripped the delimiters, so the find runs
                            // again in the replacement's own wildcard mode to apply the actual
                            // replacement.
                            if (r.hideCodes == 2 && r.replace != "") // normal
                            {
                                f.Text = r.find; f.Replacement.Text = r.replace; f.MatchWildcards = r.matchWildcards; // find again
                                f.Execute2007(Replace: Word.WdReplace.wdReplaceAll);
                            }
                        }


                        
                    }
                }
            }
            catch (Exception ex){ ThisAddIn.writeToLog($"Replace Error: {ex.Message}"); }

            app.ScreenUpdating = true;
            if (undoText.Length > 0) ThisAddIn.UndoRecordEnd(undoText);
            return output;
        }

        /// <summary>
        /// מחליף טקסט לפי הנתונים שקיבל
        /// </summary>
        /// <param name="range"></param>
        /// <param name="findText"></param>
        /// <param name="replaceText"></param>
        /// <param name="matchWildcards"></param>
        /// <param name="applyStyle"></param>
        /// <returns></returns>
        public static bool replace(Word.Range range, string findText, string replaceText,
            bool matchWildcards, string applyStyle = "", bool askForCreationStyle = false, bool charStyleType = false, string undoText = "")
        {
            Replacement[] r = new Replacement[] { new Replacement("",
                findText, replaceText, matchWildcards, applyStyle, askForCreationStyle,
                "", "", 0, 0, "", "", false) };
            return replace(r, range, undoText, askForCreationStyle, charStyleType);
        }

        /// <summary>
        /// replaces a number to wdColorIndex by giving the color index from the Highlight Combo Box
        /// </summary>
        /// <param name="cmbBoxIndex"></param>
        /// <returns></returns>
        public static Word.WdColorIndex getColorIndex(int cmbBoxIndex)
        {
            switch (cmbBoxIndex)
            {
                case 0:
                    return Word.WdColorIndex.wdAuto;
                case 1:
                    return Word.WdColorIndex.wdYellow;
                case 2:
                    return Word.WdColorIndex.wdBrightGreen;
                case 3:
                    return Word.WdColorIndex.wdTurquoise;
                case 4:
                    return Word.WdColorIndex.wdPink;
                case 5:
                    return Word.WdColorIndex.wdBlue;
                case 6:
                    return Word.WdColorIndex.wdRed;
                // Out-of-range values fall back to automatic color, the same as 0.
                default:
                    return Word.WdColorIndex.wdAuto;
            }
        }

        public static List<Replacement> copiedReps = new List<Replacement>();

    }
}
