// Stand-in for the VSTO runtime (Microsoft.VisualStudio.Tools.Applications.Runtime), written for this project: VSTO can't run here.
namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    /// <summary>How the host starts and stops an add-in.</summary>
    public interface IEntryPoint
    {
        void Initialize();

        void InitializeDataBindings();

        void FinishInitialization();

        void OnShutdown();
    }
}
