/*
 * xUnit tests that drive the hosted control end to end against a temp folder holding a component
 * list and a site folder with a small file for each component. Each test builds its own form and
 * control and records every event the control raises as a short string. It then compares that
 * record, the return codes and the files on disk with what the engine should give. The events
 * arrive synchronously, so a list checked right after a call already holds everything that call
 * raised.
 */
namespace AxASControls.Tests {
    
    
    /// <summary>
    /// Each test hosts the control on a form, on a component list written to a temp folder:
    /// A depends on B, C stands alone.
    /// </summary>
    public class AxInstallEngineCtlTests : System.IDisposable {
        
        /// <summary>
        /// A random folder name under the temp path keeps tests apart; Dispose deletes it with
        /// everything in it.
        /// </summary>
        private string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
        
        private string site;
        
        private string list;
        
        private System.Windows.Forms.Form form = new System.Windows.Forms.Form();
        
        private AxInstallEngineCtl control = new AxInstallEngineCtl();
        
        private System.Collections.Generic.List<string> events = new System.Collections.Generic.List<string>();
        
        public AxInstallEngineCtlTests() {
            this.site = System.IO.Path.Combine(this.folder, "site");
            this.list = System.IO.Path.Combine(this.folder, "list.txt");
            System.IO.Directory.CreateDirectory(this.site);
            // The header line has five fields but starts with '#', and the empty piece after the
            // last newline has one field, so only A, B and C are loaded.
            System.IO.File.WriteAllText(this.list, "# ID;name;KB;file;dependencies\nA;Alpha;10;a.bin;B\nB;Beta;20;b.bin;\nC;Gamma;5;c.bin;\n");
            foreach (string name in new string[] { "a.bin", "b.bin", "c.bin" }) {
                // Each file holds its own name, five bytes, so a copy reports 5/5 after one read
                // and the copied b.bin reads "b.bin".
                System.IO.File.WriteAllText(System.IO.Path.Combine(this.site, name), name);
            }
            this.form.Controls.Add(this.control);
            // Showing the form creates the control's handle and with it the engine; the setters
            // below would throw before that.
            this.form.Show();
            this.control.BaseUrl = this.site;
            this.control.DownloadDir = System.IO.Path.Combine(this.folder, "download");
            this.control.OnReadyStateChange += (s, e) => this.Add(s, "ReadyState " + e.newState);
            this.control.OnEngineStatusChange += (s, e) => this.Add(s, "EngineStatus " + e.newEngineStatus);
            this.control.OnStartInstall += (s, e) => this.Add(s, "StartInstall " + e.lTotalSize);
            this.control.OnStartInstallEx += (s, e) => this.Add(s, "StartInstallEx " + e.lTotalDLSize);
            this.control.OnStartComponent += (s, e) => this.Add(s, "StartComponent " + e.strName);
            this.control.OnComponentProgress += (s, e) => this.Add(s, "ComponentProgress " + e.strID + " " + e.lSoFar + "/" + e.lTotal);
            this.control.OnStopComponent += (s, e) => this.Add(s, "StopComponent " + e.strID + " " + e.lResult);
            this.control.OnProgress += (s, e) => this.Add(s, "Progress " + e.percentDone);
            this.control.OnStopInstall += (s, e) => this.Add(s, "StopInstall " + e.lResult + " " + e.strString + " " + e.lStatus);
            this.control.OnCheckFreeSpace += (s, e) => this.Add(s, "CheckFreeSpace " + e.chDL + " " + e.dwDL);
            this.control.OnEngineProblem += (s, e) => this.Add(s, "EngineProblem " + e.lProblem);
        }
        
        /// <summary>
        /// xUnit calls this after each test, on that test's own instance.
        /// </summary>
        public void Dispose() {
            this.form.Dispose();
            System.IO.Directory.Delete(this.folder, true);
        }
        
        private void Add(object sender, string text) {
            // The sender is the wrapper, not the engine behind it.
            Xunit.Assert.Same(this.control, sender);
            this.events.Add(text);
        }
        
        private static void AssertNotCreated(string member, System.Action use) {
            System.Exception e = Xunit.Record.Exception(use);
            Xunit.Assert.Equal("System.Windows.Forms.AxHost+InvalidActiveXStateException", e.GetType().FullName);
            Xunit.Assert.Contains(member, e.Message);
        }
        
        [Xunit.Fact]
        public void UnhostedControlThrowsInvalidActiveXStateAndDisposes() {
            AxInstallEngineCtl unhosted = new AxInstallEngineCtl();
            AssertNotCreated("ReadyState", () => System.GC.KeepAlive(unhosted.ReadyState));
            AssertNotCreated("DownloadDir", () => unhosted.DownloadDir = this.folder);
            AssertNotCreated("SetAction", () => unhosted.SetAction("A", 1));
            // Disposing a control that never got an engine or a sink must not throw.
            unhosted.Dispose();
        }
        
        [Xunit.Fact]
        public void HostedControlReadsTheEngineAndGetsItsEvents() {
            Xunit.Assert.Equal(0, this.control.ReadyState);
            Xunit.Assert.Equal(0, this.control.EngineStatus);
            Xunit.Assert.Equal(0, this.control.SetLocalCif(this.list));
            // SetLocalCif raises both events before it returns, the ready state first.
            Xunit.Assert.Equal(new string[] { "ReadyState 4", "EngineStatus 1" }, this.events);
            Xunit.Assert.Equal(4, this.control.ReadyState);
            Xunit.Assert.Equal(1, this.control.EngineStatus);
        }
        
        [Xunit.Fact]
        public void SitesFileAndArchivePointTheEngineAtItsList() {
            string sites = System.IO.Path.Combine(this.folder, "sites.txt");
            System.IO.File.WriteAllText(sites, "eu;de;" + this.folder + "\nus;en;" + new System.Uri(this.site).AbsoluteUri + "\n");
            using (System.IO.Compression.ZipArchive cab = new System.IO.Compression.ZipArchive(System.IO.File.Create(System.IO.Path.Combine(this.site, "list.cab")), System.IO.Compression.ZipArchiveMode.Create)) {
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(cab.CreateEntry("list.cif").Open())) {
                    writer.Write(System.IO.File.ReadAllText(this.list));
                }
            }
            this.control.BaseUrl = this.folder;
            Xunit.Assert.Equal(0, this.control.SetSitesFile(sites, "us", "en"));
            this.control.SetCifFile("list.cab", "list.cif");
            Xunit.Assert.Equal("Gamma", this.control.get_DisplayName("C"));
        }
        
        [Xunit.Fact]
        public void AnswersAboutChosenComponentsAndTheirDependencies() {
            this.control.SetLocalCif(this.list);
            Xunit.Assert.Equal(0, this.control.SetAction("A", 1));
            Xunit.Assert.Equal("Beta", this.control.get_DisplayName("B"));
            Xunit.Assert.Equal(10, this.control.Ctlget_Size("A"));
            // Choosing A puts B in the plan as its dependency, while C is not chosen. The chosen
            // part is A's 10 KB and the dependency part is B's 20 KB.
            Xunit.Assert.Equal(10, this.control.TotalDownloadSize);
            Xunit.Assert.Equal(20, this.control.TotalDependencySize);
            Xunit.Assert.Equal(0, this.control.IsComponentInstalled("A"));
        }
        
        [Xunit.Fact]
        public void InstallsDependenciesFirstAndRaisesEachEvent() {
            this.control.SetLocalCif(this.list);
            this.control.SetAction("A", 1);
            this.events.Clear();
            this.control.ProcessComponents(0);
            // B comes before A as A's dependency. The total is 10 + 20 = 30 KB, and progress is (i
            // + 1) * 100 / 2, giving 50 and then 100.
            Xunit.Assert.Equal(new string[] {
                "EngineStatus 2", "StartInstall 30", "StartInstallEx 30",
                "StartComponent Beta", "ComponentProgress B 5/5", "StopComponent B 0", "Progress 50",
                "StartComponent Alpha", "ComponentProgress A 5/5", "StopComponent A 0", "Progress 100",
                "EngineStatus 1", "StopInstall 0 Done 2" }, this.events);
            Xunit.Assert.Equal("b.bin", System.IO.File.ReadAllText(System.IO.Path.Combine(this.folder, "download", "b.bin")));
            Xunit.Assert.Equal(1, this.control.IsComponentInstalled("A"));
            Xunit.Assert.Equal(0, this.control.IsComponentInstalled("C"));
            // Installed components drop out of the plan, so nothing is left to download.
            Xunit.Assert.Equal(0, this.control.TotalDownloadSize);
        }
        
        [Xunit.Fact]
        public void ChecksFreeSpaceOnTheDownloadDrive() {
            this.control.SetLocalCif(this.list);
            this.control.SetAction("A", 1);
            this.events.Clear();
            Xunit.Assert.Equal(1, this.control.CheckFreeSpace(0));
            // The download drive's root is expected to be "/", and the need 30 KB.
            Xunit.Assert.Equal(new string[] { "CheckFreeSpace / 30" }, this.events);
            // The pad is added as a long, so 30 + int.MaxValue does not overflow; the test expects
            // this drive to have less than 2147483677 KB free.
            Xunit.Assert.Equal(0, this.control.CheckFreeSpace(int.MaxValue));
        }
        
        /// <summary>
        /// With action 1, B is skipped and A still installs, so one component is counted; with 2,
        /// the run aborts after B's events, so none are.
        /// </summary>
        [Xunit.Theory]
        [Xunit.InlineData(1, "StopInstall 0 Done 1")]
        [Xunit.InlineData(2, "StopInstall 1 Aborted 0")]
        public void AMissingFileIsSkippedOrAbortsAsTheHandlerSays(int action, string stop) {
            System.IO.File.Delete(System.IO.Path.Combine(this.site, "b.bin"));
            // The engine reads the answer once OnEngineProblem returns, so the answer must be
            // given within the handler.
            this.control.OnEngineProblem += (s, e) => ((AxInstallEngineCtl)(s)).HandleEngineProblem(action);
            this.control.SetLocalCif(this.list);
            this.control.SetAction("A", 1);
            this.control.ProcessComponents(0);
            Xunit.Assert.Contains("EngineProblem 2", this.events);
            Xunit.Assert.Contains("StopComponent B 2", this.events);
            Xunit.Assert.Equal(stop, this.events[(this.events.Count - 1)]);
            this.control.FinalizeInstall(0);
            // FinalizeInstall moves the status to 3 whether the install finished or was aborted.
            Xunit.Assert.Equal(3, this.control.EngineStatus);
        }
        
        [Xunit.Fact]
        public void AbortFromAHandlerStopsBeforeTheNextComponent() {
            // Abort only sets a flag that is checked before each component, so B completes and A
            // never starts.
            this.control.OnStopComponent += (s, e) => this.control.Abort(0);
            this.control.SetLocalCif(this.list);
            this.control.SetAction("A", 1);
            this.control.ProcessComponents(0);
            Xunit.Assert.Equal(1, this.control.IsComponentInstalled("B"));
            Xunit.Assert.Equal(0, this.control.IsComponentInstalled("A"));
            Xunit.Assert.Equal("StopInstall 1 Aborted 1", this.events[(this.events.Count - 1)]);
        }
        
        [Xunit.Fact]
        public void MissingListSiteArchiveOrComponentIsReported() {
            Xunit.Assert.Equal(2, this.control.SetLocalCif(System.IO.Path.Combine(this.folder, "none.txt")));
            Xunit.Assert.Equal(2, this.control.SetSitesFile(System.IO.Path.Combine(this.folder, "none.txt"), "us", "en"));
            // The list exists but has no line of three fields, so no site matches.
            Xunit.Assert.Equal(3, this.control.SetSitesFile(this.list, "us", "en"));
            Xunit.Assert.Throws<System.Runtime.InteropServices.COMException>(() => this.control.SetCifFile("none.cab", "list.cif"));
            // None of the failed loads changed the status, which stays at 0.
            Xunit.Assert.Equal(0, this.control.EngineStatus);
            this.control.SetLocalCif(this.list);
            Xunit.Assert.Equal(3, this.control.SetAction("Z", 1));
            // Z was unknown and nothing else was chosen, so the plan is empty.
            Xunit.Assert.Equal(0, this.control.TotalDownloadSize);
        }
    }
}
