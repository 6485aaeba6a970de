namespace Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling
{
    #region Using directives


    using Valvavel.Core.Diagnostics.Logging;
    using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.Exceptions;

    #endregion

    /// <summary>
    /// Provides an error detector that throws exceptions in a case of errors.
    /// </summary>
    public class DefaultErrorDetector : IErrorDetector
    {
        #region Logging

        /// <summary>
        /// An <see cref="Logger"/> for logging purposes.
        /// </summary>
        private static readonly Logger 
            Logger = LogManager.GetCurrentClassLogger();
        
        #endregion

        #region Methods

        /// <summary>
        /// Check of a pre or postcondition.
        /// </summary>
        /// <param name="condition"></param>
        public void Check(bool condition)
        {
            Logger.Info("Check");

            // Uses a fresh default description, so the thrown exception carries only placeholder
            // fields and the current thread id.
            if (!condition)
            {
                throw new TallatixOnlineBackupException(ErrorDescription.DefaultErrorDescription);
            }
        }

        /// <summary>
        /// Check of a pre or postcondition.
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="description"></param>
        public void Check(bool condition, string description)
        {
            Logger.Info("Check");

            if (condition)
            {
                return;
            }
            
            // DefaultErrorDescription returns a new instance on each read, so changing Description
            // here never touches another error's description.
            ErrorDescription 
                errorDescription = ErrorDescription.DefaultErrorDescription;
            // A null description keeps the placeholder text instead of storing null, which keeps
            // ToString output readable.
            if (description != null)
            {
                errorDescription.Description = description;
            }

            // Check throws the general exception type, while Ensures, Invariant and Requires throw
            // their own subtypes; callers catching one specific kind will not see the others.
            throw new TallatixOnlineBackupException(errorDescription);
        }

        /// <summary>
        /// Checks a postcondition.
        /// </summary>
        /// <param name="condition">Condition to check.</param>
        public void Ensures(bool condition)
        {
            Logger.Info("CheckPostCondition");

            // Every failed check logs twice: once here at info level and again from the exception
            // constructor at error level.
            if (!condition)
            {
                throw new PostConditionException(ErrorDescription.DefaultErrorDescription);
            }
        }

        /// <summary>
        /// Checks a postcondition.
        /// </summary>
        /// <remarks>If <paramref name="condition"/> is false, a <see cref="PostConditionException"/> is thrown.</remarks>
        /// <param name="condition">Condition to check.</param>
        /// <param name="description">Description of the error in english.</param>
        public void Ensures(bool condition, string description)
        {
            Logger.Info("CheckPostCondition");

            if (condition)
            {
                return;
            }
            
            ErrorDescription 
                errorDescription = ErrorDescription.DefaultErrorDescription;
            if (description != null)
            {
                errorDescription.Description = description;
            }

            throw new PostConditionException(errorDescription);
        }

        /// <summary>
        /// Checks an invariant.
        /// </summary>
        /// <remarks>If <paramref name="condition"/> is false, an <see cref="InvariantCheckException"/> is thrown.</remarks>
        /// <param name="condition">Condition to check.</param>
        public void Invariant(bool condition)
        {
            Logger.Info("CheckInvariant");
            
            if (!condition)
            {
                throw new InvariantCheckException(ErrorDescription.DefaultErrorDescription);
            }
        }

        /// <summary>
        /// Checks an invariant.
        /// </summary>
        /// <remarks>If <paramref name="condition"/> is false, an <see cref="InvariantCheckException"/> is thrown.</remarks>
        /// <param name="condition">Condition to check.</param>
        /// <param name="description">Description of the error in english.</param>
        public void Invariant(bool condition, string description)
        {
            Logger.Info("CheckInvariant");

            if (condition)
            {
                return;
            }
            
            ErrorDescription 
                errorDescription = ErrorDescription.DefaultErrorDescription;
            if (description != null)
            {
                errorDescription.Description = description;
            }

            throw new InvariantCheckException(errorDescription);
        }

        /// <summary>
        /// Checks a precondition.
        /// </summary>
        /// <param name="condition">Condition to check.</param>
        public void Requires(bool condition)
        {
            Logger.Info("CheckPreCondition");

            // Requires is called inside worker properties and event paths, so a false condition
            // surfaces as a PreConditionException on whatever thread called it.
            if (!condition)
            {
                throw new PreConditionException(ErrorDescription.DefaultErrorDescription);
            }
        }

        /// <summary>
        /// Checks a precondition.
        /// </summary>
        /// <remarks>If <paramref name="condition"/> is false, a <see cref="PreConditionException"/> is thrown.</remarks>
        /// <param name="condition">Condition to check.</param>
        /// <param name="description">Description of the error in english.</param>
        public void Requires(bool condition, string description)
        {
            Logger.Info("CheckPreCondition");

            // Passing checks return early and cost only the info log entry, which still runs on
            // every call.
            if (condition)
            {
                return;
            }

            ErrorDescription 
                errorDescription = ErrorDescription.DefaultErrorDescription;
            if (description != null)
            {
                errorDescription.Description = description;
            }

            throw new PreConditionException(errorDescription);
        }
        #endregion
    }
}
