/*
 * Business binding list that can also look up an item by key K.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    public interface IKeyedBindingList<C, K> : IBusinessBindingList<C>
        where C : IBusinessObject, ISaveable
    {
        #region GetItemFromKey Method

        C GetItemFromKey(K key);

        #endregion
    }
}
