/*
 * HAL resource for one company, identified by its folder string. CompareId matches incoming ids
 * against that folder, GetIdAsInt gives its numeric form, and the self link fills the company
 * template's {id} with the folder.
 */
using Lannetra.LxInformationService.Model.Model;

namespace Lannetra.LxInformationService.Resources.Representation
{
    using System;
    using WebApi.Hal;

    public class CompanyRepresentation : Representation, ICompany
    {
        public string name { get; set; }
        public string folder { get; set; }
        public string application { get; set; }
        public string applicationDisplayName { get; set; }

        

        public bool samplecompany { get; set; }

        
        public string dataPath { get; set; }
        

        public string dbPath { get; set; }

        /// <summary>
        /// Matches case-insensitively on the exact folder first, then numerically, allowing one
        /// leading character to be dropped on either side: id "C42" against folder "42" fails the
        /// text compare, "C42" won't parse, "42" parses to 42 and equals the folder's 42, so the
        /// result is true.
        /// </summary>
        public bool CompareId(string id)
        {
            if (string.Compare(id, folder, StringComparison.OrdinalIgnoreCase) == 0) return true;

            int idomid = 0;

            if (int.TryParse(id, out idomid) ||
                int.TryParse(id.Substring(1), out idomid))
            {
                int folderomid = 0;
                if (int.TryParse(folder, out folderomid))
                {
                    return idomid == folderomid;
                }
                else
                {
                    if (int.TryParse(folder.Substring(1), out folderomid))
                    {
                        return idomid == folderomid;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Parses the folder as written, without dropping a leading character as CompareId does, so
        /// folder "C42" gives -1.
        /// </summary>
        public int GetIdAsInt()
        {
            int i;
            if(int.TryParse(this.folder, out i)){
                return i;
            }
            return -1;
        }

        public CompanyRepresentation()
        {
            this.Rel = LinkTemplate.Company.company.Rel;
        }


        public override string Rel { 
            get { return LinkTemplate.Company.company.Rel;}
            set {} }
        public override string Href
        {
            get { return LinkTemplate.Company.company.CreateLink(new { id = this.folder }).Href; }
            set { }
        }

        protected override void CreateHypermedia()
        {
        }


    }
}
