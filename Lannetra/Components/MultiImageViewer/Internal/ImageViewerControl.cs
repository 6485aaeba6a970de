/*
 * Base class for the viewer controls. Subclasses supply paging, zoom, rotation, loading, saving,
 * printing and search. This class adds navigation and zoom checks built on those members, and
 * builds extra toolbar items from a list of factories.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    public abstract class ImageViewerControl : UserControl
    {
        public EventHandler ImageRotated;

        protected ImageViewerControl()
        {
            // The list starts empty, so GetExtraToolStripItems returns no items until factories
            // are added.
            ItemFactories = new List<ToolStripItemFactory>();
        }

        public abstract int NumPages { get; }
        public abstract int CurrentPage { get; set; }
        public abstract float Zoom { get; set; }
        public abstract bool HasPages { get; }
        public abstract ScrollEventHandler ViewerOnScroll { get; set; }

        public List<ToolStripItemFactory> ItemFactories { get; set; }

        /// <summary>
        /// Sets the MouseWheel handler for the used viewer
        /// </summary>
        public abstract void SetMouseWheelHandler(MouseEventHandler mouseWheelHandler);

        public bool CanMovePrevious
        {
            // With 3 pages, CurrentPage 0 gives false here, and CurrentPage 1 or 2 gives true. A
            // single-page document can never move.
            get { return NumPages != 1 && CurrentPage > 0; }
        }

        public bool CanMoveNext
        {
            // With 3 pages, CurrentPage 2 gives false. With 0 pages the upper bound is -1, so the
            // result is also false.
            get { return NumPages != 1 && CurrentPage < NumPages - 1; }
        }

        public bool CanZoomIn
        {
            // These limits, 0.1 to 4.0, match the clamps used by the zoom classes.
            get { return Zoom < 4.0f; }
        }

        public bool CanZoomOut
        {
            get { return Zoom > 0.1f; }
        }

        public bool ClickEventHandledByOwner { get; set; }

        /// <summary>
        /// Calls Create on every factory, in list order, on each call. Each call therefore builds
        /// fresh toolbar items rather than reusing earlier ones.
        /// </summary>
        public ToolStripItem[] GetExtraToolStripItems()
        {
            var result = new List<ToolStripItem>();
            foreach (var itemFactory in ItemFactories)
            {
                result.AddRange(itemFactory.Create());
            }
            return result.ToArray();
        }

        public abstract void Print();

        public abstract bool ViewerIsValid();

        public abstract void RotateLeft();

        public abstract void RotateRight();

        public abstract void ZoomToWidth();

        public abstract void ZoomToFit();

        public abstract void SaveFile();

        public abstract void Find(string text);

        public abstract void LoadFile(string path);

        public abstract void LoadFile(Stream stream);

        public abstract void Flip();
    }
}
