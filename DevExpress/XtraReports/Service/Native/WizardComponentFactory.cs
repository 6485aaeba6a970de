/*
 * Creates report controls for wizards, giving each a unique name and keeping it in a private
 * container. The container owns the created controls until Dispose, which removes and disposes
 * them.
 */
namespace DevExpress.XtraReports.Service.Native {
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using DevExpress.Utils;
	using DevExpress.XtraReports.Wizards;

	public class WizardComponentFactory : IComponentFactory, IDisposable {
		readonly INameCreationService nameService;
		readonly Container container = new Container();
		bool disposed;

		public WizardComponentFactory(INameCreationService nameService) {
			Guard.ArgumentNotNull(nameService, "nameService");

			this.nameService = nameService;
		}

		~WizardComponentFactory() {
			Dispose(false);
		}

		public IComponent Create(Type type) {
			// The cast throws InvalidCastException when the type is not an XRControl.
			var instance = (DevExpress.XtraReports.UI.XRControl)Activator.CreateInstance(type);
			// The name service checks against the container, so names stay unique among controls
			// this factory made.
			string name = nameService.CreateName(container, type);
			instance.Name = name;
			container.Add(instance, name);
			return instance;
		}

		public void Dispose() {
			Dispose(true);
		}
		/// <summary>
		/// The finalizer passes false and skips the container, since other managed objects may
		/// already be finalized; the flag makes later calls do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if(!disposed) {
				if(disposing) {
					container.RemoveAll();
					container.Dispose();
				}
				disposed = true;
			}
		}
	}
}
