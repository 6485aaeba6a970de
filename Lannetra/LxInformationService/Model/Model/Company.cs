/*
 * Plain data for a company record implementing ICompany: name, folder, application and sample
 * flag, all settable, none validated.
 */
using System.ComponentModel.DataAnnotations;
using Lannetra.LxInformationService.Model.Model;

namespace Lannetra.LxInformationService.Model.Model
{
    public class Company : ICompany
    {
        public string name { get; set; }

        public string folder { get; set; }

        public string application { get; set; }

        public bool samplecompany { get; set; }
    }
}
