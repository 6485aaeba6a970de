/*
 * Wraps one page of subscriptions as a HAL list resource with the overall result count;
 * CreateHypermedia expands the stored URI template into the resource's address and adds only self
 * links, no find link.
 */
namespace Lannetra.LxInformationService.Resources.Representation
{
    using System.Collections.Generic;
    using WebApi.Hal;

    public class SubscriptionListRepresentation : SimpleListRepresentation<SubscriptionRepresentation>
    {
        public int total_count { get; set; }

        private readonly Link uriTemplate;
        /// <summary>
        /// Optional; when null the template is expanded with an empty argument list.
        /// </summary>
        protected object UriTemplateSubstitutionParams;

        public SubscriptionListRepresentation(IList<SubscriptionRepresentation> list, int totalResults, int totalPages, int page, int pagesize, Link uriTemplate, object uriTemplateSubstitutionParams)
            : base(list)
        {
            this.total_count = totalResults;
            this.uriTemplate = uriTemplate;
            UriTemplateSubstitutionParams = uriTemplateSubstitutionParams;
        }

        protected override void CreateHypermedia()
        {
            
            var arguments = new List<object>();
            if (UriTemplateSubstitutionParams != null)
            {
                arguments.Add(UriTemplateSubstitutionParams);
            }
            // Expansion happens only if no Href was assigned before this runs.
            this.Href = this.Href ?? uriTemplate.CreateLink(arguments.ToArray()).Href;

            Links.Add(new Link() { Href = this.Href, Rel = "self" });
            Links.Add(new Link() { Href = this.Href, Rel = "self" });

        }

    }
}
