/*
 * Selects between a Company and a Global database context.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    public enum DBContext
    {
        Company,
        Global
    }
}
