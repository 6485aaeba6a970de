/*
 * Hosts a COM control inside Windows Forms and forwards calls and properties to it.
 * AttachInterfaces caches the control's interface in ocx, and each member checks that field before
 * passing its call through. CreateSink then registers a multicaster object as the control's event
 * sink and keeps the cookie, which DetachSink later uses to disconnect. Every hookup step discards
 * its exceptions, so a failed step leaves the host running without that piece.
 */
namespace AxRenesisXLib {
    
    
    /// <summary>
    ///Represents the .NET AxHost wrapper class for the AxRenesisCtrl System.Windows.Forms.AxHost ActiveX control. 
    ///</summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{ac159093-1683-4ba2-9dcf-0c350141d7f2}")]
    public class AxRenesisCtrl : System.Windows.Forms.AxHost {

        /// <summary>
        /// Null until AttachInterfaces casts the control successfully; until then every property
        /// and method throws InvalidActiveXStateException instead of forwarding.
        /// </summary>
        private RenesisXLib.IRenesisCtrl ocx;
        
        /// <summary>
        /// Kept in a field so the sink object stays referenced for as long as the connection is
        /// live.
        /// </summary>
        private AxRenesisCtrlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Set by CreateSink; DetachSink needs it to tear down the event connection.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Initializes a new instance of the AxRenesisCtrl class.
        /// </summary>
        public AxRenesisCtrl() : base("ac159093-1683-4ba2-9dcf-0c350141d7f2") {
        }

        [System.Runtime.InteropServices.DispId(5)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual object window {
            get {
                if ((this.ocx == null)) {
                    // The exception records the member name and whether it was a property get or a
                    // method call.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("window", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.window;
            }
        }
        
        [System.Runtime.InteropServices.DispId(-525)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BindableAttribute(System.ComponentModel.BindableSupport.Yes)]
        public virtual RenesisXLib.tagREADYSTATE ReadyState {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadyState", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReadyState;
            }
        }
        
        public virtual void OpenFile(string fileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OpenFile(fileName);
        }
        public virtual void OpenFileDialog() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenFileDialog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OpenFileDialog();
        }
        public virtual void loadFromURI(string uri) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("loadFromURI", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.loadFromURI(uri);
        }
        /// <summary>
        /// Returns whatever the COM call returns, as an untyped object, with no conversion.
        /// </summary>
        public virtual object getSVGDocument() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("getSVGDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.getSVGDocument();
            return retVal;
        }
        public virtual void injectInterface(string objectName, object pVal) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("injectInterface", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.injectInterface(objectName, pVal);
        }
        public virtual void execExpression(string expr) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("execExpression", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.execExpression(expr);
        }
        public virtual void callAction(string actionName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("callAction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.callAction(actionName);
        }
        
        /// <summary>
        /// If construction or the connection throws, the exception is discarded and cookie keeps
        /// its previous value, so the control runs without events.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxRenesisCtrlEventMulticaster(this);
                // Registers the multicaster against the events interface type on ocx, so it relies
                // on AttachInterfaces having set ocx first.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(RenesisXLib._IRenesisCtrlEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void DetachSink() {
            try {
                // Any exception thrown here is discarded, including one raised when cookie was
                // never set.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void AttachInterfaces() {
            try {
                // If the object does not support this interface, the cast throws, the exception is
                // swallowed and ocx stays null.
                this.ocx = ((RenesisXLib.IRenesisCtrl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
    
    /// <summary>
    ///Handles the events generated by the control.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxRenesisCtrlEventMulticaster : RenesisXLib._IRenesisCtrlEvents {
        
        /// <summary>
        /// Back reference to the owning host control.
        /// </summary>
        private AxRenesisCtrl parent;
        
        public AxRenesisCtrlEventMulticaster(AxRenesisCtrl parent) {
            this.parent = parent;
        }
    }
}
