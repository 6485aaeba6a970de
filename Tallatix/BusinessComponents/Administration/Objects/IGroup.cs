/*
 * Editable group with name, short name, description and an Inactive flag. FatherId links to
 * another group by integer id, so groups can form a tree.
 */
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface IGroup : IEditableBusinessObject
    {

        object Id { get; }

        string Name
        {
            get;
            set;
        }

        string ShortName
        {
            get;
            set;
        }

        string Description
        {
            get;
            set;
        }

        bool Inactive
        {
            get;
            set;
        }

        int FatherId
        {
            get;
            set;
        }

    }
}
