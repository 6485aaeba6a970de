namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling
{
    /// <summary>
    /// Provides an error detector that completly deactivates all checks.<br/>
    /// This is useful for performance or other use cases where error detection is not necessary.<br/>
    /// </summary>
    public class DisabledErrorDetector : IErrorDetector
    {
        /// <summary>
        /// Check of a pre or postcondition.
        /// </summary>
        /// <param name="condition"></param>
        public void Check(bool condition)
        {
            // NOTE: Check is disable for this instance of an error detector.
        }

        /// <summary>
        /// Check of a pre or postcondition.
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="description"></param>
        public void Check(bool condition, string description)
        {
            // NOTE: Check is disable for this instance of an error detector.
        }

        /// <summary>
        /// Checks a postcondition.
        /// </summary>
        /// <param name="condition">Condition to check.</param>
        public void Ensures(bool condition)
        {
            // NOTE: Check is disable for this instance of an error detector.
        }

        /// <summary>
        /// Checks a postcondition.
        /// </summary>
        /// <param name="condition">Condition to check.</param>
        /// <param name="description">Description of the error in english.</param>
        public void Ensures(bool condition, string description)
        {
            // NOTE: Check is disable for this instance of an error detector.
        }

        /// <summary>
        /// Checks an invariant.
        /// </summary>
        /// <param name="condition">Condition to check.</param>
        public void Invariant(bool condition)
        {
            // NOTE: Check is disable for this instance of an error detector.
        }

        /// <summary>
        /// Checks an invariant.
        /// </summary>
        /// <param name="condition">Condition to check.</param>
        /// <param name="description">Description of the error in english.</param>
        public void Invariant(bool condition, string description)
        {
            // NOTE: Check is disable for this instance of an error detector.
        }

        /// <summary>
        /// Checks a precondition.
        /// </summary>
        /// <param name="condition">Condition to check.</param>
        public void Requires(bool condition)
        {
            // NOTE: Check is disable for this instance of an error detector.
        }

        /// <summary>
        /// Checks a precondition.
        /// </summary>
        /// <param name="condition">Condition to check.</param>
        /// <param name="description">Description of the error in english.</param>
        public void Requires(bool condition, string description)
        {
            // NOTE: Check is disable for this instance of an error detector.
        }
    }
}
