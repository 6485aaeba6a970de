/*
 * HAL resource for one application, carrying its display name, data and database paths and an
 * availability flag. Its self link reuses the company link template, filling {id} with the
 * application value.
 */
using Lannetra.LxInformationService.Model.Model;

namespace Lannetra.LxInformationService.Resources.Representation
{
    using WebApi.Hal;

    public class ApplicationRepresentation : Representation, IApplication
    {
        public string application { get; set; }
        /// <summary>
        /// Sorry für die komische Namensverteilung, das liegt an den inkonsistenten Namen bei:   tCompany, tApplication, tApplicationGroup
        /// </summary>
        public string applicationDisplayName { get; set; }

        public string dataPath { get; set; }


        public string dbPath { get; set; }

        public bool available { get; set; }
        public ApplicationRepresentation()
        {
            this.Rel = LinkTemplate.Company.company.Rel;
        }


        public override string Rel { 
            get { return LinkTemplate.Company.company.Rel;}
            set {} }
        /// <summary>
        /// Computed on every read from the current LinkTemplate.Company.url; this setter discards
        /// any value, as does the Rel setter, so both always follow the template.
        /// </summary>
        public override string Href
        {
            get { return LinkTemplate.Company.company.CreateLink(new { id = this.application }).Href; }
            set { }
        }

        protected override void CreateHypermedia()
        {
        }
    }
}
