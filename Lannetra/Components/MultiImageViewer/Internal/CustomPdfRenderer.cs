/*
 * Extends the PdfiumViewer renderer with two helpers. One reads the renderer's private size limits
 * by reflection. The other turns the current rotation half a turn.
 */
using System;
using System.Drawing;
using System.Reflection;
using PdfiumViewer;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    internal class CustomPdfRenderer : PdfRenderer
    {
        /// <summary>
        /// Looks up the fields named exactly "_maxWidth" and "_maxHeight" on the immediate base
        /// type and converts each to an int. Any size it does not find keeps the value passed in,
        /// and so does the whole result when there is no base type.
        /// </summary>
        public Size GetMaximumPageSize(Size pageSize)
        {
            var type = GetType().BaseType;

            var pageHeight = pageSize.Height;
            var pageWidth = pageSize.Width;
            if (type == null)
            {
                return new Size(pageWidth, pageHeight);
            }

            foreach (
                var field in
                    type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.Name.Equals(@"_maxWidth"))
                {
                    pageWidth = Convert.ToInt32(field.GetValue(this));
                }
                if (field.Name.Equals(@"_maxHeight"))
                {
                    pageHeight = Convert.ToInt32(field.GetValue(this));
                }
            }
            return new Size(pageWidth, pageHeight);
        }

        public void Flip()
        {
            var rotation = (int) Rotation;
            // For rotation values 0 to 3 this adds two, modulo four: 0→2, 1→3, 2→0, 3→1. The
            // else-if branch runs for every value below 2.
            if (rotation > 1)
            {
                rotation = rotation - 2;
            }
            else if (rotation < 2)
            {
                rotation = rotation + 2;
            }

            Rotation = (PdfRotation) rotation;
        }
    }
}
