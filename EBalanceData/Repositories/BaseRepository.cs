/*
 * Abstract base for repositories that gives them a shared helper for building a FiscalReference
 * from an XML definition node.
 */
using System.Xml.Linq;
using EBalanceData.Model;

namespace EBalanceData.Repositories
{
    public abstract class BaseRepository
    {
        #region Construction and Initialization

        protected BaseRepository()
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Creates the fiscal reference from the definition node
        /// </summary>
        protected static FiscalReference CreateFiscalReference(XElement definitionNode)
        {
            // Returns null when the node is null or has no FiscalReference child; otherwise the
            // whole definition node, not the child, is passed to the constructor.
            return definitionNode != null && definitionNode.Element("FiscalReference") != null ? new FiscalReference(definitionNode) : null;
        }

        #endregion
    }
}
