using System;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// Encapsulates an elster validation message
    /// </summary>
    public class ElsterValidation
    {
        #region Construction

        /// <summary>
        /// Initializes an elster validation
        /// </summary>
        /// <param name="status">Validation status</param>
        /// <param name="message">Validation message</param>
        public ElsterValidation(ElsterStatus status, string message) : this(status, message, 0)
        {
        }

        /// <summary>
        /// Initializes an elster validation
        /// </summary>
        /// <param name="status">Validation status</param>
        /// <param name="message">Validation message</param>
        public ElsterValidation(ElsterStatus status, string message, int ericCode)
        {
            // Status, Message and EricCode are fixed here, and the two-argument constructor passes
            // 0 as EricCode. Neither constructor sets Id, which stays Guid.Empty until assigned.
            Status = status;
            Message = message;
            EricCode = ericCode;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Elster tax case id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Elster validation status
        /// </summary>
        public ElsterStatus Status { get; private set; }

        /// <summary>
        /// Elster validation message
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Eric code
        /// </summary>
        public int EricCode { get; private set; }

        #endregion
    }
}
