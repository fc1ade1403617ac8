/*
 * Runs a window that hosts the install engine control, logs every event it raises into a list box,
 * and drives a progress bar from its percentage. Once the form is shown, Install reads the IDs
 * from the list file. It points the engine at the base folder and a fresh download folder, loads
 * the list, chooses each component, checks free space and installs, then logs each component's
 * name, size and installed state.
 */
namespace Example {
    
    
    /// <summary>
    /// Hosts the control, installs every component of a list and shows each event it raises.
    /// Arguments: the component list and the base folder; without them, the sample beside it.
    /// </summary>
    public class ExampleForm : System.Windows.Forms.Form {
        
        /// <summary>
        /// Must be on the form for its handle to be created; a control that is not yet created
        /// throws InvalidActiveXStateException when used.
        /// </summary>
        private AxASControls.AxInstallEngineCtl engine = new AxASControls.AxInstallEngineCtl();
        
        private System.Windows.Forms.ProgressBar progress = new System.Windows.Forms.ProgressBar();
        
        private System.Windows.Forms.ListBox log = new System.Windows.Forms.ListBox();
        
        private string list;
        
        private string baseFolder;
        
        public ExampleForm(string list, string baseFolder) {
            this.list = list;
            this.baseFolder = baseFolder;
            this.Text = "Install engine example";
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progress.Dock = System.Windows.Forms.DockStyle.Top;
            this.engine.Dock = System.Windows.Forms.DockStyle.Bottom;
            // Docked at the bottom with a height of one pixel, the control is hosted and created
            // while taking almost no room.
            this.engine.Height = 1;
            this.Controls.Add(this.log);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.engine);
            this.engine.OnReadyStateChange += (s, e) => this.Log("OnReadyStateChange " + e.newState);
            this.engine.OnEngineStatusChange += (s, e) => this.Log("OnEngineStatusChange " + e.newEngineStatus);
            this.engine.OnCheckFreeSpace += (s, e) => this.Log("OnCheckFreeSpace " + e.chDL + " needs " + e.dwDL + " KB");
            this.engine.OnStartInstall += (s, e) => this.Log("OnStartInstall " + e.lTotalSize + " KB");
            this.engine.OnStartInstallEx += (s, e) => this.Log("OnStartInstallEx " + e.lTotalDLSize + " KB to download, " + e.lTotalInsSize + " KB to install");
            this.engine.OnStartComponent += (s, e) => this.Log("OnStartComponent " + e.strName);
            this.engine.OnComponentProgress += (s, e) => this.Log("OnComponentProgress " + e.strID + " " + e.lSoFar + " of " + e.lTotal);
            this.engine.OnStopComponent += (s, e) => this.Log("OnStopComponent " + e.strName + " result " + e.lResult);
            this.engine.OnEngineProblem += (s, e) => this.Log("OnEngineProblem " + e.lProblem);
            // ProgressBar.Value throws outside its 0 to 100 range, so the percentage is clamped:
            // 120 becomes 100 and -5 becomes 0. This handler runs before the logging one below, in
            // the order they were added.
            this.engine.OnProgress += (s, e) => this.progress.Value = System.Math.Max(0, System.Math.Min(100, e.percentDone));
            this.engine.OnProgress += (s, e) => this.Log("OnProgress " + e.percentDone + "%");
            this.engine.OnStopInstall += (s, e) => this.Log("OnStopInstall " + e.lResult + " " + e.strString);
            // Install runs on Shown, after the form and the hosted control have handles, so the
            // engine exists when it is called.
            this.Shown += (s, e) => this.Install();
        }
        
        private void Log(string text) {
            this.log.Items.Add(text);
        }
        
        private void Install() {
            System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
            foreach (string line in System.IO.File.ReadAllLines(this.list)) {
                if (((line.Trim().Length > 0) && !line.StartsWith("#"))) {
                    // Only the first ';' field is the ID: "A;Alpha;10;a.bin;B" gives "A".
                    ids.Add(line.Split(';')[0].Trim());
                }
            }
            this.engine.BaseUrl = this.baseFolder;
            // GetRandomFileName gives a new name, so each run downloads into its own folder under
            // the temp path.
            this.engine.DownloadDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            this.Log("SetLocalCif returned " + this.engine.SetLocalCif(this.list));
            foreach (string id in ids) {
                this.engine.SetAction(id, 1);
            }
            this.Log("CheckFreeSpace returned " + this.engine.CheckFreeSpace(0));
            this.engine.ProcessComponents(0);
            foreach (string id in ids) {
                this.Log(this.engine.get_DisplayName(id) + ": " + this.engine.Ctlget_Size(id) + " KB, installed: " + (this.engine.IsComponentInstalled(id) == 1));
            }
        }
        
        [System.STAThreadAttribute()]
        public static void Main(string[] args) {
            string sample = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "sample");
            // Both arguments are used only when there are at least two; with one or none, the list
            // and the folder come from the sample folder beside the program.
            System.Windows.Forms.Application.Run(new ExampleForm(((args.Length > 1) ? args[0] : System.IO.Path.Combine(sample, "components.txt")), ((args.Length > 1) ? args[1] : sample)));
        }
    }
}
