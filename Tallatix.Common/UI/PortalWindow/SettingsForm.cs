/*
 * Lets the user edit application values and pick a portal configuration, then writes both back to
 * a context help manager. OnLoad fills the application-values grid first. It then downloads an XML
 * template and lists the manager's current portal info plus each template portalinfo entry in the
 * combo box. Picking an entry fills the URL grid from that entry's elements, and each row keeps
 * its XmlElement in a hidden cell. OK saves the application values, copies the edited grid text
 * into those elements and sends the selected element's XML to the manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using System.IO;

namespace Tallatix.Common.UI.PortalWindow
{
  public partial class SettingsForm : Form
  {
    const string configurationTemplateUrl = "https://preview.download.vendor.example/pub/portal/dev/lxcontext_testsupport_urls.xml";

    LxContextHelpManagerLib.ILXContextHelpManager _contextHelpManager;

    XmlDocument _ConfigurationTemplpateDocument = new XmlDocument();

    /// <summary>
    /// Element of the chosen combo entry; written by the selection handler and read by
    /// buttonOk_Click.
    /// </summary>
    XmlElement _selectedPortalInfo;

    public SettingsForm()
    {
      _contextHelpManager = new LxContextHelpManagerLib.LXContextHelpManagerClass();
      InitializeComponent();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      _contextHelpManager.RegisterDialog((int)this.Handle, "Tallatix.Portal.Settings");
      LoadApplicationValues();

      // OK stays disabled unless the template loads. On any failure OnLoad returns early and the
      // combo stays empty, so only the application-values button can save.
      _ButtonOk.Enabled = false;
      try
      {
        var request = System.Net.WebRequest.Create(configurationTemplateUrl) as System.Net.HttpWebRequest;
        var response = request.GetResponse() as System.Net.HttpWebResponse;
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
          var ms = response.GetResponseStream();
          var doc = new XmlDocument();
          // With no resolver, external DTDs and entities in the downloaded XML are not fetched.
          doc.XmlResolver = null;
          doc.Load(ms);
          _ConfigurationTemplpateDocument = doc;
          _ButtonOk.Enabled = true;

        }
        else
        {
          System.Windows.Forms.MessageBox.Show(string.Format("Der Download des Konfigurationstemplates von {0} war nicht erfolgreich: Statuscode: {1}", configurationTemplateUrl, response.StatusCode));
          return;
        }
      }
      catch (Exception ex)
      {
        System.Windows.Forms.MessageBox.Show(string.Format("Das Download des Konfigurationstemplates war nicht erfolgreich: \r\n{0}", ex.Message));
        return;
      }

      XmlDocument portalInfoDoc = new XmlDocument();
      // The manager's current configuration must have a portalinfo root. Its Name attribute is
      // overwritten, so it shows as the first entry and is part of the XML sent back if chosen.
      portalInfoDoc.LoadXml(_contextHelpManager.GetPortalInfoXml());
      XmlElement activeInfo = (XmlElement)portalInfoDoc.SelectSingleNode("/portalinfo");
      activeInfo.SetAttribute("Name", "Aktuelle Konfiguration");

      _ComboBoxConfiguration.Items.Add(new ComboBoxListItem(activeInfo));

      var nodes = _ConfigurationTemplpateDocument.SelectNodes("lxdynhelp/portalinfo");
      // Binds the ComboBoxListItem.Name property, which reads each element's Name attribute.
      _ComboBoxConfiguration.DisplayMember = "Name";
      foreach (XmlElement element in nodes)
      {
        _ComboBoxConfiguration.Items.Add(new ComboBoxListItem(element));
      }

      // Setting the index raises SelectedIndexChanged, which fills the URL grid with the current
      // configuration.
      if (_ComboBoxConfiguration.Items.Count > 0)
        _ComboBoxConfiguration.SelectedIndex = 0;
    }

    /// <summary>
    /// Wraps a live XmlElement, so setting Name changes the attribute in the XML itself.
    /// </summary>
    private class ComboBoxListItem
    {
      XmlElement _element;

      public ComboBoxListItem(XmlElement element)
      {
        _element = element;
      }

      public String Name { get { return _element.GetAttribute("Name"); } set { _element.SetAttribute("Name", value); } }
      public XmlElement Element { get { return _element; } }

    }

    private IList<string> GetDataCompareNames()
    {
      // Each enum member name n becomes the key "datacompare.UpdateGuarantee.n".
      return new List<string>(Enum.GetNames(typeof(Tallatix.Common.ContextHelpInterface.DataCompareName)).Select(n => "datacompare.UpdateGuarantee." + n));
    }

    private void LoadApplicationValues()
    {
      var names = Enum.GetNames(typeof(LxContextHelpManagerLib.enApplicationValue)).ToList();
      names.AddRange(GetDataCompareNames());
      foreach (var name in names)
      {
        string val = _contextHelpManager.GetApplicationValue(name);
        _DataGridApplicationValues.Rows.Add(new string[] { name, val });
      }
    }

    private void SaveApplicationValues()
    {
      foreach (DataGridViewRow row in _DataGridApplicationValues.Rows)
      {
        string name = row.Cells[_DataGridApplicationValuesName.Name].Value.ToString();
        var value = row.Cells[_DataGridApplicationValuesValue.Name].Value;
        // A cleared cell has a null value and is written as an empty string. Every row is written,
        // changed or not.
        string str = value != null ? value.ToString() : "";
        _contextHelpManager.SetApplicationValue(name, str);
      }

    }

    private void _comboBoxConfiguration_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Rows are rebuilt on each selection, so unsaved edits in the URL grid are dropped when
      // switching entries.
      _DataGridUrls.Rows.Clear();
      ComboBoxListItem cbi = (ComboBoxListItem)_ComboBoxConfiguration.SelectedItem;
      _selectedPortalInfo = cbi.Element;

      AddRow(_DataGridUrls, _selectedPortalInfo, "portalbase2");
      AddRow(_DataGridUrls, _selectedPortalInfo, "businessplatforminfo");
      AddRow(_DataGridUrls, _selectedPortalInfo, "domainwhitelist/domain");

    }

    private static void AddRow(DataGridView view, XmlElement element, string name)
    {
      // The path is relative to the element. For "domainwhitelist/domain" each match adds a row
      // named "domain", and no match adds nothing.
      var nodeList = element.SelectNodes(name);
      foreach (XmlElement node in nodeList)
      {
        view.Rows.Add(new object[] { node.Name, node.InnerText, node });
      }
    }

    private void buttonOk_Click(object sender, EventArgs e)
    {
      // Application values are saved first. Grid text is then pushed into the referenced elements
      // before OuterXml is read, so the sent XML contains the edits.
      this.SaveApplicationValues();

      foreach (DataGridViewRow row in _DataGridUrls.Rows)
      {
        ((XmlElement)row.Cells[_DataGridUrlsXmlElementTag.Name].Value).InnerText = row.Cells[_DataGridUrlsValue.Name].Value.ToString();
      }

      if (_selectedPortalInfo != null)
      {
        string xml = _selectedPortalInfo.OuterXml;
        _contextHelpManager.SetPortalInfoXml(xml);
      }
    }

    private void buttonOpenHelpFile_Click(object sender, EventArgs e)
    {
      // Opens the help file path reported by the manager in Notepad. The reload button re-reads
      // that same path.
      System.Diagnostics.Process.Start("notepad.exe", _contextHelpManager.GetHelpFile());
    }

    private void buttonReloadHelpFile_Click(object sender, EventArgs e)
    {
      _contextHelpManager.ReadHelpFile(_contextHelpManager.GetHelpFile());
    }

    private void buttonOkSetApplicationValues_Click(object sender, EventArgs e)
    {
      // The button's DialogResult is OK, so the dialog ends as accepted without touching the
      // portal info.
      SaveApplicationValues();
      this.Close();
    }
  }
}
