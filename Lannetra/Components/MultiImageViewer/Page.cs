/*
 * Represents a one-based page number shown to the user and moves a viewer control to that page.
 */
using System;
using System.Globalization;
using Lannetra.Components.MultiImageViewer.Internal;

namespace Lannetra.Components.MultiImageViewer
{
    internal class Page
    {
        private readonly int _pageNumber;
        private readonly ImageViewerControl _control;

        public Page(int pageNumber, ImageViewerControl control)
        {
            _pageNumber = pageNumber;
            _control = control;
        }

        public void GoToPage()
        {
            // Converts to a zero-based index and clamps it to the document. With 3 pages, page 0
            // goes to index 0 and page 5 goes to index 2.
            _control.CurrentPage = Math.Min(_control.NumPages - 1, Math.Max(0, _pageNumber - 1));
        }

        public override string ToString()
        {
            // Shows the one-based number with invariant culture, so no locale-specific digits
            // appear.
            return _pageNumber.ToString(CultureInfo.InvariantCulture);
        }
    }
}
