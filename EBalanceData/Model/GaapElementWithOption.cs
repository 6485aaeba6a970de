/*
 * Extends GaapElement with a list of TreeNodeOption entries and keeps that list through cloning.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EBalanceData.Model
{
    [DataContract]
    public class GaapElementWithOption : GaapElement
    {
        public GaapElementWithOption()
        {
            // Fresh instances start with an empty option list.
            NodeOptions = new List<TreeNodeOption>();
        }

        #region Properties

        [DataMember]
        public  IList<TreeNodeOption> NodeOptions { get; set; }

        #endregion

        #region Methods

        public override object Clone()
        {
            var newClone = CreateClone();
            CopyTo(newClone);
            return newClone;
        }

        protected override BaseTreeNode CreateClone()
        {
            // The new instance starts with Value set to an empty string before CopyTo runs.
            return new GaapElementWithOption { Value = "" };
        }

        protected override void CopyTo(BaseTreeNode baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                base.CopyTo(baseTreeNode);
                var goe = baseTreeNode as GaapElementWithOption;
                if (goe != null)
                {
                    // The clone shares the option list instance with this element instead of a
                    // copy.
                    goe.NodeOptions = NodeOptions;
                }
            }
        }

        #endregion
    }
}
