/*
 * Base for managers that exposes user and data proxies, a message store for the last error, and
 * helpers for link changes and transactions. BuildLinksWorkSpaces diffs two collections into
 * delete and insert workspaces. The two transaction helpers run a delegate inside a
 * TransactionScope, complete it only when the delegate returns true, and turn a
 * TransactionException into a registered TransactionTimeout error that callers read through
 * MessageRaised, LastMessageRaised and LastException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Transactions;

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Messaging;

namespace Ixledor.Common.Managers
{
    /// <summary>
    /// Makes the debugger step over this class's members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public abstract class BaseSuperManager : IBaseSuperManager
    {
        /// <summary>
        /// Filled from StaticUserProxy.UserProxy on first read when the constructor was given null.
        /// </summary>
        private IUserProxy _userProxy;

        /// <summary>
        /// Receives the errors registered by the transaction helpers.
        /// </summary>
        private readonly SingleMessageManager _singleMessageManager;

        protected BaseSuperManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
        {
            DataProxy = dataProxy;
            UserProxy = userProxy;
            ManagerOptionMode = managerOptionMode;
            _singleMessageManager = new SingleMessageManager();
        }

        public IDataProxy DataProxy { get; }
        /// <summary>
        /// Goes through UserProxy, so it uses the static fallback too.
        /// </summary>
        protected ICommonUserObject User => UserProxy.User;
        protected IUserProxy UserProxy { get => _userProxy ?? (_userProxy = StaticUserProxy.UserProxy); private set => _userProxy = value; }

        public ManagerOptionMode? ManagerOptionMode { get; }

        public bool MessageRaised() => _singleMessageManager.HasMessage();
        public IMessage LastMessageRaised => _singleMessageManager.Message;
        /// <summary>
        /// Null when no message has been registered.
        /// </summary>
        public IxledorException LastException => _singleMessageManager.HasMessage() ? _singleMessageManager.Message.Exception : null;

        /// <summary>
        /// With initial {A, B} and final {B, C} under the comparer, returns a delete workspace for
        /// A followed by an insert workspace for C; B gets none. Except yields distinct elements,
        /// so duplicates produce one workspace each, and equal sets give an empty list.
        /// </summary>
        protected static IList<IWorkspace<TInterface>> BuildLinksWorkSpaces<TInterface>(IBaseBusinessObjectManager<TInterface> manager, ICollection<TInterface> initialList, ICollection<TInterface> finalList, IEqualityComparer<TInterface> equivalent)
            where TInterface : class, ICommonBusinessObject
        {
            IList<IWorkspace<TInterface>> workspaces = new List<IWorkspace<TInterface>>();

            // Remove linked elements in wiring.
            foreach (var initialLink in initialList.Except(finalList, equivalent))
            {
                workspaces.Add(manager.CreateWorkSpaceForDelete(initialLink));
            }

            // Add linked elements in wiring.
            foreach (var finalLink in finalList.Except(initialList, equivalent))
            {
                workspaces.Add(manager.CreateWorkSpaceForInsert(finalLink));
            }

            return workspaces;
        }

        /// <summary>
        /// Only TransactionException is caught; other exceptions propagate after the scope is
        /// disposed.
        /// </summary>
        protected bool ExecuteIntoTransaction(Func<bool> commitActions, TransactionScopeOption transactionScopeOption = TransactionScopeOption.Required, IsolationLevel isolationLevel = IsolationLevel.ReadCommitted, [CallerMemberName] string methodName = null)
        {
            try
            {
                var options = new TransactionOptions { IsolationLevel = isolationLevel };
                using (var scope = new TransactionScope(transactionScopeOption, options))
                {
                    // Returning here disposes the scope without Complete, so the work is not
                    // committed.
                    if (!commitActions()) { return false; }

                    scope.Complete();
                }
                return true;
            }
            catch (TransactionException ex)
            {
                // Each failure gets a fresh Guid.
                var ixledorException = new IxledorException(ex, Guid.NewGuid());
                // Every TransactionException is registered under TransactionTimeout, whatever its
                // cause.
                _singleMessageManager.Register(MessageCode.TransactionTimeout, MessageType.Error, GetType(), methodName, ixledorException);
                return false;
            }
        }

        protected async Task<bool> ExecuteIntoTransactionAsync(Func<Task<bool>> commitActions, TransactionScopeOption transactionScopeOption = TransactionScopeOption.Required, IsolationLevel isolationLevel = IsolationLevel.ReadCommitted, [CallerMemberName] string methodName = null)
        {
            try
            {
                var options = new TransactionOptions { IsolationLevel = isolationLevel };
                // Async flow lets the ambient transaction follow the awaited delegate; without it
                // the scope cannot be used across the await.
                using (var transaction = new TransactionScope(transactionScopeOption, options, TransactionScopeAsyncFlowOption.Enabled))
                {
                    if (!await commitActions()) { return false; }

                    // Reached only after the awaited actions return true.
                    transaction.Complete();
                }
                return true;
            }
            catch (TransactionException ex)
            {
                var ixledorException = new IxledorException(ex, Guid.NewGuid());
                _singleMessageManager.Register(MessageCode.TransactionTimeout, MessageType.Error, GetType(), methodName, ixledorException);
                return false;
            }
        }
    }
}
