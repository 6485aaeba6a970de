/*
 * Tick fires only when a caller invokes DoTick, since nothing here runs a timer, and BeginInvoke
 * runs the given method straight away on the calling thread instead of queuing it.
 */
namespace DevExpress.XtraReports.Service.Common {
	using System;
	using DevExpress.Utils;
	using DevExpress.XtraPrinting.Native;

	public class WebBackgroundPageBuildEngineStrategy : BackgroundPageBuildEngineStrategy {
		event EventHandler TickEvent;
		
		public virtual void DoTick() {
			if(TickEvent != null) {
				TickEvent(this, EventArgs.Empty);
			}
		}
		
		public override event EventHandler Tick {
			add { TickEvent += value; }
			remove { TickEvent -= value;  }
		}

		public override void BeginInvoke(Action0 method) {
			method();
		}
	}
}
