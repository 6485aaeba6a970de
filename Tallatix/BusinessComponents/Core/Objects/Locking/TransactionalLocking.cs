/*
 * Implements a small in-process two-phase commit for thread-local values. BusinessTransaction
 * keeps a per-thread ambient transaction with a parent link and collects IEnlistmentNotification
 * participants. On Commit it asks each participant to prepare and then to commit, rolling every
 * participant back if any fails or stays silent. BusinessTransactional<T> is such a participant:
 * it stages a value on per-thread stacks, one level per nested transaction, and writes it to its
 * shared field only when the outermost level commits. Enlistment and PreparingEnlistment are
 * one-shot callback objects through which participants report back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Tallatix.BusinessComponents.Core.Objects.Locking
{
    public class BusinessTransaction
    {
        #region private members

        /// <summary>
        /// ThreadStatic gives each thread its own ambient transaction, and the field starts null on
        /// every thread. Nested transactions form a chain through _parent, so Commit or Rollback
        /// restores the outer one.
        /// </summary>
        [ThreadStatic]
        private static BusinessTransaction _current;
        /// <summary>
        /// Participants in enlistment order. Prepare walks this list, and Rollback notifies every
        /// entry, whether it was prepared or not.
        /// </summary>
        private readonly List<IEnlistmentNotification> _enlistments = new List<IEnlistmentNotification>();
        private readonly BusinessTransaction _parent;

        #endregion

        #region ctors()

        private BusinessTransaction(BusinessTransaction parent)
        {
            _parent = parent;
        }

        #endregion

        #region public properties

        public static BusinessTransaction Current
        {
            get { return _current; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Makes a new transaction the ambient one, with the previous ambient (possibly null) as
        /// its parent. The caller must end it with Commit or Rollback to restore the parent.
        /// </summary>
        internal static void EnterNew()
        {
            // volatile scopes always create a new transaction
            // because they cannot lie around
            _current = new BusinessTransaction(_current);
        }

        /// <summary>
        /// The options argument is not used, and there is no duplicate check, so an object enlisted
        /// twice is prepared, committed or rolled back twice.
        /// </summary>
        public void EnlistVolatile(IEnlistmentNotification enlistmentNotification, EnlistmentOptions enlistmentOptions)
        {
            if (enlistmentNotification == null)
            {
                throw new ArgumentNullException("enlistmentNotification");
            }
            _enlistments.Add(enlistmentNotification);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Runs phase two only when Prepare returns a list; a null return means Prepare has already
        /// rolled back. The finally restores the parent as ambient whatever happens in the phases;
        /// after a Rollback it simply writes the same parent again.
        /// </summary>
        internal void Commit()
        {
            try
            {
                List<IEnlistmentNotification> preparedEnlistments = Prepare();
                if (preparedEnlistments != null)
                {
                    PhaseTwoCommit(preparedEnlistments);
                }
            }
            finally
            {
                _current = _parent;
            }
        }

        private List<IEnlistmentNotification> Prepare()
        {
            // Counts participants that answered with Done or Prepared; the loop's result is
            // compared against the enlistment count afterwards.
            int doneCount = 0;

            List<IEnlistmentNotification> preparedEnlistments = new List<IEnlistmentNotification>();
            // rollback if one Prepare throws

            bool[] rollback = new bool[1];
            // The one-element array is a flag shared by the rollback callback and this loop. It is
            // checked after each participant, so the first negative vote or exception stops the
            // loop and rolls back all enlistments, including those not yet asked.
            foreach (IEnlistmentNotification item in _enlistments)
            {
                IEnlistmentNotification enlistment = item;

                // The participant itself is the callback state, so the Prepared callback can add
                // it to the phase-two list. A Done vote is counted but leaves the participant out
                // of phase two.
                PreparingEnlistment pe = new PreparingEnlistment(enlistment, (state =>
                                                                                     {
                                                                                         doneCount++;
                                                                                     })
                                                                 , (state =>
                                                                        {
                                                                            doneCount++;
                                                                            preparedEnlistments.Add(state as IEnlistmentNotification);
                                                                        })
                                                                 , (state =>
                                                                        {
                                                                            rollback[0] = true;
                                                                        }));

                try
                {
                    item.Prepare(pe);
                }
                catch (Exception)
                {
                    rollback[0] = true;
                }

                if (rollback[0])
                {
                    Rollback();
                    return null;
                }
            }

            // Catches participants that returned without calling any callback. Example: with three
            // enlistments, where two call Prepared and one calls Done, doneCount is 3 and phase
            // two gets a two-item list. If the third called nothing, doneCount would be 2 and all
            // three would be rolled back.
            if (doneCount != _enlistments.Count)
            {
                Rollback();
                return null;
            }
            return preparedEnlistments;
        }

        /// <summary>
        /// Asks each prepared participant to commit. The first exception or Rollback vote triggers
        /// Rollback over all enlistments, which also reaches participants whose Commit already ran.
        /// A participant that never calls Done leaves doneCount short, with the same result.
        /// </summary>
        private void PhaseTwoCommit(List<IEnlistmentNotification> preparedEnlistments)
        {
            int doneCount = 0;
            // remembering failed attempts

            // rollback if one Commit throws
            bool[] rollback = new bool[1];
            List<IEnlistmentNotification> enlistmentsCopy = new List<IEnlistmentNotification>(preparedEnlistments);

            foreach (IEnlistmentNotification item in preparedEnlistments)
            {
                IEnlistmentNotification enlistment = item;
                Enlistment e = new Enlistment(enlistment, (state =>
                                                               {
                                                                   enlistmentsCopy.Remove(state as IEnlistmentNotification);
                                                                   doneCount++;
                                                               })
                                              , (state =>
                                                     {
                                                         rollback[0] = true;
                                                     }));
                try
                {
                    item.Commit(e);
                }
                catch (Exception)
                {
                    rollback[0] = true;
                }
                if (rollback[0])
                {
                    Rollback();
                    return;
                }
            }

            if (preparedEnlistments.Count != doneCount)
            {
                Rollback();
                return;
            }
        }

        /// <summary>
        /// Notifies every enlisted participant with callbacks that ignore the answer. Each
        /// participant's exception is swallowed, so one failing rollback does not stop the rest,
        /// and the finally restores the parent as ambient.
        /// </summary>
        internal void Rollback()
        {
            try
            {
                foreach (IEnlistmentNotification item in _enlistments)
                {
                    Enlistment e = new Enlistment(item, (state =>
                                                             {
                                                                 // nothing to do, who want's to know?
                                                             })
                                                   , (state =>
                                                          {
                                                          }));
                    try
                    {
                        item.Rollback(e);
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                _current = _parent;
            }
        }

        #endregion
    }

    /// <summary>
    /// A string or primitive value whose changes made inside a BusinessTransaction stay private to
    /// the calling thread until the outermost transaction commits. Example: _value is 1; setting 5
    /// in A gives values [5]. In nested B a read pushes a copy, [5,5], and a set then makes it
    /// [5,7]. B's commit merges this to [7], and A's commit empties the stacks and stores 7.
    /// Rolling back B instead pops back to [5].
    /// </summary>
    public class BusinessTransactional<T> : IEnlistmentNotification
    {
        private class PerThreadContext
        {
            /// <summary>
            /// Kept the same height as _valuesStack: each push or pop of one is paired with the
            /// other, and the entries at the same depth belong to the same transaction level.
            /// </summary>
            private Stack<BusinessTransaction> _transactions = new Stack<BusinessTransaction>();
            private Stack<T> _valuesStack = new Stack<T>();

            public Stack<BusinessTransaction> Transactions
            {
                get { return _transactions; }
                set { _transactions = value; }
            }

            public Stack<T> ValuesStack
            {
                get { return _valuesStack; }
                set { _valuesStack = value; }
            }
        }

        /// <summary>
        /// The committed value, returned to any thread without a context. It is written only by a
        /// constructor or an outermost commit.
        /// </summary>
        private T _value;
        /// <summary>
        /// Keyed by managed thread id and accessed only under a lock on the dictionary itself,
        /// because several threads can share one instance.
        /// </summary>
        private readonly Dictionary<Int32, PerThreadContext> _perThreadContext = new Dictionary<int, PerThreadContext>();

        #region ctors()

        public BusinessTransactional(T value)
        {
            _value = value;
        }

        public BusinessTransactional()
        {
            _value = default(T);
        }

        /// <summary>
        /// Runs once per closed type. For any T not in the list, the NotSupportedException reaches
        /// the first user of that type wrapped in a TypeInitializationException; char, DateTime and
        /// nullable types are not in the list.
        /// </summary>
        static BusinessTransactional()
        {
            if (typeof(T) != typeof(string) &&
                typeof(T) != typeof(byte) &&
                typeof(T) != typeof(sbyte) &&
                typeof(T) != typeof(Int16) &&
                typeof(T) != typeof(UInt16) &&
                typeof(T) != typeof(Int32) &&
                typeof(T) != typeof(UInt32) &&
                typeof(T) != typeof(Single) &&
                typeof(T) != typeof(Double) &&
                typeof(T) != typeof(Decimal) &&
                typeof(T) != typeof(Boolean) &&
                typeof(T) != typeof(Int64) &&
                typeof(T) != typeof(UInt64)
                )
            {
                throw new NotSupportedException(
                    String.Format(CultureInfo.InvariantCulture, "Use of type {0} in {1} is not supported!", typeof(T),
                                  typeof(BusinessTransactional<T>)));
            }
        }

        #endregion

        #region public properties

        public T Value
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }

        /// <summary>
        /// Reads through Value, so the conversion follows the same per-thread rules and may enlist
        /// in the current transaction. A null instance throws NullReferenceException.
        /// </summary>
        public static implicit operator T(BusinessTransactional<T> transactional)
        {
            return transactional.Value;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Returns the calling thread's context, creating and registering an empty one only when
        /// createContext is true. Otherwise a null result means the thread has no staged value.
        /// </summary>
        private PerThreadContext GetThreadContext(bool createContext)
        {
            // This is all about re-entracy. The same thread may call into the same instance!
            lock (_perThreadContext)
            {
                Int32 currentThreadId = Thread.CurrentThread.ManagedThreadId;

                PerThreadContext perThreadContext = null;
                if (!_perThreadContext.TryGetValue(currentThreadId, out perThreadContext))
                {
                    if (createContext)
                    {
                        perThreadContext = new PerThreadContext();
                        _perThreadContext[currentThreadId] = perThreadContext;
                    }
                    else
                    {
                        perThreadContext = null;
                    }
                }
                return perThreadContext;
            }
        }

        /// <summary>
        /// Without a context the committed value is returned. With one, the top of the values stack
        /// is the thread's staged value. If the ambient transaction is not the one on top, the
        /// value is copied up to a new level and this object enlists, so rolling back that inner
        /// transaction drops only the copy.
        /// </summary>
        private T GetValue()
        {
            PerThreadContext perThreadContext = GetThreadContext(false);

            // We don't have a context
            if (perThreadContext == null)
            {
                return _value;
            }

            BusinessTransaction transaction = BusinessTransaction.Current;
            T value = perThreadContext.ValuesStack.Peek();

            if (transaction != perThreadContext.Transactions.Peek())
            {
                perThreadContext.ValuesStack.Push(value);
                transaction.EnlistVolatile(this, EnlistmentOptions.None);
                perThreadContext.Transactions.Push(transaction);
            }

            return value;
        }

        /// <summary>
        /// Called once the stacks are empty, so later reads on this thread fall back to the
        /// committed field.
        /// </summary>
        private void RemoveThreadContext()
        {
            lock (_perThreadContext)
            {
                Int32 currentThreadaId = Thread.CurrentThread.ManagedThreadId;
                _perThreadContext.Remove(currentThreadaId);
            }
        }

        /// <summary>
        /// When the thread has no level for the ambient transaction yet, the value is pushed as a
        /// new level and this object enlists once. When the top level already belongs to that
        /// transaction, the top value is replaced without enlisting again.
        /// </summary>
        private void SetValue(T value)
        {
            BusinessTransaction pe = BusinessTransaction.Current;

            if (pe == null)
            {
                throw new NotSupportedException("Cannot set value of BusinessTransactional<T> without ambient BusinessTransaction");
            }

            // A context that was just created has empty stacks, so it gets its first level here.
            PerThreadContext perThreadContext = GetThreadContext(true);

            if (perThreadContext.Transactions.Count == 0 || pe != perThreadContext.Transactions.Peek())
            {
                perThreadContext.ValuesStack.Push(value);
                pe.EnlistVolatile(this, EnlistmentOptions.None);
                perThreadContext.Transactions.Push(pe);
            }
            else
            {
                perThreadContext.ValuesStack.Pop();
                perThreadContext.ValuesStack.Push(value);
            }
        }

        #endregion

        /// <summary>
        /// Folds the innermost level into the one below it. The top value is popped; if no level
        /// remains, the context is dropped and the value becomes the committed field, otherwise it
        /// replaces the outer level's value. The context is looked up for the thread running the
        /// commit, so the sets are expected to have happened on that thread.
        /// </summary>
        public void Commit(Enlistment enlistment)
        {
            PerThreadContext perThreadContext = GetThreadContext(false);

            perThreadContext.Transactions.Pop();
            T value = perThreadContext.ValuesStack.Pop();

            if (perThreadContext.ValuesStack.Count == 0)
            {
                RemoveThreadContext();
                _value = value;
            }
            else
            {
                perThreadContext.ValuesStack.Pop();
                perThreadContext.ValuesStack.Push(value);
            }
            enlistment.Done();
        }

        public void InDoubt(Enlistment enlistment)
        {
            enlistment.Done();
        }

        /// <summary>
        /// Always votes Prepared, since this participant has no work in phase one.
        /// </summary>
        public void Prepare(PreparingEnlistment preparingEnlistment)
        {
            preparingEnlistment.Prepared();
        }

        /// <summary>
        /// Discards the innermost level, so the outer level's value becomes visible again, or the
        /// committed field once no level remains. The context is removed when its stacks are empty.
        /// </summary>
        public void Rollback(Enlistment enlistment)
        {
            PerThreadContext perThreadContext = GetThreadContext(false);

            perThreadContext.Transactions.Pop();
            perThreadContext.ValuesStack.Pop();

            if (perThreadContext.Transactions.Count == 0)
            {
                RemoveThreadContext();
            }
            enlistment.Done();
        }
    }

    /// <summary>
    /// One-shot callback handle given to a participant's Commit, Rollback or InDoubt. The first
    /// call to Done or Rollback invokes the matching delegate with the stored state, then clears
    /// the delegates so any further call throws InvalidOperationException.
    /// </summary>
    public sealed class Enlistment
    {
        private object _state;

        private EnlistmentDelegate _doneDelegate;
        private EnlistmentDelegate _rollbackDelegate;

        /// <summary>
        /// Both delegates are required; the state may be null and is handed back unchanged to
        /// whichever delegate runs.
        /// </summary>
        internal Enlistment(object state, EnlistmentDelegate doneDelegate, EnlistmentDelegate rollbackDelegate)
        {
            if (doneDelegate == null) throw new ArgumentNullException("doneDelegate");
            if (rollbackDelegate == null) throw new ArgumentNullException("rollbackDelegate");

            _state = state;
            _doneDelegate = doneDelegate;
            _rollbackDelegate = rollbackDelegate;

        }

        public void Done()
        {
            CheckState();
            _doneDelegate(_state);
            CleanInstance();
        }

        public void Rollback()
        {
            CheckState();
            _rollbackDelegate(_state);
            CleanInstance();
        }

        private void CheckState()
        {
            if (_doneDelegate == null || _rollbackDelegate == null)
            {
                throw new InvalidOperationException(
                    "You are not allowed to call methods on this object more than once");
            }
        }

        private void CleanInstance()
        {
            _doneDelegate = null;
            _rollbackDelegate = null;
            _state = null;
        }
    }

    /// <summary>
    /// Phase-one counterpart of Enlistment with a third outcome, Prepared. As with Enlistment, only
    /// one of Done, Prepared or Rollback may be called, and only once.
    /// </summary>
    public sealed class PreparingEnlistment
    {
        private object _state;

        private EnlistmentDelegate _doneDelegate;
        private EnlistmentDelegate _preparedDelegate;
        private EnlistmentDelegate _rollbackDelegate;

        internal PreparingEnlistment(object state, EnlistmentDelegate doneDelegate,
                                     EnlistmentDelegate preparedDelegate, EnlistmentDelegate rollbackDelegate)
        {
            if (doneDelegate == null) throw new ArgumentNullException("doneDelegate");
            if (preparedDelegate == null) throw new ArgumentNullException("preparedDelegate");
            if (rollbackDelegate == null) throw new ArgumentNullException("rollbackDelegate");

            _state = state;
            _doneDelegate = doneDelegate;
            _preparedDelegate = preparedDelegate;

            _rollbackDelegate = rollbackDelegate;
        }

        public void Done()
        {
            CheckState();
            _doneDelegate(_state);
            CleanInstance();
        }

        public void Prepared()
        {
            CheckState();
            _preparedDelegate(_state);
            CleanInstance();
        }

        public void Rollback()
        {
            CheckState();
            _rollbackDelegate(_state);
            CleanInstance();
        }

        private void CheckState()
        {
            // Any cleared delegate means the object was already used, because CleanInstance clears
            // all three together.
            if (_doneDelegate == null || _rollbackDelegate == null || _preparedDelegate == null)
            {
                throw new InvalidOperationException(
                    string.Format(CultureInfo.InvariantCulture,
                                  "You are not allowed to call methods on this object more than once"));
            }
        }

        private void CleanInstance()
        {
            _doneDelegate = null;
            _rollbackDelegate = null;
            _preparedDelegate = null;
            _state = null;
        }
    }
}
