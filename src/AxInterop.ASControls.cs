/*
 * Hosts a COM ActiveX control, identified by its CLSID, inside a Windows Forms AxHost, so a form
 * can place it and script it from .NET code. Property reads, property writes and method calls go
 * straight to the typed COM interface held in ocx. COM event callbacks take the opposite path: the
 * COM object calls AxInstallEngineCtlEventMulticaster, which packs the arguments into one of the
 * event-argument classes and hands it to the control's matching Raise method, which invokes the
 * .NET event. AxHost drives the setup: AttachInterfaces fills ocx, CreateSink connects the event
 * sink, and DetachSink disconnects it. Each public property and method throws
 * InvalidActiveXStateException while ocx is null.
 */
namespace AxASControls {
    
    
    /// <summary>
    /// AxHost creates the COM object from this CLSID, and it matches the string passed to the base
    /// constructor below. DesignTimeVisible lets the control appear in the designer toolbox.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{6e449683-c509-11cf-aafa-00aa00b6015c}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxInstallEngineCtl : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Typed view of the hosted COM object. It stays null until AttachInterfaces succeeds, and
        /// every forwarding member checks it first.
        /// </summary>
        private ASControls.IInstallEngineCtl ocx;
        
        /// <summary>
        /// Sink object handed to the COM connection point in CreateSink. Keeping it in a field
        /// holds a reference to it for as long as the connection lasts.
        /// </summary>
        private AxInstallEngineCtlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle for the event connection. DetachSink uses it to unadvise, and it stays null if
        /// CreateSink never ran or failed before assignment.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Passes the CLSID, without braces, to AxHost, which uses it to create the underlying COM
        /// object.
        /// </summary>
        public AxInstallEngineCtl() : 
                base("6e449683-c509-11cf-aafa-00aa00b6015c") {
        }
        
        /// <summary>
        /// -525 is the stock ActiveX DISPID for ReadyState. Hidden serialization keeps the designer
        /// from writing this runtime-only value into generated form code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-525)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ReadyState {
            get {
                // Fails with the member name and access kind, so the caller can tell which access
                // was attempted before the COM object was attached.
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadyState", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each read is a fresh call into the COM object, and nothing is cached on the .NET
                // side.
                return this.ocx.ReadyState;
            }
        }
        
        /// <summary>
        /// Read-only status value taken from the COM object on every access. The wrapper does not
        /// interpret the integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5012)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int EngineStatus {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EngineStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EngineStatus;
            }
        }
        
        /// <summary>
        /// Write-only property with no getter, and Browsable(false) hides it from the property
        /// grid. The string is passed unchanged to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5008)]
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string BaseUrl {
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BaseUrl", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BaseUrl = value;
            }
        }
        
        /// <summary>
        /// Write-only like BaseUrl: hidden from the property grid, with its value forwarded
        /// unchanged to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5015)]
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string DownloadDir {
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DownloadDir", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DownloadDir = value;
            }
        }
        
        /// <summary>
        /// Read-only size reported by the COM object. No range checks or conversions are applied
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5009)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int TotalDownloadSize {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TotalDownloadSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TotalDownloadSize;
            }
        }
        
        /// <summary>
        /// Read-only size queried from the COM object on each access. It is returned as the raw
        /// integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5010)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int TotalDependencySize {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TotalDependencySize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TotalDependencySize;
            }
        }
        
        /// <summary>
        /// Each event below fires only through its internal Raise method, which the multicaster
        /// calls. Handlers therefore receive nothing unless CreateSink connected the sink.
        /// </summary>
        public event DInstallEngineCtlEvents_OnStartInstallExEventHandler OnStartInstallEx;
        
        public event DInstallEngineCtlEvents_OnComponentProgressEventHandler OnComponentProgress;
        
        public event DInstallEngineCtlEvents_OnCheckFreeSpaceEventHandler OnCheckFreeSpace;
        
        public event DInstallEngineCtlEvents_OnEngineProblemEventHandler OnEngineProblem;
        
        public event DInstallEngineCtlEvents_OnStopInstallEventHandler OnStopInstall;
        
        public event DInstallEngineCtlEvents_OnStopComponentEventHandler OnStopComponent;
        
        public event DInstallEngineCtlEvents_OnStartComponentEventHandler OnStartComponent;
        
        public event DInstallEngineCtlEvents_OnStartInstallEventHandler OnStartInstall;
        
        public event DInstallEngineCtlEvents_OnEngineStatusChangeEventHandler OnEngineStatusChange;
        
        public event DInstallEngineCtlEvents_OnProgressEventHandler OnProgress;
        
        public event DInstallEngineCtlEvents_OnReadyStateChangeEventHandler OnReadyStateChange;
        
        /// <summary>
        /// Forwards all three strings unchanged and returns the COM method's integer result without
        /// interpreting it.
        /// </summary>
        public virtual int SetSitesFile(string strUrl, string strRegion, string strLocale) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSitesFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetSitesFile(strUrl, strRegion, strLocale);
        }
        
        /// <summary>
        /// Passes the single string argument to the COM object and returns its integer result as
        /// is.
        /// </summary>
        public virtual int SetLocalCif(string strCif) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLocalCif", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetLocalCif(strCif);
        }
        
        /// <summary>
        /// Forwards lPad and returns the COM result. The same engine may also report results
        /// through the OnCheckFreeSpace event, which is delivered separately through the
        /// multicaster.
        /// </summary>
        public virtual int CheckFreeSpace(int lPad) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckFreeSpace", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.CheckFreeSpace(lPad);
        }
        
        /// <summary>
        /// Forwards dwAction to the COM object and returns nothing. Any outcome reaches the caller
        /// only as a COM exception or through events.
        /// </summary>
        public virtual void HandleEngineProblem(int dwAction) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HandleEngineProblem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.HandleEngineProblem(dwAction);
        }
        
        /// <summary>
        /// Forwards lFlag unchanged, and the flag's meaning is left entirely to the COM object.
        /// </summary>
        public virtual void FinalizeInstall(int lFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FinalizeInstall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.FinalizeInstall(lFlag);
        }
        
        /// <summary>
        /// Forwards lFlag to the COM object's Abort. The wrapper keeps no state of its own that
        /// would need resetting.
        /// </summary>
        public virtual void Abort(int lFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Abort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Abort(lFlag);
        }
        
        /// <summary>
        /// Forwards lFlag unchanged. Progress and completion from the COM side reach .NET code only
        /// through the events above.
        /// </summary>
        public virtual void ProcessComponents(int lFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProcessComponents", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ProcessComponents(lFlag);
        }
        
        /// <summary>
        /// Returns the COM object's integer answer for the given componentID without mapping it to
        /// a bool.
        /// </summary>
        public virtual int IsComponentInstalled(string componentID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsComponentInstalled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.IsComponentInstalled(componentID);
        }
        
        /// <summary>
        /// Forwards the component ID and action code as given and returns the COM result.
        /// </summary>
        public virtual int SetAction(string componentID, int lAction) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetAction(componentID, lAction);
        }
        
        /// <summary>
        /// The .NET name differs from the COM member it calls, ocx.get_Size. The exception reports
        /// the .NET name, Ctlget_Size.
        /// </summary>
        public virtual int Ctlget_Size(string componentID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Ctlget_Size", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_Size(componentID);
        }
        
        /// <summary>
        /// Returns the string from the COM object unchanged, so null or empty values pass through.
        /// </summary>
        public virtual string get_DisplayName(string componentID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_DisplayName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.get_DisplayName(componentID);
        }
        
        /// <summary>
        /// Forwards both file names to the COM object and returns nothing.
        /// </summary>
        public virtual void SetCifFile(string strCabName, string strCifName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCifFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetCifFile(strCabName, strCifName);
        }
        
        /// <summary>
        /// Builds the multicaster first, because the cookie constructor needs it as the sink
        /// object. It then advises the COM object's DInstallEngineCtlEvents connection point. Any
        /// exception is swallowed, so on failure no events arrive and no error surfaces.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxInstallEngineCtlEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ASControls.DInstallEngineCtlEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Unadvises the event connection. If cookie is null because CreateSink failed, the
        /// resulting exception is swallowed as well.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Casts the object from GetOcx to the typed interface. If the cast throws, the exception
        /// is swallowed and ocx stays null, so later members raise InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((ASControls.IInstallEngineCtl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Each Raise method checks for subscribers, so an event with no handlers is a silent no-op
        /// instead of a NullReferenceException. The sender is passed through unchanged.
        /// </summary>
        internal void RaiseOnStartInstallEx(object sender, DInstallEngineCtlEvents_OnStartInstallExEvent e) {
            if ((this.OnStartInstallEx != null)) {
                this.OnStartInstallEx(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers per-component progress to subscribers, and does nothing if none are attached.
        /// </summary>
        internal void RaiseOnComponentProgress(object sender, DInstallEngineCtlEvents_OnComponentProgressEvent e) {
            if ((this.OnComponentProgress != null)) {
                this.OnComponentProgress(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards the free-space report from the multicaster to any OnCheckFreeSpace handlers.
        /// </summary>
        internal void RaiseOnCheckFreeSpace(object sender, DInstallEngineCtlEvents_OnCheckFreeSpaceEvent e) {
            if ((this.OnCheckFreeSpace != null)) {
                this.OnCheckFreeSpace(sender, e);
            }
        }
        
        /// <summary>
        /// Invoked by the multicaster when the COM object reports a problem code.
        /// </summary>
        internal void RaiseOnEngineProblem(object sender, DInstallEngineCtlEvents_OnEngineProblemEvent e) {
            if ((this.OnEngineProblem != null)) {
                this.OnEngineProblem(sender, e);
            }
        }
        
        /// <summary>
        /// Invoked when the COM object signals the end of an install, with its result, text and
        /// status.
        /// </summary>
        internal void RaiseOnStopInstall(object sender, DInstallEngineCtlEvents_OnStopInstallEvent e) {
            if ((this.OnStopInstall != null)) {
                this.OnStopInstall(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the end-of-component notification to subscribers unchanged.
        /// </summary>
        internal void RaiseOnStopComponent(object sender, DInstallEngineCtlEvents_OnStopComponentEvent e) {
            if ((this.OnStopComponent != null)) {
                this.OnStopComponent(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the start-of-component notification to subscribers unchanged.
        /// </summary>
        internal void RaiseOnStartComponent(object sender, DInstallEngineCtlEvents_OnStartComponentEvent e) {
            if ((this.OnStartComponent != null)) {
                this.OnStartComponent(sender, e);
            }
        }
        
        /// <summary>
        /// Invoked from the COM OnStartInstall callback with the total size.
        /// </summary>
        internal void RaiseOnStartInstall(object sender, DInstallEngineCtlEvents_OnStartInstallEvent e) {
            if ((this.OnStartInstall != null)) {
                this.OnStartInstall(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards both status values received from the COM callback.
        /// </summary>
        internal void RaiseOnEngineStatusChange(object sender, DInstallEngineCtlEvents_OnEngineStatusChangeEvent e) {
            if ((this.OnEngineStatusChange != null)) {
                this.OnEngineStatusChange(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards percentDone exactly as the COM object reported it, without clamping.
        /// </summary>
        internal void RaiseOnProgress(object sender, DInstallEngineCtlEvents_OnProgressEvent e) {
            if ((this.OnProgress != null)) {
                this.OnProgress(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards the new ready state reported by the COM object.
        /// </summary>
        internal void RaiseOnReadyStateChange(object sender, DInstallEngineCtlEvents_OnReadyStateChangeEvent e) {
            if ((this.OnReadyStateChange != null)) {
                this.OnReadyStateChange(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Each event-argument class holds the COM callback's arguments in public fields, in the same
    /// order as the callback's parameters, with no validation.
    /// </summary>
    public class DInstallEngineCtlEvents_OnStartInstallExEvent {
        /// <summary>
        /// Both sizes are copied verbatim from the OnStartInstallEx callback.
        /// </summary>
        public int lTotalDLSize;
        public int lTotalInsSize;
        
        public DInstallEngineCtlEvents_OnStartInstallExEvent(int lTotalDLSize, int lTotalInsSize) {
            this.lTotalDLSize = lTotalDLSize;
            this.lTotalInsSize = lTotalInsSize;
        }
    }
    
    /// <summary>
    /// Argument holder for OnComponentProgress. Fields mirror the six callback parameters one to
    /// one.
    /// </summary>
    public class DInstallEngineCtlEvents_OnComponentProgressEvent {
        public string strID;
        public int lPhase;
        public string strName;
        public string strString;
        public int lSoFar;
        public int lTotal;
        
        public DInstallEngineCtlEvents_OnComponentProgressEvent(string strID, int lPhase, string strName, string strString, int lSoFar, int lTotal) {
            this.strID = strID;
            this.lPhase = lPhase;
            this.strName = strName;
            this.strString = strString;
            this.lSoFar = lSoFar;
            this.lTotal = lTotal;
        }
    }
    
    /// <summary>
    /// Argument holder for OnCheckFreeSpace: three string and int pairs, copied as received.
    /// </summary>
    public class DInstallEngineCtlEvents_OnCheckFreeSpaceEvent {
        public string chWin;
        public int dwWin;
        public string chInstall;
        public int dwInstall;
        public string chDL;
        public int dwDL;
        
        public DInstallEngineCtlEvents_OnCheckFreeSpaceEvent(string chWin, int dwWin, string chInstall, int dwInstall, string chDL, int dwDL) {
            this.chWin = chWin;
            this.dwWin = dwWin;
            this.chInstall = chInstall;
            this.dwInstall = dwInstall;
            this.chDL = chDL;
            this.dwDL = dwDL;
        }
    }
    
    /// <summary>
    /// Carries the single problem code from OnEngineProblem.
    /// </summary>
    public class DInstallEngineCtlEvents_OnEngineProblemEvent {
        public int lProblem;
        
        public DInstallEngineCtlEvents_OnEngineProblemEvent(int lProblem) {
            this.lProblem = lProblem;
        }
    }
    
    /// <summary>
    /// Carries the result, message string and status from OnStopInstall.
    /// </summary>
    public class DInstallEngineCtlEvents_OnStopInstallEvent {
        public int lResult;
        public string strString;
        public int lStatus;
        
        public DInstallEngineCtlEvents_OnStopInstallEvent(int lResult, string strString, int lStatus) {
            this.lResult = lResult;
            this.strString = strString;
            this.lStatus = lStatus;
        }
    }
    
    /// <summary>
    /// Carries the five OnStopComponent callback values unchanged.
    /// </summary>
    public class DInstallEngineCtlEvents_OnStopComponentEvent {
        public string strID;
        public int lResult;
        public int lPhase;
        public string strName;
        public int lStatus;
        
        public DInstallEngineCtlEvents_OnStopComponentEvent(string strID, int lResult, int lPhase, string strName, int lStatus) {
            this.strID = strID;
            this.lResult = lResult;
            this.lPhase = lPhase;
            this.strName = strName;
            this.lStatus = lStatus;
        }
    }
    
    /// <summary>
    /// Carries the component ID, total size and name from OnStartComponent.
    /// </summary>
    public class DInstallEngineCtlEvents_OnStartComponentEvent {
        public string strID;
        public int lTotalSize;
        public string strName;
        
        public DInstallEngineCtlEvents_OnStartComponentEvent(string strID, int lTotalSize, string strName) {
            this.strID = strID;
            this.lTotalSize = lTotalSize;
            this.strName = strName;
        }
    }
    
    /// <summary>
    /// Carries the total size from OnStartInstall.
    /// </summary>
    public class DInstallEngineCtlEvents_OnStartInstallEvent {
        public int lTotalSize;
        
        public DInstallEngineCtlEvents_OnStartInstallEvent(int lTotalSize) {
            this.lTotalSize = lTotalSize;
        }
    }
    
    /// <summary>
    /// Carries both values from OnEngineStatusChange.
    /// </summary>
    public class DInstallEngineCtlEvents_OnEngineStatusChangeEvent {
        public int newEngineStatus;
        public int substatus;
        
        public DInstallEngineCtlEvents_OnEngineStatusChangeEvent(int newEngineStatus, int substatus) {
            this.newEngineStatus = newEngineStatus;
            this.substatus = substatus;
        }
    }
    
    /// <summary>
    /// Carries the percent value from OnProgress as an int. No range is enforced here.
    /// </summary>
    public class DInstallEngineCtlEvents_OnProgressEvent {
        public int percentDone;
        
        public DInstallEngineCtlEvents_OnProgressEvent(int percentDone) {
            this.percentDone = percentDone;
        }
    }
    
    /// <summary>
    /// Carries the new ready state from OnReadyStateChange.
    /// </summary>
    public class DInstallEngineCtlEvents_OnReadyStateChangeEvent {
        public int newState;
        
        public DInstallEngineCtlEvents_OnReadyStateChangeEvent(int newState) {
            this.newState = newState;
        }
    }
    
    /// <summary>
    /// Every handler type takes the sender and one event-argument instance. The multicaster always
    /// passes the hosting control as sender.
    /// </summary>
    public delegate void DInstallEngineCtlEvents_OnStartInstallExEventHandler(object sender, DInstallEngineCtlEvents_OnStartInstallExEvent e);
    
    public delegate void DInstallEngineCtlEvents_OnComponentProgressEventHandler(object sender, DInstallEngineCtlEvents_OnComponentProgressEvent e);
    
    public delegate void DInstallEngineCtlEvents_OnCheckFreeSpaceEventHandler(object sender, DInstallEngineCtlEvents_OnCheckFreeSpaceEvent e);
    
    public delegate void DInstallEngineCtlEvents_OnEngineProblemEventHandler(object sender, DInstallEngineCtlEvents_OnEngineProblemEvent e);
    
    public delegate void DInstallEngineCtlEvents_OnStopInstallEventHandler(object sender, DInstallEngineCtlEvents_OnStopInstallEvent e);
    
    public delegate void DInstallEngineCtlEvents_OnStopComponentEventHandler(object sender, DInstallEngineCtlEvents_OnStopComponentEvent e);
    
    public delegate void DInstallEngineCtlEvents_OnStartComponentEventHandler(object sender, DInstallEngineCtlEvents_OnStartComponentEvent e);
    
    public delegate void DInstallEngineCtlEvents_OnStartInstallEventHandler(object sender, DInstallEngineCtlEvents_OnStartInstallEvent e);
    
    public delegate void DInstallEngineCtlEvents_OnEngineStatusChangeEventHandler(object sender, DInstallEngineCtlEvents_OnEngineStatusChangeEvent e);
    
    public delegate void DInstallEngineCtlEvents_OnProgressEventHandler(object sender, DInstallEngineCtlEvents_OnProgressEvent e);
    
    public delegate void DInstallEngineCtlEvents_OnReadyStateChangeEventHandler(object sender, DInstallEngineCtlEvents_OnReadyStateChangeEvent e);
    
    
    /// <summary>
    /// Implements the COM event interface that CreateSink registers. Each callback wraps its
    /// arguments in the matching event class and forwards it to the parent's internal Raise method.
    /// </summary>
    public class AxInstallEngineCtlEventMulticaster : ASControls.DInstallEngineCtlEvents {
        
        /// <summary>
        /// Back reference used to route every callback to the hosting control.
        /// </summary>
        private AxInstallEngineCtl parent;
        
        public AxInstallEngineCtlEventMulticaster(AxInstallEngineCtl parent) {
            this.parent = parent;
        }

        /// <summary>
        /// Forwards both sizes to the parent, passing the parent itself as sender.
        /// </summary>
        public virtual void OnStartInstallEx(int lTotalDLSize, int lTotalInsSize) {
            DInstallEngineCtlEvents_OnStartInstallExEvent e = new DInstallEngineCtlEvents_OnStartInstallExEvent(lTotalDLSize, lTotalInsSize);
            this.parent.RaiseOnStartInstallEx(parent, e);
        }
        
        /// <summary>
        /// Wraps all six progress arguments and raises OnComponentProgress on the parent.
        /// </summary>
        public virtual void OnComponentProgress(string strID, int lPhase, string strName, string strString, int lSoFar, int lTotal) {
            DInstallEngineCtlEvents_OnComponentProgressEvent e = new DInstallEngineCtlEvents_OnComponentProgressEvent(strID, lPhase, strName, strString, lSoFar, lTotal);
            this.parent.RaiseOnComponentProgress(parent, e);
        }
        
        /// <summary>
        /// Wraps the free-space report and raises OnCheckFreeSpace on the parent.
        /// </summary>
        public virtual void OnCheckFreeSpace(string chWin, int dwWin, string chInstall, int dwInstall, string chDL, int dwDL) {
            DInstallEngineCtlEvents_OnCheckFreeSpaceEvent e = new DInstallEngineCtlEvents_OnCheckFreeSpaceEvent(chWin, dwWin, chInstall, dwInstall, chDL, dwDL);
            this.parent.RaiseOnCheckFreeSpace(parent, e);
        }
        
        /// <summary>
        /// Wraps the problem code and raises OnEngineProblem on the parent.
        /// </summary>
        public virtual void OnEngineProblem(int lProblem) {
            DInstallEngineCtlEvents_OnEngineProblemEvent e = new DInstallEngineCtlEvents_OnEngineProblemEvent(lProblem);
            this.parent.RaiseOnEngineProblem(parent, e);
        }
        
        /// <summary>
        /// Wraps the stop-install values and raises OnStopInstall on the parent.
        /// </summary>
        public virtual void OnStopInstall(int lResult, string strString, int lStatus) {
            DInstallEngineCtlEvents_OnStopInstallEvent e = new DInstallEngineCtlEvents_OnStopInstallEvent(lResult, strString, lStatus);
            this.parent.RaiseOnStopInstall(parent, e);
        }
        
        /// <summary>
        /// Wraps the stop-component values and raises OnStopComponent on the parent.
        /// </summary>
        public virtual void OnStopComponent(string strID, int lResult, int lPhase, string strName, int lStatus) {
            DInstallEngineCtlEvents_OnStopComponentEvent e = new DInstallEngineCtlEvents_OnStopComponentEvent(strID, lResult, lPhase, strName, lStatus);
            this.parent.RaiseOnStopComponent(parent, e);
        }
        
        /// <summary>
        /// Wraps the start-component values and raises OnStartComponent on the parent.
        /// </summary>
        public virtual void OnStartComponent(string strID, int lTotalSize, string strName) {
            DInstallEngineCtlEvents_OnStartComponentEvent e = new DInstallEngineCtlEvents_OnStartComponentEvent(strID, lTotalSize, strName);
            this.parent.RaiseOnStartComponent(parent, e);
        }
        
        /// <summary>
        /// Wraps the total size and raises OnStartInstall on the parent.
        /// </summary>
        public virtual void OnStartInstall(int lTotalSize) {
            DInstallEngineCtlEvents_OnStartInstallEvent e = new DInstallEngineCtlEvents_OnStartInstallEvent(lTotalSize);
            this.parent.RaiseOnStartInstall(parent, e);
        }
        
        /// <summary>
        /// Wraps both status values and raises OnEngineStatusChange on the parent.
        /// </summary>
        public virtual void OnEngineStatusChange(int newEngineStatus, int substatus) {
            DInstallEngineCtlEvents_OnEngineStatusChangeEvent e = new DInstallEngineCtlEvents_OnEngineStatusChangeEvent(newEngineStatus, substatus);
            this.parent.RaiseOnEngineStatusChange(parent, e);
        }
        
        /// <summary>
        /// Wraps percentDone and raises OnProgress on the parent.
        /// </summary>
        public virtual void OnProgress(int percentDone) {
            DInstallEngineCtlEvents_OnProgressEvent e = new DInstallEngineCtlEvents_OnProgressEvent(percentDone);
            this.parent.RaiseOnProgress(parent, e);
        }
        
        /// <summary>
        /// Wraps the new state and raises OnReadyStateChange on the parent.
        /// </summary>
        public virtual void OnReadyStateChange(int newState) {
            DInstallEngineCtlEvents_OnReadyStateChangeEvent e = new DInstallEngineCtlEvents_OnReadyStateChangeEvent(newState);
            this.parent.RaiseOnReadyStateChange(parent, e);
        }
    }
}
