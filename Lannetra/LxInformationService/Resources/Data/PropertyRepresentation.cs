/*
 * Plain data holder for one stored property: name, untyped value, user, modification time and
 * description.
 */
using System;

namespace Lannetra.LxInformationService.Resources.Data
{
       public class PropertyRepresentation
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public string UserName { get; set; }
        public DateTime Modified { get; set; }
        public string Description { get; set; }
    }
}
