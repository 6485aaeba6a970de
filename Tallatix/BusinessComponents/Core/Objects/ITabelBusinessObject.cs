namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// A tabel business object.
    /// </summary>
    public interface ITabelBusinessObject
    {
        /// <summary>
        /// Display value - by this value description text is built.
        /// </summary>
        string DisplayValue { get; }
        /// <summary>
        /// Id and ParentId form the tree structure. The image ids select the normal and selected
        /// icons.
        /// </summary>
        int Id { get; }
        int ParentId { get; }
        int ImageId { get; }
        int SelectedImageId { get; }
        object DisplayObject { get; }
    }
}
