// Stand-in for VSTO's Word factory (Microsoft.Office.Tools.Word), written for this project: VSTO can't run here.
namespace Microsoft.Office.Tools.Word
{
    /// <summary>The factory VSTO hands to a Word add-in (ThisAddIn's constructor, Globals.Factory).</summary>
    public class ApplicationFactory : Microsoft.Office.Tools.Factory
    {
    }
}
