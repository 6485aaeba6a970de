// Own code: the COM interface set of the start page's workflow (the native product and the page's script call it),
// written from its implementation MainWorkflow40 and its callers.
using System;
using System.Runtime.InteropServices;

namespace Tallatix.Components.UI.Startpage
{
    /// <summary>
    /// The state the page shows a workflow step in.
    /// </summary>
    [ComVisible(true)]
    public enum ItemStates
    {
        Normal = 0,
        Active = 1,
        Inactive = 2,
        Hidden = 3
    }

    /// <summary>
    /// A step (item) of the workflow was clicked; the arguments carry its id and link.
    /// </summary>
    public delegate void ItemClickedHandler(string itemId, EventArgs e);

    public delegate void WidgetMouseOverHandler(string itemId, EventArgs e);

    public class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string itemId, string link)
        {
            Id = itemId;
            Link = link;
        }

        public string Id { get; private set; }

        public string Link { get; private set; }
    }

    /// <summary>
    /// What the native product calls on the workflow page.
    /// </summary>
    [ComVisible(true)]
    [Guid("645BE1F6-2D8C-4C67-8E5B-0C3A4E6F2B11")]
    public interface IMainWorkflow
    {
        string SVGFilePath { get; set; }

        void SetItemText(string id, string text);

        void SetItemState(string itemId, ItemStates itemState);

        void SilentSetItemState(string itemId, ItemStates itemState);

        ItemStates GetItemState(string itemId);

        void SetBusinessCockpitItem(string id, string text, string amount);

        string[] GetBusinessCockpitItem(string id);

        void SetBusinessCockpitAmount(string kontostand, string umsatz, string forderung, string verbindlichkeit);

        void ShowBusinessCockpit();

        void HideBusinessCockpit();

        void SetScoutText(string text);

        void SetScoutDefault();

        void SetAdditionalFunctions(string idList, string textList);

        void SetLisaText(string title, string newText);

        void UpdateLisa(string lisaGuid, string lisaTitle, string lisaText);

        void ResetHost();
    }

    /// <summary>
    /// What the page's script calls on its host (injected as "Host").
    /// </summary>
    [ComVisible(true)]
    [Guid("645BE1F6-2D8C-4C67-8E5B-0C3A4E6F2B12")]
    public interface JScriptHost40
    {
        void MouseClick(string itemId, string link);

        void LisaMoreClicked();

        void BusinessCockpitOverviewClicked(string info);

        void BusinessCockpitMouseOver();

        void ScoutClicked(string xml);

        void ServicesClicked();

        void CustomizeFunctions();

        void AdditionalFunction(string itemId, string link);

        void SetSVGScrollSizeFromJS(string cx, string cy);

        double QueryScreenDPIScalingFactor();
    }
}
