/*
 * Holds subscriptions in one list behind a lazily created singleton, which starts with a single
 * dummy entry with id 0. Lookups and removals go by integer id: Get returns the first match,
 * Remove(int) drops every match, and Add does not check for duplicates.
 */
using System.Collections.Generic;
using System.Linq;
using Lannetra.LxInformationService.Resources.Representation;

namespace Lannetra.LxInformationService.Resources.Data
{
    public class SubscriptionData
    {
        private static SubscriptionData _instance;

        private readonly List<SubscriptionRepresentation> _subscriptionList = new List<SubscriptionRepresentation>();

        public static SubscriptionData Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SubscriptionData {_subscriptionList = {new SubscriptionRepresentation()
                    {
                        description = "Dummy", 
                        id = 0, 
                        url = "http://localhost/0815/api"
                    }}};
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns the live list, so callers see and can change the stored subscriptions directly.
        /// </summary>
        public List<SubscriptionRepresentation> GetAll()
        {
            return _subscriptionList;
        }

        internal SubscriptionRepresentation Get(int id)
        {
            return _subscriptionList.FirstOrDefault(s => s.id == id);
        }

        internal void Add(SubscriptionRepresentation s)
        {
            _subscriptionList.Add(s);
        }

        internal void Remove(SubscriptionRepresentation s)
        {
            // Removes only the first element equal to s under the type's default equality.
            _subscriptionList.Remove(s);
        }

        internal void Remove(int id)
        {
            _subscriptionList.RemoveAll(s => s.id == id);
        }
    }
}
