// Stand-in for WebApi.Hal (not served): HAL resources (Representation, SimpleListRepresentation,
// Link) and the formatter that writes them as application/hal+json with "_links" and "_embedded".
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WebApi.Hal
{
    /// <summary>
    /// A HAL resource: its own properties plus links; subclasses add their links in CreateHypermedia.
    /// </summary>
    public abstract class Representation
    {
        private bool _hypermediaCreated;

        protected Representation()
        {
            Links = new List<Link>();
        }

        [JsonIgnore]
        public virtual string Href { get; set; }

        [JsonIgnore]
        public virtual string Rel { get; set; }

        [JsonIgnore]
        public IList<Link> Links { get; set; }

        protected abstract void CreateHypermedia();

        /// <summary>
        /// Runs CreateHypermedia once, before the resource is written.
        /// </summary>
        internal void EnsureHypermedia()
        {
            if (!_hypermediaCreated)
            {
                _hypermediaCreated = true;
                CreateHypermedia();
            }
        }
    }

    /// <summary>
    /// A resource that holds a list of resources, written under "_embedded".
    /// </summary>
    public abstract class SimpleListRepresentation<TResource> : Representation where TResource : Representation
    {
        protected SimpleListRepresentation(IList<TResource> list)
        {
            ResourceList = list;
        }

        public IList<TResource> ResourceList { get; set; }
    }
}
