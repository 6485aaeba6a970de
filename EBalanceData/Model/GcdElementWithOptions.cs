/*
 * Extends a form field with a fixed list of selectable options, storing the chosen option Ids in
 * Value and showing their display texts. ToString splits Value on commas, so several checked boxes
 * can be stored at once. It maps each Id to its option and joins the texts it finds. Clone and
 * CopyTo add the option list on top of the GcdElement copy.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace EBalanceData.Model
{
    [DataContract]
    public class GcdElementWithOptions : GcdElement
    {
        public GcdElementWithOptions()
        {
            // Non-null from construction so ToString can search it.
            NodeOptions = new List<TreeNodeOption>();
        }

        /// <summary>
        /// Stores all option identifiers for this element.
        /// </summary>
        [DataMember]
        public IList<TreeNodeOption> NodeOptions { get; set; }

        public override string UniquePresentationId
        {
            // The base already adds the occurrence, so for Occurrence 1 the id ends in "_1".
            get { return base.UniquePresentationId; }
        }

        #region Interface Clonable

        public override object Clone()
        {
            var result = CreateClone();
            CopyTo(result);
            return result;
        }

        protected override BaseTreeNode CreateClone()
        {
            return new GcdElementWithOptions { Value = "" };
        }

        protected override void CopyTo(BaseTreeNode baseTreeNode)
        {
            if (baseTreeNode != null)
            {
                base.CopyTo(baseTreeNode);

                var gcdElementWithOptions = baseTreeNode as GcdElementWithOptions;
                if (gcdElementWithOptions != null)
                {
                    // Hands over the same option list instance instead of a copy.
                    gcdElementWithOptions.NodeOptions = NodeOptions;
                }
            }
        }
        #endregion
        
        public override string ToString()
        {
            if (!string.IsNullOrEmpty((string)Value))
            {
                // coma-separated list in case of checkboxes
                var keys = ((string)Value).Split(',').Select(s => s.Trim()).ToArray();

                var listOfOptions = new List<string>();
                foreach (var k in keys)
                {
                    // Keys without a matching option are dropped; e.g. Value "a, x" with only
                    // option a, whose Value is "Yes", yields "Yes".
                    var opt = NodeOptions.FirstOrDefault(n => n.Id == k);
                    if (opt != null)
                    {
                        listOfOptions.Add(opt.Value);
                    }
                }
                return string.Join(", ", listOfOptions);
            }
            return string.Empty;
        }
        
    }
}
