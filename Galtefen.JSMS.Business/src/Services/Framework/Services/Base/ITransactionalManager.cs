/*
 * Sets out a unit-of-work life cycle: begin a session, open nested sub-transactions, then commit
 * or roll back. The on methods are hooks that these steps call.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Base
{
    /// <summary>
    /// A manager working in one unit of work, with nested sub-transactions.
    /// </summary>
    public interface ITransactionalManager : IDisposable
    {
        void beginTransactionSession();
        void onNewSessionCreated();
        void beginSubTransaction();
        void onSubTransactionStarted();
        /// <summary>
        /// Commits the innermost sub-transaction into its enclosing session rather than the
        /// database.
        /// </summary>
        void commitSubTransaction();
        void rollbackSubTransaction();
        void onSubTransactionEnded();
        bool isInSubTransaction();
        void commitChanges();
        void rollbackChanges();
    }
}
