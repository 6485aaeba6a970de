/*
 * HAL resource for a webhook subscription: target url, description, numeric id and the filter
 * names that select which updates are sent to it. Its self link fills the subscription template's
 * {id} with id.
 */
using Lannetra.LxInformationService.Model.Model;

namespace Lannetra.LxInformationService.Resources.Representation
{
    using System.Collections.Generic;
    using WebApi.Hal;
    using System.ComponentModel.DataAnnotations;

    public class SubscriptionRepresentation : Representation, ISubscription
    {
        [Required]
        public string url { get; set; }
        public string description { get; set; }

        public int id { get; set; }

        /// <summary>
        /// Starts as an empty set, so a new subscription matches no filter until filters is
        /// assigned.
        /// </summary>
        private IEnumerable<string> _filters = new HashSet<string>();
        public IEnumerable<string> filters { get { return _filters; } set { _filters = value; } }

        public override string Rel { 
            get { return LinkTemplate.Subscriptions.subscription.Rel;}
            set {} }
        public override string Href
        {
            get { return LinkTemplate.Subscriptions.subscription.CreateLink(new { id = this.id }).Href; }
            set { }
        }

        protected override void CreateHypermedia()
        {
        }
    }
}
