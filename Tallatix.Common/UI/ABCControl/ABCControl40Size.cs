/*
 * Holds a width and height pair as a COM-visible object, which COM clients create by its ProgId
 * and use through IABCControl40Size as the default interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Tallatix.Common.UI.ABCControl
{
    [ComVisible(true)]
    [ProgId("Tallatix.Common.UI.ABCControl40Size")]
    [Guid("2145E2F8-8E6B-402E-9C58-B560FF975132")]
    [ComDefaultInterface(typeof(IABCControl40Size))]
    public class ABCControl40Size : IABCControl40Size
    {
        #region IABCControl40Size implementation
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }
        #endregion
        /// <summary>
        /// COM clients can only create the class through a public parameterless constructor, and
        /// both values then start at zero.
        /// </summary>
        public ABCControl40Size() { }
        public ABCControl40Size(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }
    }
}
