// Stand-in for the install engine, the ActiveX control registered for the CLSID
// {6e449683-c509-11cf-aafa-00aa00b6015c}, which is a Windows component and can't be had here.
// The AxHost stand-in creates it for AxInstallEngineCtl. It raises its events on the advised
// sinks synchronously, before the call that causes them returns.
//
// A component list is a text file, one component a line, its fields separated by ';':
//     ID;display name;size in KB;file under BaseUrl;IDs it depends on, separated by ','
// Blank lines and lines starting with '#' are passed over. A sites file has one site a line:
//     region;locale;base URL
// BaseUrl and the URLs in a sites file are local folders or file:// URLs.
//
// ReadyState is 0 until a list is loaded, then 4 (complete). EngineStatus is 0 until a list is
// loaded, 1 when a list is loaded and no install runs, 2 while ProcessComponents installs, and
// 3 when FinalizeInstall has ended the install.
// The methods that return a code return 0 on success, 2 when a file is missing and 3 when a
// site or component ID is unknown. SetCifFile throws a COMException when the archive or the list
// in it is missing. SetAction with a non-zero action chooses a component, with 0 unchooses it.
// CheckFreeSpace returns 1 when DownloadDir's drive has room for the install and the pad in KB,
// else 0. ProcessComponents copies the file of each chosen component that is not installed,
// dependencies first, into DownloadDir, in phase 1; a missing file raises OnEngineProblem(2),
// and the handler's HandleEngineProblem(1) skips the component, any other action, or none,
// aborts. OnStopComponent gives the result 0 or 2 and IsComponentInstalled's value; OnStopInstall
// gives the result 0, or 1 when aborted, and the number of components installed.
namespace ASControls {
    
    
    [System.Runtime.InteropServices.GuidAttribute("6e449683-c509-11cf-aafa-00aa00b6015c")]
    public class InstallEngineCtl : IInstallEngineCtl, System.Runtime.InteropServices.ComTypes.IConnectionPoint {
        
        private class Component {
            public string ID;
            public string Name;
            public int Size;
            public string File;
            public string[] Dependencies;
            public bool Chosen;
        }
        
        private System.Collections.Generic.Dictionary<int, DInstallEngineCtlEvents> sinks = new System.Collections.Generic.Dictionary<int, DInstallEngineCtlEvents>();
        
        private int nextCookie;
        
        private System.Collections.Generic.Dictionary<string, Component> components = new System.Collections.Generic.Dictionary<string, Component>();
        
        private System.Collections.Generic.HashSet<string> installed = new System.Collections.Generic.HashSet<string>();
        
        private string baseFolder = "";
        
        private string downloadFolder = System.IO.Path.GetTempPath();
        
        private int problemAction;
        
        private bool aborted;
        
        public int ReadyState { get; private set; }
        
        public int EngineStatus { get; private set; }
        
        public string BaseUrl {
            set {
                this.baseFolder = InstallEngineCtl.LocalPath(value);
            }
        }
        
        public string DownloadDir {
            set {
                this.downloadFolder = InstallEngineCtl.LocalPath(value);
            }
        }
        
        public int TotalDownloadSize {
            get {
                return this.SizeOf(this.Plan(), true);
            }
        }
        
        public int TotalDependencySize {
            get {
                return this.SizeOf(this.Plan(), false);
            }
        }
        
        public int SetSitesFile(string strUrl, string strRegion, string strLocale) {
            string path = InstallEngineCtl.LocalPath(strUrl);
            if (!System.IO.File.Exists(path)) {
                return 2;
            }
            foreach (string line in System.IO.File.ReadAllLines(path)) {
                string[] fields = line.Split(';');
                if (((fields.Length == 3) && (fields[0].Trim() == strRegion) && (fields[1].Trim() == strLocale))) {
                    this.BaseUrl = fields[2].Trim();
                    return 0;
                }
            }
            return 3;
        }
        
        public int SetLocalCif(string strCif) {
            string path = InstallEngineCtl.LocalPath(strCif);
            if (!System.IO.File.Exists(path)) {
                return 2;
            }
            this.Load(System.IO.File.ReadAllText(path));
            return 0;
        }
        
        public void SetCifFile(string strCabName, string strCifName) {
            string path = System.IO.Path.Combine(this.baseFolder, strCabName);
            if (!System.IO.File.Exists(path)) {
                throw new System.Runtime.InteropServices.COMException(("No archive " + path), unchecked((int)(0x80070002)));
            }
            using (System.IO.Compression.ZipArchive archive = new System.IO.Compression.ZipArchive(System.IO.File.OpenRead(path))) {
                System.IO.Compression.ZipArchiveEntry entry = archive.GetEntry(strCifName);
                if ((entry == null)) {
                    throw new System.Runtime.InteropServices.COMException(("No " + strCifName + " in " + path), unchecked((int)(0x80070002)));
                }
                using (System.IO.StreamReader reader = new System.IO.StreamReader(entry.Open())) {
                    this.Load(reader.ReadToEnd());
                }
            }
        }
        
        public int SetAction(string componentID, int lAction) {
            if (!this.components.ContainsKey(componentID)) {
                return 3;
            }
            this.components[componentID].Chosen = (lAction != 0);
            return 0;
        }
        
        public int IsComponentInstalled(string componentID) {
            return this.installed.Contains(componentID) ? 1 : 0;
        }
        
        public int get_Size(string componentID) {
            return this.components[componentID].Size;
        }
        
        public string get_DisplayName(string componentID) {
            return this.components[componentID].Name;
        }
        
        public int CheckFreeSpace(int lPad) {
            int need = this.SizeOf(this.Plan(), null);
            string system = System.IO.Path.GetPathRoot(System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory());
            string download = System.IO.Path.GetPathRoot(System.IO.Path.GetFullPath(this.downloadFolder));
            this.Raise(sink => sink.OnCheckFreeSpace(system, 0, download, need, download, need));
            long free = (new System.IO.DriveInfo(download).AvailableFreeSpace / 1024);
            return (free >= ((long)(need) + lPad)) ? 1 : 0;
        }
        
        public void ProcessComponents(int lFlag) {
            System.Collections.Generic.List<Component> plan = this.Plan();
            int total = this.SizeOf(plan, null);
            int count = 0;
            this.aborted = false;
            this.SetStatus(2);
            this.Raise(sink => sink.OnStartInstall(total));
            this.Raise(sink => sink.OnStartInstallEx(total, total));
            for (int i = 0; ((i < plan.Count) && !this.aborted); i++) {
                Component component = plan[i];
                this.Raise(sink => sink.OnStartComponent(component.ID, component.Size, component.Name));
                int result = this.Copy(component);
                if ((result == 0)) {
                    this.installed.Add(component.ID);
                    count++;
                }
                this.Raise(sink => sink.OnStopComponent(component.ID, result, 1, component.Name, this.IsComponentInstalled(component.ID)));
                int percent = (((i + 1) * 100) / plan.Count);
                this.Raise(sink => sink.OnProgress(percent));
            }
            this.SetStatus(1);
            string text = this.aborted ? "Aborted" : "Done";
            this.Raise(sink => sink.OnStopInstall(this.aborted ? 1 : 0, text, count));
        }
        
        public void HandleEngineProblem(int dwAction) {
            this.problemAction = dwAction;
        }
        
        public void Abort(int lFlag) {
            this.aborted = true;
        }
        
        public void FinalizeInstall(int lFlag) {
            this.SetStatus(3);
        }
        
        public void Advise(object pUnkSink, out int pdwCookie) {
            pdwCookie = ++this.nextCookie;
            this.sinks[pdwCookie] = ((DInstallEngineCtlEvents)(pUnkSink));
        }
        
        public void Unadvise(int dwCookie) {
            this.sinks.Remove(dwCookie);
        }
        
        public void GetConnectionInterface(out System.Guid pIID) {
            throw new System.NotSupportedException();
        }
        
        public void GetConnectionPointContainer(out System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ppCPC) {
            throw new System.NotSupportedException();
        }
        
        public void EnumConnections(out System.Runtime.InteropServices.ComTypes.IEnumConnections ppEnum) {
            throw new System.NotSupportedException();
        }
        
        private static string LocalPath(string url) {
            System.Uri uri;
            return (System.Uri.TryCreate(url, System.UriKind.Absolute, out uri) && uri.IsFile) ? uri.LocalPath : url;
        }
        
        private void Raise(System.Action<DInstallEngineCtlEvents> call) {
            foreach (DInstallEngineCtlEvents sink in new System.Collections.Generic.List<DInstallEngineCtlEvents>(this.sinks.Values)) {
                call(sink);
            }
        }
        
        private void SetStatus(int status) {
            this.EngineStatus = status;
            this.Raise(sink => sink.OnEngineStatusChange(status, 0));
        }
        
        private void Load(string text) {
            this.components.Clear();
            foreach (string line in text.Split('\n')) {
                string[] fields = line.Trim().Split(';');
                if (((fields.Length == 5) && !fields[0].StartsWith("#"))) {
                    Component component = new Component();
                    component.ID = fields[0].Trim();
                    component.Name = fields[1].Trim();
                    component.Size = int.Parse(fields[2]);
                    component.File = fields[3].Trim();
                    component.Dependencies = fields[4].Split(new char[] { ',', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                    this.components[component.ID] = component;
                }
            }
            this.ReadyState = 4;
            this.Raise(sink => sink.OnReadyStateChange(4));
            this.SetStatus(1);
        }
        
        /// <summary>
        /// The chosen components that are not installed and the ones they depend on that are
        /// not installed either, each after its dependencies.
        /// </summary>
        private System.Collections.Generic.List<Component> Plan() {
            System.Collections.Generic.List<Component> plan = new System.Collections.Generic.List<Component>();
            foreach (Component component in this.components.Values) {
                if (component.Chosen) {
                    this.AddToPlan(component, plan);
                }
            }
            return plan;
        }
        
        private void AddToPlan(Component component, System.Collections.Generic.List<Component> plan) {
            if ((this.installed.Contains(component.ID) || plan.Contains(component))) {
                return;
            }
            foreach (string id in component.Dependencies) {
                this.AddToPlan(this.components[id], plan);
            }
            plan.Add(component);
        }
        
        /// <summary>
        /// Adds the sizes of the chosen components of the plan, of the others, or of all (null).
        /// </summary>
        private int SizeOf(System.Collections.Generic.List<Component> plan, bool? chosen) {
            int size = 0;
            foreach (Component component in plan) {
                if (((chosen == null) || (component.Chosen == chosen))) {
                    size += component.Size;
                }
            }
            return size;
        }
        
        /// <summary>
        /// Copies the component's file into DownloadDir and returns 0, or, when the file is
        /// missing, raises OnEngineProblem and returns 2.
        /// </summary>
        private int Copy(Component component) {
            string source = System.IO.Path.Combine(this.baseFolder, component.File);
            if (!System.IO.File.Exists(source)) {
                this.problemAction = 0;
                this.Raise(sink => sink.OnEngineProblem(2));
                this.aborted |= (this.problemAction != 1);
                return 2;
            }
            System.IO.Directory.CreateDirectory(this.downloadFolder);
            byte[] buffer = new byte[65536];
            using (System.IO.FileStream input = System.IO.File.OpenRead(source)) {
                using (System.IO.FileStream output = System.IO.File.Create(System.IO.Path.Combine(this.downloadFolder, System.IO.Path.GetFileName(component.File)))) {
                    int soFar = 0;
                    int read;
                    while (((read = input.Read(buffer, 0, buffer.Length)) > 0)) {
                        output.Write(buffer, 0, read);
                        soFar += read;
                        this.Raise(sink => sink.OnComponentProgress(component.ID, 1, component.Name, source, soFar, ((int)(input.Length))));
                    }
                }
            }
            return 0;
        }
    }
}
