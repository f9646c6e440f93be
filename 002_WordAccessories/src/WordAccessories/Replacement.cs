/*
 * Holds one find-and-replace rule and its display settings, and moves it to and from an XML
 * "Replacement" element whose child names match the fields. fromXElement and toXElement are the
 * two ends of that round trip. Both execute overloads pass the rule to Replacing.replace. Equality
 * compares the rule's content fields, while the hash uses only id, which equal rules share.
 */
using System;
using System.Xml.Linq;

namespace WordAccessories
{
    public class Replacement
    {
        public string id = "";
        public string find = "";
        public string replace = "";
        public string applyStyle = "";
        public string TextBefore;
        public string TextAfter;
        public string description;
        public string group;
        public bool matchWildcards;
        public bool askForCreationStyle;
        public bool isChecked;
        public int hideCodes;
        public int highlight;

        public Replacement(string id, string findText, string replaceText, bool matchWildcards, string applyStyle = "", bool askForCreationStyle = false, string TextBefore = "", string TextAfter = "", int hideCodes = 0, int highlight = 0, string description = "", string group = "", bool isChecked = false)
        {

            // Null id, find, replace and applyStyle keep their "" defaults; the other strings may
            // stay null.
            if (id != null) this.id = id;
            if (findText != null) this.find = findText;
            if (replaceText != null) this.replace = replaceText;
            if (applyStyle != null) this.applyStyle = applyStyle;
            this.askForCreationStyle = askForCreationStyle;
            this.matchWildcards = matchWildcards;
            this.TextBefore = TextBefore;
            this.TextAfter = TextAfter;
            this.hideCodes = hideCodes;
            this.highlight = highlight;
            this.description = description;
            this.group = group;
            this.isChecked = isChecked;
        }
        public static Replacement fromXElement(XElement element)
        {
            // Missing string elements come back as null. A missing MatchWildcards,
            // AskForCreationStyle, HideCodes or Highlight element makes the bool or int conversion
            // throw. Only IsChecked is optional and falls back to false.
            return new Replacement(
                (string)element.Element("ID"),
                (string)element.Element("FindText"),
                (string)element.Element("ReplaceText"),
                (bool)element.Element("MatchWildcards"),
                (string)element.Element("ApplyStyle"),
                (bool)element.Element("AskForCreationStyle"),
                (string)element.Element("TextBefore"),
                (string)element.Element("TextAfter"),
                (int)element.Element("HideCodes"),
                (int)element.Element("Highlight"),
                (string)element.Element("Description"),
                (string)element.Element("Group"),
                element.Element("IsChecked") != null && (bool)element.Element("IsChecked")
                );
        }
        public XElement toXElement()
        {
            // A null string field is written as an empty element, so it reads back as "" rather
            // than null.
            return new XElement("Replacement",
                new XElement("ID", this.id),
                new XElement("FindText", this.find),
                new XElement("ReplaceText", this.replace),
                new XElement("MatchWildcards", this.matchWildcards),
                new XElement("ApplyStyle", this.applyStyle),
                new XElement("AskForCreationStyle", this.askForCreationStyle),
                new XElement("TextBefore", this.TextBefore),
                new XElement("TextAfter", this.TextAfter),
                new XElement("HideCodes", this.hideCodes),
                new XElement("Highlight", this.highlight),
                new XElement("Description", this.description),
                new XElement("Group", this.group),
                new XElement("IsChecked", this.isChecked));
        }
        public bool execute()
        {
            // Sends this rule alone, as a one-element array, to the array overload of
            // Replacing.replace.
            return Replacing.replace(new Replacement[] { this }, null, "החלפה באמצעות 'עזרים לוורד'");
        }
        public bool execute(Microsoft.Office.Interop.Word.Range range)
        {
            // Only the find, replace, wildcard and style settings reach Replacing.replace here;
            // TextBefore, TextAfter, hideCodes and highlight are not passed.
            return Replacing.replace(range, find, replace, matchWildcards, applyStyle, askForCreationStyle, false, "");
        }
        private static double nullZero(string numberString)
        {
            // TryParse writes 0 when parsing fails, so null or non-numeric text returns 0.
            double d = 0;
            double.TryParse(numberString, out d);
            return d;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
                return false;
            Replacement r = (Replacement)obj;
            // group, isChecked and askForCreationStyle are left out, so rules that differ only in
            // those still compare equal.
            return (id == r.id) && (description == r.description) && (matchWildcards == r.matchWildcards) && (find == r.find)
                 && (replace == r.replace) && (applyStyle == r.applyStyle) && (TextBefore == r.TextBefore) && (TextAfter == r.TextAfter) && (hideCodes == r.hideCodes) && (highlight == r.highlight);
        }

        // override object.GetHashCode
        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
    }
}
