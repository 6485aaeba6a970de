/*
 * Editable period from BlockerBegin to BlockerEnd with a description; Id is read-only, while both
 * dates and the text can be changed.
 */
using System;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.PersManAbsenceInterals
{
    public interface IVacationBlocker : IEditableBusinessObject
    {
        int Id
        {
            get;
        }

        DateTime BlockerBegin
        {
            get;
            set;
        }

        DateTime BlockerEnd
        {
            get;
            set;
        }

        string Description
        {
            get;
            set;
        }
    }
}
