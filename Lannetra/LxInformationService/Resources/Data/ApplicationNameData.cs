/*
 * Keeps one process-wide list of application entries: InitAndAdd creates and appends an entry,
 * GetByName looks one up, and ApplicationList first calls the property store helper's
 * InitNotAvailablePropertyStores and then hands out the list.
 */
using System.Collections.Generic;
using System.Linq;
using Lannetra.LxInformationService.Resources.Helper;
using Lannetra.LxInformationService.Resources.Representation;

using Valvavel.Core.Diagnostics;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.LxInformationService.Resources.Data
{
    public class ApplicationNameData
    {
        /// <summary>
        /// Shared by all callers through Instance; entries are only appended, and nothing here
        /// removes them.
        /// </summary>
        private List<ApplicationRepresentation> _applicationData = new List<ApplicationRepresentation>();
        
        /**
        ** Log
        **/
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();
        
        /**
        ** Singleton Pattern
        **/
        private static ApplicationNameData _instance = null;
        public static ApplicationNameData Instance
        {
            get
            {
                // Created on first access and reused for every later access.
                if(_instance == null)
                {
                    _instance = new ApplicationNameData();
                }
                return _instance;
            }
        }
        
        public List<ApplicationRepresentation> ApplicationList()
        {
            // The helper call runs on every request before the list is returned.
            PropertyStoreHelper.Instance.InitNotAvailablePropertyStores();
            // The caller gets the internal list itself, so any change made to it is seen by later
            // calls.
            return _applicationData;
        }
        
        public ApplicationRepresentation GetByName(string name)
        {
            // Matches by exact, case-sensitive string equality and returns null when nothing
            // matches. InitAndAdd does not check for duplicates, so if several entries share a
            // name, the earliest one added is returned.
            return _applicationData.FirstOrDefault(c => c.application.Equals(name));
        }
        
        public ApplicationRepresentation InitAndAdd(string application, bool available)
        {
            // The display name starts empty, and the new entry is both stored and returned so the
            // caller can fill it in.
            var toAdd = new ApplicationRepresentation()
            {
                application = application,
                applicationDisplayName = "",
                available = available
            };
            _applicationData.Add(toAdd);
            return toAdd;
        }
    }
}
