/*
 * Marks a presenter property as the replacement target for plausi-error paths:
 * Presenter.MapProperties registers the prefix, the segment count and the marked property's name,
 * and ApplyReplacements uses them when a path starts with that prefix.
 */
using System;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class PropertyReplacementAttribute : Attribute
    {
        private string _originalPropertyPathStartsWith;
        /// <summary>
        /// The number of trailing prefix segments that collapse into the property name; with prefix
        /// "B.X.Y", count 2 and property P, the path "B.X.Y.Z" becomes "B.P.Z".
        /// </summary>
        private int _segCountFromBackOfOriginalPropertyPathStartsWithToReplace;

        public string OriginalPropertyPathStartsWith
        {
            get { return _originalPropertyPathStartsWith; }
        }

        public int SegCountFromBackOfOriginalPropertyPathStartsWithToReplace
        {
            get { return _segCountFromBackOfOriginalPropertyPathStartsWithToReplace; }
        }

        public PropertyReplacementAttribute()
            : this(string.Empty, 0)
        {
        }

        public PropertyReplacementAttribute(
            string originalPropertyPathStartsWith, 
            int segCountFromBackOfOriginalPropertyPathStartsWithToReplace)
        {
            _originalPropertyPathStartsWith = originalPropertyPathStartsWith;
            _segCountFromBackOfOriginalPropertyPathStartsWithToReplace = segCountFromBackOfOriginalPropertyPathStartsWithToReplace;
        }
    }
}
