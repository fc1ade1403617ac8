// Stand-in for the ActiveX hosting of System.Windows.Forms.AxHost, which Mono does not do. It is
// compiled into the library only off Windows, where the wrapper binds to it instead of the
// framework's class. It holds just what the wrapper uses: when the control's handle is created it
// creates the class of this library whose Guid is the control's CLSID, then calls
// AttachInterfaces and CreateSink; when the control is disposed it calls DetachSink.
namespace System.Windows.Forms {
    
    
    public abstract class AxHost : System.Windows.Forms.Control {
        
        private System.Guid clsid;
        
        private object instance;
        
        protected AxHost(string clsid) {
            this.clsid = new System.Guid(clsid);
        }
        
        protected object GetOcx() {
            return this.instance;
        }
        
        protected virtual void AttachInterfaces() {
        }
        
        protected virtual void CreateSink() {
        }
        
        protected virtual void DetachSink() {
        }
        
        protected override void CreateHandle() {
            base.CreateHandle();
            if ((this.instance == null)) {
                foreach (System.Type type in typeof(AxHost).Assembly.GetTypes()) {
                    if ((type.IsClass && (type.GUID == this.clsid))) {
                        this.instance = System.Activator.CreateInstance(type);
                    }
                }
                this.AttachInterfaces();
                this.CreateSink();
            }
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.DetachSink();
            }
            base.Dispose(disposing);
        }
        
        [System.AttributeUsageAttribute(System.AttributeTargets.Class)]
        public sealed class ClsidAttribute : System.Attribute {
            
            public ClsidAttribute(string clsid) {
            }
        }
        
        public enum ActiveXInvokeKind {
            
            MethodInvoke,
            
            PropertyGet,
            
            PropertySet,
        }
        
        public class InvalidActiveXStateException : System.Exception {
            
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind) : 
                    base(("The ActiveX control is not created yet: " + kind + " of " + name + " failed.")) {
            }
        }
        
        /// <summary>
        /// Advises the sink on the source's connection point; Disconnect takes it off again.
        /// </summary>
        public class ConnectionPointCookie {
            
            private System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            
            private int cookie;
            
            public ConnectionPointCookie(object source, object sink, System.Type eventInterface) {
                this.connectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(source));
                this.connectionPoint.Advise(sink, out this.cookie);
            }
            
            public void Disconnect() {
                this.connectionPoint.Unadvise(this.cookie);
            }
        }
    }
}
