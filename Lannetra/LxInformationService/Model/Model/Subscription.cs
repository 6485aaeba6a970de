/*
 * Subscription data implementing ISubscription; secret is not on that interface, so
 * ISubscription-typed callers cannot read it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Lannetra.LxInformationService.Model.Model;

namespace Lannetra.LxInformationService.Model.Model
{
    public class Subscription : ISubscription
    {
        /// <summary>
        /// Only url is [Required], so DataAnnotations validation rejects null, empty or whitespace
        /// urls.
        /// </summary>
        [Required]
        public string url { get; set; }
        public string secret { get; set; }
        public string description { get; set; }
        public int id { get; set; }
        public IEnumerable<string> filters { get; set; }
    }
}
