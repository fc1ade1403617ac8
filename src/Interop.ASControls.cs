/*
 * Declares the COM interfaces through which the control wrapper reaches the engine:
 * IInstallEngineCtl for its properties and methods, and DInstallEngineCtlEvents for the calls the
 * engine makes on each advised sink.
 */
namespace ASControls {
    
    
    /// <summary>
    /// The engine's interface, with the members AxInstallEngineCtl forwards to, in the forms it
    /// calls them.
    /// </summary>
    public interface IInstallEngineCtl {
        
        int ReadyState { get; }
        
        int EngineStatus { get; }
        
        /// <summary>
        /// BaseUrl and DownloadDir have setters only, so neither can be read back through this
        /// interface.
        /// </summary>
        string BaseUrl { set; }
        
        string DownloadDir { set; }
        
        int TotalDownloadSize { get; }
        
        int TotalDependencySize { get; }
        
        int SetSitesFile(string strUrl, string strRegion, string strLocale);
        
        int SetLocalCif(string strCif);
        
        int CheckFreeSpace(int lPad);
        
        void HandleEngineProblem(int dwAction);
        
        void FinalizeInstall(int lFlag);
        
        void Abort(int lFlag);
        
        void ProcessComponents(int lFlag);
        
        int IsComponentInstalled(string componentID);
        
        int SetAction(string componentID, int lAction);
        
        /// <summary>
        /// Called through the wrapper as Ctlget_Size, as the example and the tests do.
        /// </summary>
        int get_Size(string componentID);
        
        string get_DisplayName(string componentID);
        
        void SetCifFile(string strCabName, string strCifName);
    }
    
    /// <summary>
    /// The engine's event interface, which the sink advised on its connection point implements.
    /// </summary>
    public interface DInstallEngineCtlEvents {
        
        /// <summary>
        /// Carries the download and install totals, which the example logs as KB.
        /// </summary>
        void OnStartInstallEx(int lTotalDLSize, int lTotalInsSize);
        
        /// <summary>
        /// Reports a component's progress as lSoFar out of lTotal.
        /// </summary>
        void OnComponentProgress(string strID, int lPhase, string strName, string strString, int lSoFar, int lTotal);
        
        /// <summary>
        /// Three pairs of a drive and a size; the example logs chDL and dwDL as the download drive
        /// and the KB it needs.
        /// </summary>
        void OnCheckFreeSpace(string chWin, int dwWin, string chInstall, int dwInstall, string chDL, int dwDL);
        
        void OnEngineProblem(int lProblem);
        
        void OnStopInstall(int lResult, string strString, int lStatus);
        
        void OnStopComponent(string strID, int lResult, int lPhase, string strName, int lStatus);
        
        void OnStartComponent(string strID, int lTotalSize, string strName);
        
        void OnStartInstall(int lTotalSize);
        
        void OnEngineStatusChange(int newEngineStatus, int substatus);
        
        void OnProgress(int percentDone);
        
        void OnReadyStateChange(int newState);
    }
}
