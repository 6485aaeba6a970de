/*
 * Minimal persistence contract: save or delete the implementing object.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    public interface ISaveable
    {
        void Save();

        void Delete();
    }
}
