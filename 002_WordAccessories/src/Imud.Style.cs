using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories
{
    internal static partial class Imud
    {
        /// <summary>
        /// Creates the paragraph style "FirstWord" that firstWord applies to the opening word
        /// it puts on a line of its own: based on Normal, its text bold.
        /// </summary>
        private static void createStyle()
        {
            Word.Style s = app.ActiveDocument.Styles.Add("FirstWord", WdStyleType.wdStyleTypeParagraph);
            s.set_BaseStyle(WdBuiltinStyle.wdStyleNormal);
            s.Font.Bold = 1;
            s.Font.BoldBi = 1;
        }
    }
}
