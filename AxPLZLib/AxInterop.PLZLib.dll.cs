/*
 * Receives the PLZLib event-interface callback and forwards it to the owning AxPlz wrapper, which
 * raises it as a .NET event.
 */
namespace AxPLZLib {
    
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxPlzEventMulticaster : PLZLib._DPLZEvents {
        
        private AxPlz parent;
        
        public AxPlzEventMulticaster(AxPlz parent) {
            this.parent = parent;
        }
        
        public virtual void PlzDialogButtonPressed() {
            System.EventArgs e = new System.EventArgs();
            // The wrapper, not this forwarder, is passed as sender, with empty EventArgs because
            // the callback carries no data.
            parent.RaiseOnPlzDialogButtonPressed(parent, e);
        }
    }
}
