using System;
using System.Xml.Linq;

namespace WordAccessories
{
    /// <summary>
    /// This contains the information about a single paste-and-format definition.
    /// </summary>
    public class PasteFormatDef
    {
        public string id = ""; //Primary key of the definition

        public string applyStyle = "";
        public string operations = ""; //SubRoutines to perform with this FormatDefintion
        public bool skipFirstPara = false; //for example definitions containing tabs at start. take care when using.

        //Constructor - creates a replacement with the defaults
        //there is no default constructor.
        public PasteFormatDef(string id, string applyStyle = "", string operations = "", bool skipFirstPara = false)
        {
            // Null arguments leave the "" defaults, so fromXElement can pass missing string
            // elements straight through.
            if (id != null) this.id = id;
            if (applyStyle != null) this.applyStyle = applyStyle;
            if (operations != null) this.operations = operations;
            this.skipFirstPara = skipFirstPara;
        }

        public static PasteFormatDef fromXElement(XElement element)
        {
            // A missing ID, ApplyStyle or Operations element casts to null and becomes "". A
            // missing SkipFirstPara makes the bool cast throw.
            return new PasteFormatDef((string)element.Element("ID"), (string)element.Element("ApplyStyle"),
                    (string)element.Element("Operations"), (bool)element.Element("SkipFirstPara"));
        }
        public XElement toXElement()
        {
            // These element names must match the ones fromXElement reads. SkipFirstPara is written
            // as "true" or "false".
            return new XElement("PasteFormat",
                new XElement("ID", this.id),
                new XElement("ApplyStyle", this.applyStyle),
                new XElement("Operations", this.operations),
                new XElement("SkipFirstPara", this.skipFirstPara));
        }

        //compare two objects by their ID
        public override bool Equals(Object obj)
        {
            // If parameter cannot be cast to PasteFormatDef return false.
            if (obj == null || GetType() != obj.GetType())
                return false;

            // Return true if the fields match:
            PasteFormatDef p = (PasteFormatDef)obj;
            // Only the ID counts, so two definitions with different styles or operations are still
            // equal.
            return (this.id == p.id);
        }

        /// <summary>
        /// Hashes the same field Equals compares. Changing id afterwards changes the hash.
        /// </summary>
        public override int GetHashCode() {
            return this.id.GetHashCode();
        }
    }
}
