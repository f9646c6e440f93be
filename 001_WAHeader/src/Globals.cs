/*
 * Holds the add-in instance, the Word application factory and the ribbon collection as static,
 * process-wide references. The add-in and the factory can each be assigned only once: a second
 * assignment throws NotSupportedException. The ribbon collection is built lazily from the factory
 * on first read, so Factory must be set before Ribbons is used.
 */
namespace WAHeader {
    using Microsoft.VisualStudio.Tools.Applications;

    /// <summary>
    ///   Provides access to the application-level and document-level objects.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "16.0.0.0")]
    internal sealed class Globals {
        
        private static ThisAddIn _ThisAddIn;
        
        private static Microsoft.Office.Tools.Word.ApplicationFactory _factory;
        
        private static ThisRibbonCollection _ThisRibbonCollection;
        
        private Globals() {
        }
        
        internal static ThisAddIn ThisAddIn {
            get {
                return _ThisAddIn;
            }
            set {
                // Assignment succeeds only while the field is still null, so assigning null leaves
                // the property open for a later value.
                if ((_ThisAddIn == null)) {
                    _ThisAddIn = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Microsoft.Office.Tools.Word.ApplicationFactory Factory {
            get {
                return _factory;
            }
            set {
                if ((_factory == null)) {
                    _factory = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static ThisRibbonCollection Ribbons {
            get {
                // The collection is created on first access and cached. A null Factory at that
                // point throws.
                if ((_ThisRibbonCollection == null)) {
                    _ThisRibbonCollection = new ThisRibbonCollection(Globals.Factory.GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }
    }
}
