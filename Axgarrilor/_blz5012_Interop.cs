/*
 * Turns callbacks from garrilor interop event interfaces into events on wrapper controls. Each
 * multicaster class implements one event interface. Each callback builds an event-args object and
 * passes it to a raise method on the parent control, with the parent as sender. The parent is
 * supplied through the constructor.
 */
namespace Axgarrilor {
    using System;
    
    
    /// <summary>
    ///Eventmulticaster
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxLxBLZEventMulticaster : garrilor._DLxBLZEvents {
        
        /// <summary>
        /// Control that receives every forwarded event; it is assigned only in the constructor.
        /// </summary>
        private AxLxBLZ parent;
        
        public AxLxBLZEventMulticaster(AxLxBLZ parent) {
            this.parent = parent;
        }
        
        public virtual void Click() {
            // Click and AfterModified carry no data, so a new empty EventArgs is sent.
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnClickEvent(this.parent, e);
        }
        
        public virtual void AfterModified() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnAfterModified(this.parent, e);
        }
    }

    /// <summary>
    ///EventMulticaster
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxLxIBAN_BIC_GeneratorEventMulticaster : garrilor._DLxIBANBICGeneratorEvents {
        
        private AxLxIBAN_BIC_Generator parent;
        
        public AxLxIBAN_BIC_GeneratorEventMulticaster(AxLxIBAN_BIC_Generator parent) {
            this.parent = parent;
        }
        
        public virtual void DataGenerated(string iBAN, string bIC) {
            // Wraps both generated strings unchanged so the parent's handlers can read them.
            Axgarrilor._DLxIBANBICGeneratorEvents_DataGeneratedEvent e = new Axgarrilor._DLxIBANBICGeneratorEvents_DataGeneratedEvent(iBAN, bIC);
            this.parent.RaiseOnDataGenerated(this.parent, e);
        }
    }
}
