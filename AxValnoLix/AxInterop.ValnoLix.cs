/*
 * Hosts a COM ActiveX control, identified by a fixed CLSID, as a Windows Forms control by deriving
 * from AxHost. AttachInterfaces casts the underlying COM object to IValreLixList and stores it in
 * ocx, and every property and method proxy forwards to ocx after throwing
 * InvalidActiveXStateException if it is still null. CreateSink connects an event multicaster to
 * the control's IValreLixListEvents connection point and keeps the cookie that DetachSink later
 * uses to disconnect. The internal Raise methods turn incoming notifications into the public .NET
 * events, whose argument classes and delegates are declared at the end of the file.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;
namespace AxValnoLix
{
	/// <summary>
	/// KontoSelChange is the event the forms designer wires up when the control is double-clicked.
	/// </summary>
	[DefaultEvent("KontoSelChange")]
	[ClsidAttribute("{626a88e9-dfdb-4b7c-99f6-b6430b158815}")]
	[DesignTimeVisible(true)]
	public class AxValnoLix : AxHost
	{
		
		/// <summary>
		/// Null until AttachInterfaces succeeds; while it is null every proxy member throws
		/// InvalidActiveXStateException instead of calling into COM.
		/// </summary>
		private ValnoLix.IValreLixList ocx;
		/// <summary>
		/// Sink object given to the connection point; it is built in CreateSink with a reference
		/// back to this control.
		/// </summary>
		private AxValnoLixEventMulticaster eventMulticaster;
		/// <summary>
		/// Holds the advise connection from CreateSink; it stays null if that connection could not
		/// be made.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;
		
		/// <summary>
		/// The CLSID passed to AxHost must match the ClsidAttribute above, since AxHost creates the
		/// COM object from this string.
		/// </summary>
		public AxValnoLix() : base("626a88e9-dfdb-4b7c-99f6-b6430b158815")
		{
			// Registers AboutBox with AxHost so the host's about-box request reaches the control's
			// own AboutBox method.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}
		
		#region Property Proxies 
		
		/// <summary>
		/// DispId 26 is the dispatch member this property maps to, and the Hidden setting keeps the
		/// designer from writing its value into generated code.
		/// </summary>
		[DispId(26)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public  virtual bool fSendSelMsg 
		{
			// Reading before the control is created throws, reporting the call as a property get.
			get 
			{
				if (ocx == null)
					throw new AxHost.InvalidActiveXStateException("fSendSelMsg", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.fSendSelMsg;
			}
			// Writing also needs a live control; the exception reports the call as a property set.
			set 
			{
				if (ocx == null)
					throw new AxHost.InvalidActiveXStateException("fSendSelMsg", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.fSendSelMsg = value;
			}
		}
		#endregion 
		#region Events Proxy 
		
		/// <summary>
		/// Raised through RaiseOnKontoSelChange, carrying the number in
		/// IValreLixListEvents_KontoSelChangeEvent.
		/// </summary>
		public event IValreLixListEvents_KontoSelChangeEventHandler KontoSelChange;
		
		/// <summary>
		/// Carries only EventArgs, so handlers receive no number from this event.
		/// </summary>
		public event EventHandler RButtonClick;
		
		/// <summary>
		/// Raised through RaiseOnKontoDblClk with its number in
		/// IValreLixListEvents_KontoDblClkEvent.
		/// </summary>
		public event IValreLixListEvents_KontoDblClkEventHandler KontoDblClk;
		#endregion 
		
		#region Method Proxies 
		
		public  virtual void AboutBox()
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}
		/// <summary>
		/// vSelect is passed on unchanged as an object, and the control's bool result is returned
		/// as is.
		/// </summary>
		public  virtual bool SetCompany(object vSelect)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("SetCompany", AxHost.ActiveXInvokeKind.MethodInvoke);
			bool _data_ = ocx.SetCompany(vSelect);
			return _data_;
		}
		public  virtual bool IsCompanyValid()
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("IsCompanyValid", AxHost.ActiveXInvokeKind.MethodInvoke);
			bool _data_ = ocx.IsCompanyValid();
			return _data_;
		}
		public  virtual bool SetFiscalYear(int lFiscalYear)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("SetFiscalYear", AxHost.ActiveXInvokeKind.MethodInvoke);
			bool _data_ = ocx.SetFiscalYear(lFiscalYear);
			return _data_;
		}
		public  virtual void SetUserAccountlist(bool fSet)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("SetUserAccountlist", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.SetUserAccountlist(fSet);
		}
		public  virtual int SetDestWindow(int phWnd)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("SetDestWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			int _data_ = ocx.SetDestWindow(phWnd);
			return _data_;
		}
		public  virtual int GetDestWindow()
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("GetDestWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			int _data_ = ocx.GetDestWindow();
			return _data_;
		}
		public  virtual void SelectKonto(string szKontoNr)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("SelectKonto", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.SelectKonto(szKontoNr);
		}
		public  virtual void ChangeFilter(int lKategorie, int lKontoart)
		{
								
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("ChangeFilter", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.ChangeFilter(lKategorie, lKontoart);
		}
		public  virtual int GetFilterKontoCount()
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("GetFilterKontoCount", AxHost.ActiveXInvokeKind.MethodInvoke);
			int _data_ = ocx.GetFilterKontoCount();
			return _data_;
		}
		public  virtual int GetKategorie()
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("GetKategorie", AxHost.ActiveXInvokeKind.MethodInvoke);
			int _data_ = ocx.GetKategorie();
			return _data_;
		}
		public  virtual int GetKontoart()
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("GetKontoart", AxHost.ActiveXInvokeKind.MethodInvoke);
			int _data_ = ocx.GetKontoart();
			return _data_;
		}
		/// <summary>
		/// plKontoNr is passed by reference into the control, which may write a value back into the
		/// caller's variable; the bool result is returned separately.
		/// </summary>
		public  virtual bool GetSelKonto(ref int plKontoNr)
		{
							
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("GetSelKonto", AxHost.ActiveXInvokeKind.MethodInvoke);
			bool _data_ = ocx.GetSelKonto(ref plKontoNr);
			return _data_;
		}
		public  virtual bool SetSelKonto(int lKontoNr)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("SetSelKonto", AxHost.ActiveXInvokeKind.MethodInvoke);
			bool _data_ = ocx.SetSelKonto(lKontoNr);
			return _data_;
		}
		/// <summary>
		/// Of the three arguments only plSteuer is by reference, so the control's output comes back
		/// through it, next to the returned bool.
		/// </summary>
		public  virtual bool GetSteuerSatz(int lKontoNr, int lDatum, ref int plSteuer)
		{
									
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("GetSteuerSatz", AxHost.ActiveXInvokeKind.MethodInvoke);
			bool _data_ = ocx.GetSteuerSatz(lKontoNr, lDatum, ref plSteuer);
			return _data_;
		}
		public  virtual short GetKtoNrLen()
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("GetKtoNrLen", AxHost.ActiveXInvokeKind.MethodInvoke);
			short _data_ = ocx.GetKtoNrLen();
			return _data_;
		}
		public  virtual bool InsertKonto(int lKontoNr)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("InsertKonto", AxHost.ActiveXInvokeKind.MethodInvoke);
			bool _data_ = ocx.InsertKonto(lKontoNr);
			return _data_;
		}
		public  virtual bool UpdateKonto(int lKontoNr)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("UpdateKonto", AxHost.ActiveXInvokeKind.MethodInvoke);
			bool _data_ = ocx.UpdateKonto(lKontoNr);
			return _data_;
		}
		public  virtual bool DeleteKonto(int lKontoNr)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("DeleteKonto", AxHost.ActiveXInvokeKind.MethodInvoke);
			bool _data_ = ocx.DeleteKonto(lKontoNr);
			return _data_;
		}
		public  virtual int CheckKonto(int lKontoNr)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("CheckKonto", AxHost.ActiveXInvokeKind.MethodInvoke);
			int _data_ = ocx.CheckKonto(lKontoNr);
			return _data_;
		}
		public  virtual void SetSearch(string szSearch)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("SetSearch", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.SetSearch(szSearch);
		}
		public  virtual void Suchen()
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("Suchen", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.Suchen();
		}
		public  virtual void Weitersuchen()
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("Weitersuchen", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.Weitersuchen();
		}
		public  virtual void Aktualisieren()
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("Aktualisieren", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.Aktualisieren();
		}
		public  virtual void Einstellung()
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("Einstellung", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.Einstellung();
		}
		public  virtual bool PrepareBackup(bool fBackup)
		{
			
			if (ocx == null)
				throw new AxHost.InvalidActiveXStateException("PrepareBackup", AxHost.ActiveXInvokeKind.MethodInvoke);
			bool _data_ = ocx.PrepareBackup(fBackup);
			return _data_;
		}
		#endregion 
		
		#region Sink Helper Proxy 
		
		/// <summary>
		/// Connects the event sink to the control's IValreLixListEvents connection point; any failure
		/// is swallowed, so a control that cannot connect still hosts but never raises
		/// KontoSelChange, RButtonClick or KontoDblClk.
		/// </summary>
		protected override void CreateSink()
		{
			try 
			{
                // Created before the cookie because ConnectionPointCookie needs the sink object to
                // advise.
                eventMulticaster = new AxValnoLixEventMulticaster(this);
				// ConnectionPointCookie finds the IValreLixListEvents connection point on ocx and
				// advises the multicaster; if ocx is null or the point is missing it throws, the
				// catch swallows it, and cookie stays null.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ValnoLix.IValreLixListEvents));
			}
			catch (Exception)
			{
			}
		}
		
		protected override void DetachSink()
		{
			try 
			{
				// When CreateSink failed, cookie is null and this call throws
				// NullReferenceException, which the empty catch absorbs.
				cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}
		
		protected override void  AttachInterfaces()
		{
			try 
			{
				// GetOcx returns the created COM object and the cast asks it for IValreLixList; on
				// failure the catch leaves ocx null, so every later proxy call throws
				// InvalidActiveXStateException.
				ocx = (ValnoLix.IValreLixList) GetOcx();
			}
			catch (Exception)
			{
			}
		}
		#endregion 
		
		#region IValreLixListEvents_Event Delegate 
		
		/// <summary>
		/// Checks for subscribers before invoking, so a notification with no KontoSelChange
		/// handlers does nothing.
		/// </summary>
		internal void RaiseOnKontoSelChange(object sender, IValreLixListEvents_KontoSelChangeEvent e)
		{
			if (KontoSelChange != null)
				KontoSelChange(sender, e);
		}
		
		/// <summary>
		/// Same pattern as above: with no RButtonClick handlers attached the notification is
		/// dropped.
		/// </summary>
		internal void RaiseOnRButtonClick(object sender, EventArgs e)
		{
			if (RButtonClick != null)
				RButtonClick(sender, e);
		}
		
		internal void RaiseOnKontoDblClk(object sender, IValreLixListEvents_KontoDblClkEvent e)
		{
			if (KontoDblClk != null)
				KontoDblClk(sender, e);
		}
		#endregion 
	}

	#region IValreLixListEvents_Event Helper Classes 

	/// <summary>
	/// Wraps the single int lKontoNr passed with a KontoSelChange notification, exposed as a public
	/// field.
	/// </summary>
	public class IValreLixListEvents_KontoSelChangeEvent
	{
		public int lKontoNr;
		
		public IValreLixListEvents_KontoSelChangeEvent(int lKontoNr)
		{
			this.lKontoNr = lKontoNr;
		}
	}
	
	/// <summary>
	/// Same shape as the selection-change argument class, but used for KontoDblClk.
	/// </summary>
	public class IValreLixListEvents_KontoDblClkEvent
	{
		public int lKontoNr;
		
		public IValreLixListEvents_KontoDblClkEvent(int lKontoNr)
		{
			this.lKontoNr = lKontoNr;
		}
	}
	
	/// <summary>
	/// The handler type for KontoDblClk, whose second argument is the double-click class.
	/// </summary>
	public delegate void IValreLixListEvents_KontoDblClkEventHandler(object sender, IValreLixListEvents_KontoDblClkEvent e);
	/// <summary>
	/// The handler type for KontoSelChange, whose second argument is the selection-change class.
	/// </summary>
	public delegate void IValreLixListEvents_KontoSelChangeEventHandler(object sender, IValreLixListEvents_KontoSelChangeEvent e);
	#endregion 
}
