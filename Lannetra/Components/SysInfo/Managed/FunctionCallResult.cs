using System;

namespace Lannetra.Components.SysInfo.Managed
{
    /// <summary>
    /// Function call result
    /// </summary>
    [Serializable]
    public class FunctionCallResult
    {
        #region properties

        /// <summary>
        /// Gets or sets the name of the function result.
        /// </summary>
        /// <value>The name of the function result.</value>
        public string FunctionFullName { get; set; }

        /// <summary>
        /// Gets or sets the function message.
        /// </summary>
        /// <value>The message text.</value>
        public string FunctionMessage { get; set; }

        /// <summary>
        /// Gets or sets the function rating.
        /// </summary>
        /// <value>The function rating.</value>
        public string FunctionRating { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="FunctionCallResult"/> is succeeded.
        /// </summary>
        /// <value><c>true</c> if succeeded; otherwise, <c>false</c>.</value>
        public bool Succeeded { get; set; }

        #endregion
    }
}
