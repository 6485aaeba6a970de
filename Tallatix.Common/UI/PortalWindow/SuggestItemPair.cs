using System;
using System.Windows.Forms;

namespace Tallatix.Common.UI.PortalWindow
{
  /// <summary>
  /// Enthaelt die Einträge, die später in den Vorschlaege angezeigt werden.
  /// </summary>
  internal class SuggestItemPair
  {
    /// <summary>
    /// Term and hits are fixed at construction, and only IsToolTipNeeded can change later. The
    /// parameterless constructor gives a null term and 0 hits.
    /// </summary>
    private string _term;
    private int _hits;
    private bool _IsToolTipNeeded;

    /// <summary>
    /// Initializes a new instance of the <see cref="SuggestItemPair"/> class.
    /// </summary>
    public SuggestItemPair()
      : this(null, 0)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SuggestItemPair"/> class.
    /// </summary>
    /// <param name="term">The term.</param>
    /// <param name="hits">The hits.</param>
    public SuggestItemPair(string term, int hits)
    {
      _term = term;
      _hits = hits;
    }

    /// <summary>
    /// Gets the term.
    /// </summary>
    /// <value>The term.</value>
    public string Term
    {
      get
      {
        return _term;
      }
    }

    /// <summary>
    /// Gets the hits.
    /// </summary>
    /// <value>The hits.</value>
    public int Hits
    {
      get
      {
        return _hits;
      }
    }

    /// <summary>
    /// Bestimmt, ob für diesen Vorschlag ein Tooltip gezeigt wird.
    /// </summary>
    public bool IsToolTipNeeded
    {
      get
      {
        return _IsToolTipNeeded;
      }
      set
      {
        _IsToolTipNeeded = value;
      }
    }

    public override string ToString()
    {
      // Term "abc" with 12 hits yields "abc (12)". A null term yields " (0)".
      return String.Format("{0} ({1})", Term, Hits);
    }
  }
}
