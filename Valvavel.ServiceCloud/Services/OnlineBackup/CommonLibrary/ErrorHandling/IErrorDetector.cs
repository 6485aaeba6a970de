namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling
{
    /// <summary>
    /// Provides an interface for error detecting.
    /// </summary>
    /// <remarks>
    /// Anyone is encouraged to implement their own ErrorDetectors.
    /// </remarks>
    public interface IErrorDetector
    {
        /// <summary>
        /// Check of a pre or postcondition.
        /// </summary>
        /// <param name="condition"></param>
        void Check(bool condition);

        /// <summary>
        /// Check of a pre or postcondition.
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="description"></param>
        void Check(bool condition, string description);

        /// <summary>
        /// Checks a postcondition.
        /// </summary>
        /// <remarks>If <paramref name="condition"/> is false, a <see cref="Exceptions.PostConditionException"/> is thrown.</remarks>
        /// <param name="condition">Condition to check.</param>
        void Ensures(bool condition);

        /// <summary>
        /// Checks a postcondition.
        /// </summary>
        /// <remarks>If <paramref name="condition"/> is false, a <see cref="Exceptions.PostConditionException"/> is thrown.</remarks>
        /// <param name="condition">Condition to check.</param>
        /// <param name="description">Description of the error in english.</param>
        void Ensures(bool condition, string description);

        /// <summary>
        /// Checks an invariant.
        /// </summary>
        /// <remarks>If <paramref name="condition"/> is false, a <see cref="Exceptions.InvariantCheckException"/> is thrown.</remarks>
        /// <param name="condition">Condition to check.</param>
        void Invariant(bool condition);

        /// <summary>
        /// Checks an invariant.
        /// </summary>
        /// <remarks>If <paramref name="condition"/> is false, a <see cref="Exceptions.InvariantCheckException"/> is thrown.</remarks>
        /// <param name="condition">Condition to check.</param>
        /// <param name="description">Description of the error in english.</param>
        void Invariant(bool condition, string description);

        /// <summary>
        /// Checks a precondition.
        /// </summary>
        /// <remarks>If <paramref name="condition"/> is false, a <see cref="Exceptions.PreConditionException"/> is thrown.</remarks>
        /// <param name="condition">Condition to check.</param>
        void Requires(bool condition);

        /// <summary>
        /// Checks a precondition.
        /// </summary>
        /// <remarks>If <paramref name="condition"/> is false, a <see cref="Exceptions.PreConditionException"/> is thrown.</remarks>
        /// <param name="condition">Condition to check.</param>
        /// <param name="description">Description of the error in english.</param>
        void Requires(bool condition, string description);
    }
}
