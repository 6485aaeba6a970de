using Microsoft.Win32;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Tallatix.Components.UI.Startpage
{
	/// <summary>
	/// Beschreibung und Verwendung der Startpage.Mainworkflow40
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("645BE1F6-0DB5-49AD-8EDF-2E130D564EDD")]
	[ComDefaultInterface(typeof(JScriptHost40))]
	[ComVisible(true)]
	public class MainWorkflow40 : UserControl, IMainWorkflow, JScriptHost40
	{
		private IContainer components;
		private AxRenesisXLib.AxRenesisCtrlSpecial _svgPanel;
		private Panel panelScroll;
		/// <summary>
		/// Enthält die IDs der Schaltflächen, die nicht von der Webseite, sondern vom Host angesteuert werden
		/// </summary>
		private const string IdConfiguration = "idConfiguration";
		private const string IdLisa = "idLisa";
		/// <summary>
		/// Die Id des Business Cockpits der Startpage
		/// </summary>
		public const string IdBusinessCockpitOverview = "idBusinessCockpitOverview";
		private const string IdTallatixScout = "IdTallatixScout";
		private const string IdServices = "IdServices";

		/// <summary>
		/// Kept for telemetry and queries. Both caches are cleared when a file is loaded.
		/// </summary>
		private readonly SortedDictionary<string, string[]> _bcValues = new SortedDictionary<string, string[]>();
		private readonly SortedDictionary<string, ItemStates> _itemStates = new SortedDictionary<string, ItemStates>();

		/// <summary>
		/// IDs der Cockpit-Schaltflächen
		/// </summary>
		private const string IdKontostand = "idKontostand";
		private const string IdUmsatz = "idUmsatz";
		private const string IdForderung = "idForderung";
		private const string IdVerbindlichkeit = "idVerbindlichkeit";

		/// <summary>
		/// Speicher für den Pfad zur SVG Datei.
		/// </summary>
		private string _sourceUrl;
		private bool _dpiSettingsUpdated;

		/// <summary>
		/// Der Name, der diese Komponente (z.B. Tallatix financial office) identifiziert; ergibt sich aus dem Dateinamen der SVG-Datei.
		/// </summary>
		private string _myUniqueId;

		private readonly List<FunctionItem> _functions = new List<FunctionItem>();
		private string _defaultFunctionIds = string.Empty; //alle Additional Funktions ohne Telemetrie
		internal const string RegBase = @"Software\Tallatix\UI\Startpage";

		private string _activeLisaGuid;

		public MainWorkflow40()
		{
			// Errors are shown but not rethrown, so construction always completes.
			try
			{
				InitializeComponent();
			}
			catch (COMException comException)
			{
				// The Renesis split plugin is not installed or a wrong version is loaded
				if (comException.ErrorCode == unchecked((int)0x80040154))
				{
					MessageBox.Show("Bitte Installieren Sie die 'Renesis Player Browser Plugins' von Examotion. \r\n" + comException.Message, "Tallatix");
				}
				else
				{
					MessageBox.Show("Es ist eine COM-Fehler beim Laden von 'Tallatix.Components.UI.Startpage.MainWorkflow40' aufgetreten: \r\n" + comException.Message, "Tallatix");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler beim Laden von 'Tallatix.Components.UI.Startpage.MainWorkflow40' aufgetreten: \r\n" + ex.Message, "Tallatix");
			}
		}

		// Setzt einen neuen Text für ein Element der Startpage
		// @Param id   Element-ID der Startpage aus der sich der neue Text ergibt, z.B. idOfficeGreetingText
		// @Param text Der neue Text
		public void SetItemText(string id, string text)
		{
			RunScriptWithParam("SetItemText", id, text);
		}

		/// <summary>
		/// Tritt auf, sobald der Benutzer eine Schaltfläche der Startpage anklickt.
		/// </summary>
		[Category("Startpage")]
		public event ItemClickedHandler ItemClick;

		[Category("Startpage")]
		public event WidgetMouseOverHandler WidgetMouseOver;


		/// <summary>
		/// Wird vom JavaScript aus aufgerufen, wenn das Grafikelement gedrückt wird.
		/// </summary>
		/// <param name="itemId">ID des Grafikelements</param>
		/// <param name="link">übermittelter Link</param>
		protected void OnItemClick(string itemId, string link)
		{
			// Without subscribers, the click is dropped.
			if (ItemClick != null)
			{
				ItemClick.Invoke(itemId, new LinkClickedEventArgs(itemId, link));
			}
		}

		public void MouseClick(string itemId, string link)
		{
			OnItemClick(itemId, link);
		}

		/// <summary>
		/// Handler für Klick auf idLisaMore: Der Aufruf endet in der Übergabe einer LisaGuid an die CrossSell-DLL, über das LisaClicked-Event
		/// </summary>
		public void LisaMoreClicked()
		{
			// Passes the GUID of the last UpdateLisa call, or null before any call.
			if (LisaClicked != null)
				LisaClicked(_activeLisaGuid);
		}

		/// <summary>
		/// Wird vom JavaScript aus aufgerufen, wenn das Business-Cockpit angeklickt wird.
		/// Die Rufnummer des Ansprechpartners wird vom JavaScript als Parameter übergeben.
		/// </summary>
		/// <param name="info">Die anzurufende Rufnummer</param>
		public void BusinessCockpitOverviewClicked(string info)
		{
			OnItemClick(IdBusinessCockpitOverview, info);
		}

		public void BusinessCockpitMouseOver()
		{
			if (WidgetMouseOver != null)
				WidgetMouseOver("idBusinessCockpit", new EventArgs());
		}


		/// <summary>
		/// Wird vom JavaScript aus aufgerufen, wenn der Tallatix Scout angeklickt wird.
		/// </summary>
		/// <param name="xml"></param>
		public void ScoutClicked(string xml)
		{
			OnItemClick(IdTallatixScout, xml);
		}

		/// <summary>
		/// Wird vom JavaScript aus aufgerufen, wenn die Serviceschaltfläche angeklickt wird.
		/// </summary>
		public void ServicesClicked()
		{
			// Als Vereinfachung wird das Business-Portal über den ContextHelpManager angezeigt.
			try
			{
				LxContextHelpManagerLib.ILXContextHelpManager LxContextHelpManager = new LxContextHelpManagerLib.LXContextHelpManagerClass();
				LxContextHelpManager.ShowBusinessPortal();
				try
				{
					// Release failures are ignored so that no error appears after the portal was
					// shown.
					Marshal.ReleaseComObject(LxContextHelpManager);
				}
				catch (Exception)
				{
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es trat ein Fehler beim Anzeigen der Services auf. " + ex.Message, Tallatix.Components.UI.Startpage.Properties.Resources.TallatixStartpage);
			}
		}




		/// <summary>
		/// Passt die Zusatzfunktionen und die Beschriftungen der Schaltflächen über das JavaScript an, sobald der Benutzer die Konfigurationsschaltfläche anklickt.
		/// Wird vom JavaScript aus aufgerufen, wenn die Schaltfläche Zusatzfunktionen anpassen angeklickt wird.
		/// </summary>
		public void CustomizeFunctions()
		{
			ShowConfigurationDialog();
		}

		/// <summary>
		/// Lädt die Ordner der Host-Applikation (z.B. das Tallatix Financial Office) abhängig von der <paramref name="itemId"/>.
		/// </summary>
		/// <param name="itemId">ID des Ordners</param>
		/// <param name="link">Link zum Ordner</param>
		public void AdditionalFunction(string itemId, string link)
		{
			// The dialog is modal. The click goes to ItemClick and telemetry after it closes,
			// whatever the result.
			if (itemId == IdConfiguration)
			{
				ShowConfigurationDialog();
			}
			OnItemClick(itemId, link);
			TelemetryMeasurement.MeasureUsedAdditionalFunctions(_myUniqueId, itemId);
		}

        private const int WM_DESTROY = 0x0002;
        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            // This runs before base.WndProc, so the ActiveX control is disposed while this window
            // still exists. Afterwards _svgPanel is null, and every method that uses it without a
            // null check throws.
            if (msg == WM_DESTROY)
            {
              // suppress Finalizer in AxHost!! otherwise a crash occurs - TTS 46377
              SuppressFinalizeAxHostOleInterfaces();
              // Control is being destoryed manually to ensure
              // AxHost Finalizer free resources too late
              
              if (_svgPanel != null)
              {
                _svgPanel.Dispose();
                _svgPanel = null;
              }

            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Stoppt Finalizer in AxHost
        /// </summary>
        private void SuppressFinalizeAxHostOleInterfaces()
        {
          if (_svgPanel != null)
          {
            // Reads the non-public AxHost field oleSite by name; a player that is no AxHost, or a framework
            // without that field, has no OLE site to keep from finalizing.
            System.Reflection.FieldInfo oleSite = typeof(AxHost).GetField("oleSite", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (oleSite != null && (object)_svgPanel is AxHost)
            {
              GC.SuppressFinalize(oleSite.GetValue(_svgPanel));
            }
          }
        } // SuppressFinalizeAxHostOleInterfaces

		/// <summary>
		/// Ruft ein Javascript auf.
		/// </summary>
		/// <param name="script">auszuführendes Javascript</param>
		[Obsolete("Use RunScriptWithParam")]
		public void RunScript(string script)
		{
			_svgPanel.execExpression("*:" + script);
		}

		/// <summary>
		/// Setzt einen Wert im Geschäftskockpit
		/// </summary>
		/// <param name="id">ID des Grafikelements im Business-Cockpit</param>
		/// <param name="text">Text</param>
		/// <param name="amount">Betrag</param>
		public void SetBusinessCockpitItem(string id, string text, string amount)
		{
			RunScriptWithParam("SetBusinessCockpitAmount", id, text, amount);

			// Für die Auswertung der Telemetriedatan merken wir uns die Werte hier
			_bcValues[id] = new[] { text, amount };
		}

		/// <summary>
		/// Erfragt einen Wert im Geschäftskockpit anhand einer id
		/// </summary>
		public string[] GetBusinessCockpitItem(string id)
		{
			// Returns null for an id never set or set before the last file load.
			if (_bcValues.ContainsKey(id))
			{
				return _bcValues[id];
			}
			return null;
		}

		/// <summary>
		/// Setzt den Ratgebertext einer konkreten Frage aus dem Tallatix Scout
		/// </summary>
		/// <param name="text">Text</param>
		public void SetScoutText(string text)
		{
			try
			{
				// Percent-encoded, e.g. a space becomes %20.
				string url = Uri.EscapeDataString(text);
				string script = string.Format("SetScoutText('{0}');", url);
				_svgPanel.execExpression(script);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Tallatix.Components.UI.Startpage.Properties.Resources.SetScoutTextFailed, ex.Message), Tallatix.Components.UI.Startpage.Properties.Resources.TallatixStartpage);
			}
		}

		public void SetScoutDefault()
		{
			try
			{
				_svgPanel.execExpression("SetScoutDefault();");
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Tallatix.Components.UI.Startpage.Properties.Resources.SetScoutDefaultFailed, ex.Message), Tallatix.Components.UI.Startpage.Properties.Resources.TallatixStartpage);
			}
		}

		/// <summary>
		/// Setzt die Texte und Beschriftungen des BusinessCockpits.
		/// </summary>
		/// <param name="kontostand"></param>
		/// <param name="umsatz"></param>
		/// <param name="forderung"></param>
		/// <param name="verbindlichkeit"></param>
		public void SetBusinessCockpitAmount(string kontostand, string umsatz, string forderung, string verbindlichkeit)
		{
			SetBusinessCockpitItem(IdKontostand, "kontostand", kontostand);
			SetBusinessCockpitItem(IdUmsatz, "umsatz", umsatz);
			SetBusinessCockpitItem(IdForderung, "Forderungen", forderung);
			SetBusinessCockpitItem(IdVerbindlichkeit, "verbindlichkeit", verbindlichkeit);
		}

		/// <summary>
		/// Ändert den ItemState ohne Animation
		/// </summary>
		/// <param name="itemId"></param>
		/// <param name="itemState"></param>
		public void SilentSetItemState(string itemId, ItemStates itemState)
		{
			SetItemStateEx(itemId, itemState, true);
		}

		public void SetItemState(string itemId, ItemStates itemState)
		{
			SetItemStateEx(itemId, itemState, false);
		}

		private void SetItemStateEx(string itemId, ItemStates itemState, bool silent)
		{
			// A null or empty id is ignored without error.
			if (string.IsNullOrEmpty(itemId))
				return;

			// Ein Hochkomma in der ID würde den Javascript-Aufruf brechen
			if (itemId.IndexOf('\'') != -1)
				throw new ArgumentException(@"Parameter darf kein ' enthalten. Bitte Aufruf entfernen.", "itemId");

			try
			{
				RunScriptWithParam("SetItemStateEx", itemId, (int)itemState, silent);
				// Für Telemetriedaten merken wir uns den State
				_itemStates[itemId] = itemState;
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Tallatix.Components.UI.Startpage.Properties.Resources.SetItemStateExFailed, ex.Message), Tallatix.Components.UI.Startpage.Properties.Resources.TallatixStartpage);
			}
		}

		public ItemStates GetItemState(string itemId)
		{
			if (string.IsNullOrEmpty(itemId))
				throw new ArgumentNullException("itemId");
			// Throws KeyNotFoundException for an id never set through SetItemStateEx or set before
			// the last file load.
			return _itemStates[itemId];
		}

		/// <summary>
		/// Blendet alle Kacheln in der oberen Leiste der Startpage ein.
		/// </summary>
		public void ShowBusinessCockpit()
		{
			try
			{
				RunScriptWithParam("ShowBusinessCockpit");
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Blendet alle Kacheln in der oberen Leiste der Startpage aus.
		/// </summary>
		public void HideBusinessCockpit()
		{
			try
			{
				RunScriptWithParam("HideBusinessCockpit");
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// Schaltet das SRX Rendering einer Seite aus.
		/// </summary>
		public void SuspendRedraw()
		{
			try
			{
				RunScriptWithParam("SVGCommand", "suspendRedraw");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Der Aufruf SuspendRedraw ist fehlgeschlagen " + ex.Message, Tallatix.Components.UI.Startpage.Properties.Resources.TallatixStartpage);
			}
		}

		/// <summary>
		/// Schaltet das SRX Rendering einer Seite ein.
		/// </summary>
		public void ResumeRedraw()
		{
			try
			{
				RunScriptWithParam("SVGCommand", "unsuspendRedraw");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Der Aufruf ResumeRedraw ist fehlgeschlagen " + ex.Message, Tallatix.Components.UI.Startpage.Properties.Resources.TallatixStartpage);
			}
		}

		/// <summary>
		/// Macht Funktionaufrufe die ohne Parameter erlaubt sind.
		/// </summary>
		public void SVGCommand(string command)
		{
			try
			{
				// Only the exact uppercase RELOAD reopens the file; every other command goes to
				// the script.
				if (command == "RELOAD")
				{
					UpdateUrl();
				}
				else
				{
					RunScriptWithParam("SVGCommand", command);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Der Aufruf SVGCommand ist fehlgeschlagen " + ex.Message, Tallatix.Components.UI.Startpage.Properties.Resources.TallatixStartpage);
			}
		}

		/// <summary>
		/// Blende nur die SVG-Elemente mit den IDs der Übergabe ein
		/// </summary>
		public void SetBoxesToShow(string idList)
		{
			try
			{
				RunScriptWithParam("SetBoxesToShow", idList);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Tallatix.Components.UI.Startpage.Properties.Resources.SetBoxesToShowFailed, ex.Message), Tallatix.Components.UI.Startpage.Properties.Resources.TallatixStartpage);
			}

		}


        public object SvgPanel
        {
            get { return _svgPanel.GetOcx(); }
        }
         

		#region Hilfsfunktionen für das Javascript

		/// <summary>
		/// Setzt einen neuen Wert für Scrollbars.
		/// </summary>
		/// <param name="cx"></param>
		/// <param name="cy"></param>
		public void SetSVGScrollSize(int cx, int cy)
		{
			if (panelScroll != null)
				panelScroll.AutoScrollMinSize = new Size(cx, cy);
		}

		/// <summary>
		/// Ermittelt den Wert für den Skalierungsfaktor beim Zeichnen abhängig von der DPI-Einstellung auf dem Zielrechner.
		/// Maximaler Skalierung für > 480 dpi
		/// </summary>
		public double QueryScreenDPIScalingFactor()
		{
			// This is the smaller of horizontal and vertical DPI divided by 96, clamped to 1..5.
			// Examples: 144 dpi gives 1.5, 72 dpi gives 1, 600 dpi gives 5.
			double scaleFactor = Math.Min(Tallatix.Common.HighDPI.HighDPIHelper.GetInstance().GetDPIX(), Tallatix.Common.HighDPI.HighDPIHelper.GetInstance().GetDPIY()) / 96d;
			{
				// Auf wesentliche Maximalskalierung limitieren
				scaleFactor = Math.Min(5, Math.Max(1.0d, scaleFactor));
			}
			return scaleFactor;
		}

		/// <summary>
		/// Setzt neue Werte für den Scrollbereich mit dem derzeit aktuell berechneten Werten
		/// </summary>
		/// <param name="cx"></param>
		/// <param name="cy"></param>
		public void SetSVGScrollSizeFromJS(string cx, string cy)
		{
			if (panelScroll != null)
			{
				// Vermeidung von Loops
				Size newSize = new Size((int)double.Parse(cx, CultureInfo.InvariantCulture), (int)double.Parse(cy, CultureInfo.InvariantCulture));
				// Assigning only a changed size avoids a layout pass when the same size is
				// reported again. Fractional values are truncated toward zero.
				if (newSize != panelScroll.AutoScrollMinSize)
				{
					panelScroll.AutoScrollMinSize = newSize;
				}
			}
		}

		#endregion

		/// <summary>
		/// Ruft eine Funktion im Grafikelement mit Parametern auf
		/// </summary>
		/// <param name="function">Funktionsname</param>
		/// <param name="parameter">Parameter der Funktion. In Strings werden ' und \ maskiert. Boolean wird klein geschrieben, Gleitkommazahlen kulturunabhängig formatiert, andere Typen werden als string per ToString() konvertiert</param>
		public void RunScriptWithParam(string function, params object[] parameter)
		{
			string[] paramList = new string[parameter.Length];
			for (int i = parameter.Length - 1; i >= 0; i--)
			{
				object obj = parameter[i];
				string strObj = obj as string;
				if (strObj != null)
				{
					// \ wird zu \\, ' wird zu \'
					strObj = strObj.Replace(@"\", @"\\");
					strObj = strObj.Replace("'", @"\'");
					paramList[i] = string.Format("'{0}'", strObj);
				}
				else if (obj is bool)
				{
					// bool.ToString yields True/False, but JavaScript literals are lowercase.
					paramList[i] = obj.ToString().ToLower();
				}
				else if ((obj is double) || (obj is float) || (obj is decimal))
				{
					// Invariant formatting keeps the decimal point. Under a German culture 1.5
					// would become 1,5 and split into two script arguments.
					paramList[i] = string.Format(CultureInfo.InvariantCulture, "{0}", obj);
				}
				else
				{
					paramList[i] = string.Format("{0}", obj);
				}
			}
			string parameters = string.Join(",", paramList);
			// Example: ("SetItemStateEx", "idUmsatz", 2, true) yields
			// *:SetItemStateEx('idUmsatz',2,true);
			string cmdString = string.Format("*:{0}({1});", function, parameters);
			_svgPanel.execExpression(cmdString);
		}

		/// <summary>
		/// Die dynamischen Zusatzfunktionen in der SVG werden hiermit im JavaScript (SetAdditionalFunctions) befüllt
		/// </summary>
		/// <param name="idList"></param>
		/// <param name="textList"></param>
		public void SetAdditionalFunctions(string idList, string textList)
		{
			// Without an existing SVG file, the list and the display stay unchanged.
			if (!IsFileValid)
				return;
			if (idList.IndexOf("'") != -1)
				throw new ArgumentException("Der Parameter 'idList' darf keine einfachen Anführungzeichen enthalten (') enthalten");

			if (textList.IndexOf("'") != -1)
				throw new ArgumentException("Der Parameter 'textList' darf keine einfachen Anführungzeichen enthalten (') enthalten");

			string[] ids = idList.Split(';');
			string[] texts = textList.Split(';');

			// Liste aus additonal Functions löschen
			_functions.Clear();

			foreach (string customTextId in ids)
			{
				// Array.IndexOf finds the first match, so a duplicate id gets the text of its
				// first occurrence. Fewer texts than ids throw an IndexOutOfRangeException. An
				// empty idList yields one function with an empty id.
				int customIndex = Array.IndexOf(ids, customTextId);
				string customText = texts[customIndex];
				AddAdditionalFunction(customTextId, "", customText);
			}
			// Zusatzfunktionen updaten
			UpdateAdditionalFunctions();
		}

		/// <summary>
		/// Fügt eine Funktion der Liste hinzu
		/// </summary>
		/// <param name="id"></param>
		/// <param name="link"></param>
		/// <param name="text"></param>
		private void AddAdditionalFunction(string id, string link, string text)
		{
			FunctionItem item = new FunctionItem(id, link, text);
			_functions.Add(item);
		}

		/// <summary>
		/// Gets a substring of the base string with char array indexes as input and doesn't use endIndex.
		/// </summary>
		/// <param name="text">the field's text</param>
		/// <param name="startIndex">start index of substring</param>
		/// <param name="endIndex">end index of substring; will NOT be used in substring</param>
		/// <returns>substring with begin inclusive, end exclusive</returns>
		private static string GetSubstringExcludingLast(string text, int startIndex, int endIndex)
		{
			// endIndex is clamped to the text length and a negative length becomes 0. Example:
			// ("abcdef", 2, 4) gives "cd". A startIndex beyond the length still throws.
			if (endIndex > text.Length)
			{
				endIndex = text.Length;
			}
			return text.Substring(startIndex, Math.Max(0, endIndex - startIndex));
		}

		/// <summary>
		/// Returns the index of the last space at or before the given index, or the index itself if there is none; for shorter texts the text's length.
		/// </summary>
		/// <param name="text">the field's text</param>
		/// <param name="index">number of allowed characters per line</param>
		/// <returns>location of the breaking point</returns>
		private static int FindBreakingPointReverse(string text, int index)
		{
			// An empty text returns 0.
			if (index >= text.Length)
			{
				return text.Length;
			}
			// The search runs backward from index inclusive, so a space exactly at index counts.
			int lastSpace = text.LastIndexOf(" ", index);
			if (lastSpace == -1)
			{
				lastSpace = index;
			}
			return lastSpace;
		}

		/// <summary>
		/// Set the text in the lisa widget. The first part is always the title.
		/// </summary>
		/// <param name="title">Title of the new lisa</param>
		/// <param name="newText">Text of the news</param>
		public void SetLisaText(string title, string newText)
		{
			SuspendRedraw();

			// Any failure here is swallowed so that ResumeRedraw below always follows
			// SuspendRedraw.
			try
			{
				RunScriptWithParam("SetLisaText", "idTitle", title);

				// Handling of the speach mark change
				newText = newText.Replace('"', '˝');

				// ensure that no CRs or LFs are in the lisa anymore
				newText = newText.Replace("\r\n", "");
				newText = newText.Replace("\n", "");

				
				StringBuilder sb = new StringBuilder();
				string lisaText = newText;

				string lisaLine = GetLisaLine(ref lisaText);
				sb.Append(lisaLine);
				sb.Append("<br>");
				
                lisaLine = GetLisaLine(ref lisaText);
				sb.Append(lisaLine);

				// Text left after two lines is not shown; the ellipsis marks the cut.
				if (lisaText.Length > 0)
				{
					sb.Append("...");
				}

				RunScriptWithParam("SetLisaText", "idInfo", sb.ToString());
			}
			catch (Exception)
			{
			}

			ResumeRedraw();
		}

		/// <summary>
		/// Get one graphic line for the lisa.
		/// </summary>
		/// <param name="lisaText">Text of the lisa</param>
		/// <returns>Part for one graphic line in the lisa</returns>
		private static string GetLisaLine(ref string lisaText)
		{
			// 90 is the character limit per line. For longer text, if the last space at or before
			// index 90 is at 85, the line is characters 0 to 84 and the rest starts at 86. With no
			// space in characters 0 to 90, the line is 0 to 89 and the rest starts at 90.
			int wordWrapIndex = FindBreakingPointReverse(lisaText, 90);
			// An empty text yields an empty line.
			if (lisaText.Length == 0)
			{
				return "";
			}

			// A space at the break point is dropped from both parts. Otherwise the break is hard
			// and the next part starts at that character; a text within the limit is taken whole.
			bool cutOnWhiteSpace = wordWrapIndex < lisaText.Length && lisaText[wordWrapIndex] == ' ';

			string result = GetSubstringExcludingLast(lisaText, 0, wordWrapIndex);
			int msgStartIndex = (cutOnWhiteSpace) ? wordWrapIndex + 1 : wordWrapIndex;

			lisaText = GetSubstringExcludingLast(lisaText, msgStartIndex, lisaText.Length);
			return result;
		}

		/// <summary>
		/// Set the graphical lisa to an new Lisa-Text
		/// </summary>
		/// <param name="lisaGuid">GUID of the new lisa</param>
		/// <param name="lisaTitle">Title of the new lisa</param>
		/// <param name="lisaText">Text of the lisa</param>
		public void UpdateLisa(string lisaGuid, string lisaTitle, string lisaText)
		{
			// A copy for transport to CrossSell Manager for LisaClicked
			_activeLisaGuid = lisaGuid;

			SetLisaText(lisaTitle, lisaText);
		}

		/// <summary>
		/// Wird überschrieben, um die Host-Schnittstelle in das SVG-Control zu laden
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// EventHandler registrieren
			try
			{
				if (_svgPanel != null)
				{
					// Exposes this control to the script as Host; the script calls the public
					// methods through it.
					_svgPanel.injectInterface("Host", this);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Inject interface failed: " + ex.Message);
			}
		}

		/// <summary>
		/// Löst die Verbindung zum JavaScript.
		/// </summary>
		public void ResetHost()
		{
			// After this, calls from the script no longer reach this control.
			_svgPanel.injectInterface("Host", null);
		}

		#region Zusatzfunktionen

		/// <summary>
		/// Löst den Update der Zusatzfunktion aus
		/// </summary>
		private void UpdateAdditionalFunctions()
		{
			foreach (FunctionItem item in _functions)
			{
				// Visibility is reread from the registry or the defaults on every update.
				item.Visible = IsFunctionVisible(item.ID);
			}

			// Ids & Texte neu auslesen
			string strIdList, textList;
			BuildStringsFromFunctionArray(out strIdList, out textList);

			// Reihenfolge wird festgelegt
			RunScriptWithParam("SetAdditionalFunctions", strIdList, "", textList);
			TelemetryMeasurement.MeasureActiveAdditionalFunctions(_myUniqueId, _functions);
		}

		/// <summary>
		/// In dieser Methode wird die Liste der Zusatzfunktionen ausgelesen und
		/// in entsprechende Strings gepackt, die an die SVG-Containerfunktion übergeben werden.
		/// </summary>
		/// <param name="strIdList">Liste der sichtbaren Ids</param>
		/// <param name="textList">Liste der sichtbaren Texte</param>
		private void BuildStringsFromFunctionArray(out string strIdList, out string textList)
		{
			strIdList = string.Empty;
			textList = string.Empty;

			foreach (FunctionItem item in _functions)
			{
				if (item.Visible)
				{
					strIdList += item.ID + ";";
					textList += item.Text + ";";
				}
			}

			// Removes the trailing separator: "a;b;" becomes "a;b". With nothing visible both
			// strings stay empty.
			if (strIdList.EndsWith(";"))
				strIdList = strIdList.Substring(0, strIdList.Length - 1);
			if (textList.EndsWith(";"))
				textList = textList.Substring(0, textList.Length - 1);
		}

		/// <summary>
		/// Gibt zurück, ob die übergebene FunctionID in der registierten Idliste vorkommt
		/// </summary>
		/// <param name="functionId"></param>
		/// <returns></returns>
		private bool IsFunctionVisible(string functionId)
		{
			return (Array.IndexOf(VisibleFunctionIds, functionId) != -1);
		}

		/// <summary>
		/// Standardmäßig sichtbare Zusatzfunktionen-Ids
		/// </summary>
		public string DefaultFunctionIds
		{
			// Takes semicolon-separated ids. A new value shows only on the next update of the
			// functions.
			set { _defaultFunctionIds = value; }
		}

		/// <summary>
		/// Speichert die Default-IDs der Zusatzfunktionen
		/// </summary>
		/// <param name="idList"></param>
		public void SetDefaultIds(string idList)
		{
			DefaultFunctionIds = idList;
		}

		/// <summary>
		/// Bewirkt das Anzeigen des Dialogs zum Beeinflussen der Zusatzfunktionenanzeige
		/// </summary>
		public void ShowConfigurationDialog()
		{
			FunctionsConfigurationDialog f = new FunctionsConfigurationDialog();
			f.SetAdditionalFunctions(_functions);
			if (f.ShowDialog() == DialogResult.OK)
			{
				string[] ckdbox = f.GetCheckedItems();
				string strCheckedIds =  string.Join(";", ckdbox) ;
				
				// Registrystring in die HKCU eintragen
				if (!string.IsNullOrEmpty(_myUniqueId))
				{
					using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(RegBase))
					{
						// An empty selection is stored as an empty string, which still overrides
						// the defaults on the next read. The value name is the SVG file name, so
						// files of the same name in different folders share the setting.
						regKey.SetValue(_myUniqueId, strCheckedIds);
					}
				}

				UpdateAdditionalFunctions();
			}
		}

		/// <summary>
		/// Ermittelt aus der Registrierung die zu der configId gehörenden Zusatzfunktionen
		/// </summary>
		private string[] VisibleFunctionIds
		{
			get
			{
				string[] ids;
				// The defaults apply unless the registry holds a value named after the SVG file
				// name. Any read error, including a non-string value, falls back to the defaults.
				string strCheckedIds = _defaultFunctionIds;
				try
				{
					// Registry prüfen
					if (!string.IsNullOrEmpty(_myUniqueId))
					{
						using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(RegBase))
						{
							if (regKey != null)
							{
								string regValue = (string)regKey.GetValue(_myUniqueId);
								if (regValue != null)
								{
									strCheckedIds = regValue;
								}
							}
						}
					}
				}
				catch (Exception)
				{
				}

				// An empty list splits into one empty id, so no function with a real id is
				// visible.
				ids = strCheckedIds.Split(';');

				return ids;
			}
		}

		#endregion Zusatzfunktionen

		private bool IsFileValid
		{
			get { return System.IO.File.Exists(_sourceUrl); }
		}

		private void UpdateUrl()
		{
			// Speicher leeren, sonst Fehler wegen falscher Id im Business Cockpit
			_svgPanel.Refresh();
			if (!string.IsNullOrEmpty(_sourceUrl) && _svgPanel != null)
			{
				// Cleared before opening so that GetItemState and GetBusinessCockpitItem return
				// nothing from the previous file.
				_bcValues.Clear();
				_itemStates.Clear();

				_svgPanel.OpenFile(_sourceUrl);
			}
		}

		#region Vererbte Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SVGFilePath
		{
			get { return _sourceUrl; }
			set
			{
				// The comparison ignores case, so changing only the casing of the path neither
				// stores it nor reloads the file.
				if (string.Compare(_sourceUrl, value, true) != 0)
				{
					_sourceUrl = value;
					_myUniqueId = Path.GetFileName(value);
					UpdateUrl();
				}
			}
		}

		#endregion

		#region Delegates

		[Category("Startpage")]
		public delegate void LisaClickedHandler(string guid);
		public event LisaClickedHandler LisaClicked;

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainWorkflow40));
			Panel panelSvg = new Panel();
			panelScroll = new Panel();
			_svgPanel = new AxRenesisXLib.AxRenesisCtrlSpecial();
			panelScroll.SuspendLayout();
			((ISupportInitialize)_svgPanel).BeginInit();
			SuspendLayout();
			// 
			// panelSvg
			// 
			panelSvg.Controls.Add(_svgPanel);
			panelSvg.Dock = DockStyle.Fill;
			// 
			// panelScroll
			// 
			panelScroll.AutoScroll = true;
			panelScroll.AutoScrollMinSize = new Size(900, 583);
			panelScroll.Controls.Add(panelSvg);
			panelScroll.Dock = DockStyle.Fill;
			panelScroll.Location = new Point(0, 0);
			panelScroll.Name = "panelScroll";
			panelScroll.Size = new Size(715, 545);
			panelScroll.Margin = new Padding(0);
			panelScroll.Padding = new Padding(0);
			panelScroll.TabIndex = 1;
			// 
			// _svgPanel
			// 
			_svgPanel.Dock = DockStyle.Fill;
			_svgPanel.Enabled = true;
			_svgPanel.Location = new Point(0, 0);
			_svgPanel.Name = "_svgPanel";
			_svgPanel.OcxState = (AxHost.State)resources.GetObject("_svgPanel.OcxState");
			_svgPanel.Size = new Size(700, 583);
			_svgPanel.Margin = new Padding(0);
			_svgPanel.Padding = new Padding(0);
			_svgPanel.TabIndex = 0;
			// 
			// MainWorkflow40
			// 
			AutoScaleMode = AutoScaleMode.None;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Controls.Add(panelScroll);
			Name = "MainWorkflow40";
			Size = new Size(715, 545);
			Margin = new Padding(0);
			Padding = new Padding(0);
			panelScroll.ResumeLayout(false);
			((ISupportInitialize)_svgPanel).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
