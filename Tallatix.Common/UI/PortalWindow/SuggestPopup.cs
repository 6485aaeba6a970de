using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tallatix.Common.UI.PortalWindow
{
  /// <summary>
  /// Carries a search term together with the suggestions found for it.
  /// </summary>
  internal class SuggestItemsEventArgs : EventArgs
  {
    private System.Collections.Generic.List<SuggestItemPair> _suggestItems;
    private string _searchTerm;

    /// <summary>
    /// Initializes a new instance of the <see cref="SuggestItemsEventArgs" /> class.
    /// </summary>
    /// <param name="searchTerm">The search term.</param>
    /// <param name="suggestItems">The suggest items.</param>
    public SuggestItemsEventArgs(string searchTerm, System.Collections.Generic.List<SuggestItemPair> suggestItems)
    {
      _searchTerm = searchTerm;
      _suggestItems = suggestItems;
    }

    /// <summary>
    /// Gets the search term.
    /// </summary>
    /// <value>The search term.</value>
    public string SearchTerm
    {
      get
      {
        return _searchTerm;
      }
    }

    /// <summary>
    /// Gets the suggest items.
    /// </summary>
    /// <value>The suggest items.</value>
    public System.Collections.Generic.List<SuggestItemPair> SuggestItems
    {
      get
      {
        return _suggestItems;
      }
    }
  }

  /// <summary>
  /// Die Klasse SuggestPopup
  /// </summary>
  internal partial class SuggestPopup : Form
  {
    SuggestBox40 _suggestSearchBox = null;

    private SuggestBox40 SuggestSearchBox
    {
      get
      {
        return _suggestSearchBox;
      }
    }


    #region private

    /// <summary>
    /// Initializes a new instance of the <see cref="SuggestPopup"/> class.
    /// </summary>
    /// <param name="suggestBox">The suggest box.</param>
    public SuggestPopup(SuggestBox40 suggestBox)
    {
      InitializeComponent();

      _suggestSearchBox = suggestBox;

      list.MouseDown += new MouseEventHandler(List_MouseDown);
      list.MouseMove += new MouseEventHandler(List_MouseMove);

    }


    /// <summary>
    /// Wählt das Item in der Liste das vor dem aktuellen kommt aus
    /// </summary>
    public void SelectItemAbove()
    {
      // From the first item the index drops to -1 and clears the selection. A further Up press
      // then hides the popup.
      if (list.SelectedIndex > -1)
      {
        list.SelectedIndex--;
      }
      else
      {
        this.Hide();
      }
    }

    /// <summary>
    /// Wählt das Item in der Liste das unter dem aktuellen kommt aus
    /// </summary>
    public void SelectItemBelow()
    {
      // Stops at the last item. With an empty list, Count - 1 is -1, so nothing changes.
      if (list.SelectedIndex < list.Items.Count - 1)
      {
        list.SelectedIndex++;
      }
    }

    /// <summary>
    /// Übernimmt den aktuell ausgewählten Eintrag in die SuggestTextbox und stellt den Cursor ans Ende
    /// </summary>
    public void UseCurrentItem()
    {
      UseCurrentItem(true);
    }

    /// <summary>
    /// Übernimmt den aktuell ausgewählten Eintrag in die SuggestTextbox und stellt den Cursor ans Ende
    /// </summary>
    /// <param name="hideList">Definiert ob nach der Übernahme des Eintrags die Vorschlagsliste ausgeblendet werden soll</param>
    public void UseCurrentItem(bool hideList)
    {
      // With no selection the text is left as it is, but the popup is still hidden when hideList
      // is true.
      if (list.SelectedIndex >= 0)
      {
        // Focus goes to the box before the text is set. The caret is then placed after the last
        // character.
        SuggestSearchBox.Focus();
        SuggestSearchBox.Text = ((SuggestItemPair)list.SelectedItem).Term;
        SuggestSearchBox.SelectionStart = SuggestSearchBox.Text.Length;
      }

      if (hideList)
      {
        this.Hide();
      }
    }

    /// <summary>
    /// Markiert den aktuellen Eintrag im Popup in der List.
    /// </summary>
    /// <param name="mousePos">Mausposition</param>
    private void SelectListItem(Point mousePos)
    {
      //Mausposition auf den Client des Popups umrechnen
      mousePos = this.PointToClient(mousePos);

      // The first item whose rectangle contains the point gets selected. If none does, the
      // selection stays unchanged.
      for (int i = 0; i < list.Items.Count; i++)
      {
        //Mausposition überprüfen
        if (list.GetItemRectangle(i).Contains(mousePos.X, mousePos.Y))
        {
          list.SelectedIndex = i;
          return;
        }
      }
    }

    #endregion //private

    /// <summary>
    /// Ereignishandler, der bei Deaktivieren des Fensters den Popup schließt.
    /// </summary>
    /// <param name="e">e</param>
    protected override void OnDeactivate(EventArgs e)
    {
      base.OnDeactivate(e);

      // Wenn nicht das Suchfenster, die Liste oder der Popup selbst den Focus haben,
      // dann Fenster schließen.
      if (!SuggestSearchBox.Focused && !this.Focused && !list.Focused)
      {
        this.Hide();
      }
    }

    #region Mouse Handling

    #region Local Event-Handler

    internal void List_MouseDown(object sender, MouseEventArgs e)
    {
      // A click inside the popup selects an item. A click on the search box leaves the popup open,
      // and any other click hides it.
      Rectangle contentRect = new Rectangle(this.PointToScreen(new Point(0, 0)), this.Size);
      Point mousePos = list.PointToScreen(new Point(e.X, e.Y));

      //Prüfen ob sich der Maus-Click auf der Liste oder im Client-Bereich des Portal-Fenster befindet.
      if (contentRect.Contains(mousePos))
      {
        /* Liste (inklusiv Scrollbar) */
        SelectListItem(mousePos);
        // The item under the pointer is selected before StartSearch is called.
        SuggestSearchBox.StartSearch();
      }
      else
      {
        contentRect = new Rectangle(SuggestSearchBox.PointToScreen(new Point(0, 0)), SuggestSearchBox.Size);
        if (!contentRect.Contains(mousePos))
        {
          /* Außerhalb der SuggestBox */
          this.Hide();
        }
      }
    }

    /// <summary>
    /// Hovering over the popup selects the item under the pointer. The cursor is an I-beam over the
    /// search box and the default arrow elsewhere.
    /// </summary>
    internal void List_MouseMove(object sender, MouseEventArgs e)
    {
      Rectangle contentRect = new Rectangle(this.PointToScreen(new Point(0, 0)), this.Size);
      Point mousePos = list.PointToScreen(new Point(e.X, e.Y));

      //Prüfen ob sich die Maus auf der Liste oder im Client-Bereich des Portal-Fenster befindet.
      if (contentRect.Contains(mousePos))
      {
        /*  Liste (inklusiv Scrollbar) */
        SuggestSearchBox.Cursor = Cursors.Default;
        SelectListItem(mousePos);
      }
      else
      {
        contentRect = new Rectangle(SuggestSearchBox.PointToScreen(new Point(0, 0)), SuggestSearchBox.Size);
        if (contentRect.Contains(mousePos))
        {
          SuggestSearchBox.Cursor = Cursors.IBeam;
        }
        else
        {
          /* Außerhalb der SuggestBox */
          SuggestSearchBox.Cursor = Cursors.Default;
        }
      }
    }

    #endregion //Local Event-Handler

    #endregion Mouse Handling
  }
}
