/*
 * Receives COM list events through IValreLixListEvents and forwards each one to the owning
 * AxValnoLix, which raises it as a .NET event with that wrapper as sender; each callback first
 * packs its arguments into an event-args object.
 */
namespace AxValnoLix {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;


    /// <summary>
    /// No class interface is exposed, so COM reaches this sink only through IValreLixListEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxValnoLixEventMulticaster : ValnoLix.IValreLixListEvents {
        
        /// <summary>
        /// Set only by the constructor; every callback dereferences it, so a null parent makes each
        /// event throw.
        /// </summary>
        private AxValnoLix parent;
        
        public AxValnoLixEventMulticaster(AxValnoLix parent) {
            this.parent = parent;
        }
        
        public virtual void KontoSelChange(int lKontoNr) {
            IValreLixListEvents_KontoSelChangeEvent e = new IValreLixListEvents_KontoSelChangeEvent(lKontoNr);
            this.parent.RaiseOnKontoSelChange(parent, e);
        }
        
        public virtual void RButtonClick() {
            // RButtonClick carries no data, so an empty EventArgs is sent.
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnRButtonClick(parent, e);
        }

        public virtual void KontoDblClk(int lKontoNr) {
            IValreLixListEvents_KontoDblClkEvent e = new IValreLixListEvents_KontoDblClkEvent(lKontoNr);
            this.parent.RaiseOnKontoDblClk(parent, e);
        }
    }
}
