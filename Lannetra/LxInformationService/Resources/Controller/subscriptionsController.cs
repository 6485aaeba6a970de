/*
 * Gives HTTP access to the subscriptions held by the SubscriptionData singleton. GET returns all
 * of them or one by id, POST adds one, DELETE removes by id, and PUT accepts a call and changes
 * nothing. The GET, POST and DELETE actions log at debug level on entry. On any exception they log
 * it as an error and rethrow, so the framework still builds the error response.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Lannetra.LxInformationService.Resources.Data;
using Lannetra.LxInformationService.Resources.Representation;
using Valvavel.Core.Diagnostics.Logging;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;

namespace Lannetra.LxInformationService.Resources.Controller
{
    public class subscriptionsController : ApiController
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Get all subscriptions
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [SwaggerOperation("Retrieve subscriptions")]
        public SubscriptionListRepresentation Get()
        {
            ValvavelLogger.Debug("SubscriptionController get");
            try
            {
                var subscriptions = SubscriptionData.Instance.GetAll();
                var skip = 10;
                var query = "";
                var currentUriWithoutQuery = "";
                // The paging arguments match the company list: the total is the list count, skip
                // is 10, and query and base URI are empty.
                var repr = new SubscriptionListRepresentation(subscriptions, subscriptions.Count, 1, 0, skip,
                    LinkTemplate.Company.companies, new {currentUriWithoutQuery, query, skip});
                return repr;
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, "SubscriptionController get");
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Get a specific subscription
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        [SwaggerOperation("Retrieve specific subscription")]
        public SubscriptionRepresentation Get(string id)
        {
            ValvavelLogger.Debug($"SubscriptionController get id={id}");

            try
            {
                // The id is parsed with int.Parse, so a non-numeric or out-of-range id throws, is
                // logged and is rethrown; a numeric id with no match returns the default from
                // FirstOrDefault.
                return SubscriptionData.Instance.Get(int.Parse(id));
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, "SubscriptionController get id");
                throw;
            }
        }

        /// <summary>
        /// Add a subscription
        /// </summary>
        /// <param name="value"></param>
        [HttpPost]
        [SwaggerOperation("Add new subscription")]
        public void Post([FromBody] SubscriptionRepresentation value)
        {
            ValvavelLogger.Debug($"SubscriptionController post value={value}");

            try
            {
                // The value is stored as given with no id check. A duplicate id creates a second
                // entry; Get then returns the first one, while Delete removes all of them.
                SubscriptionData.Instance.Add(value);
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, "SubscriptionController post");
                throw;
            }
        }

        /// <summary>
        /// Updates a subscription
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        [HttpPut]
        [SwaggerOperation("Update subscription")]
        public void Put(string id, [FromBody] string value)
        {
        }

        /// <summary>
        /// Removes the subscription with the specified id
        /// </summary>
        /// <param name="id"></param>
        [HttpDelete]
        [Route]
        [SwaggerOperation("Delete subscription")]
        public void Delete(string id)
        {
            ValvavelLogger.Debug($"SubscriptionController delete id ={id}");

            try
            {
                // Parsing fails the same way as in Get. A valid id with no match removes nothing
                // and raises no error, because Remove(int) uses RemoveAll.
                SubscriptionData.Instance.Remove(int.Parse(id));
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, "SubscriptionController delete");
                throw;
            }
        }
    }
}
