/*
 * List of generic property definitions whose name indexer returns a list of matches, not one item.
 */
using System;
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public interface IGenericPropertyDefCollection : IList<IGenericPropertyDef>
    {
        #region Name Indexer

        IList<IGenericPropertyDef> this[String Name] { get; }

        #endregion

    }
}
