/*
 * Wraps an XPO unit of work so that a manager's changes are committed or discarded together, with
 * a stack of nested units for sub-transactions. The constructors open a root UnitOfWork on the app
 * session's data layer, open a NestedUnitOfWork under a given parent session, or reuse the parent
 * directly in "merged" mode. xpoSession always resolves to the innermost open sub-transaction, so
 * work done after beginSubTransaction lands there until it is committed into the level below or
 * thrown away. commitChanges, rollbackChanges and Dispose first clear any open sub-transactions
 * and then dispose the session.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Base
{
    public class TransactionalManager : Manager, IDisposable, ITransactionalManager
    {
        protected DevExpress.Xpo.Session _parentSession;

        protected Stack<NestedUnitOfWork> _subTransactions;
        protected NestedUnitOfWork _nuow;
        protected UnitOfWork _uow;

        protected bool _isMerged;

        public TransactionalManager(AppSession s) : base(s, null)
        {
            beginTransactionSession();
        }

        public override DevExpress.Xpo.Session xpoSession
        {
            get
            {
                // With no open sub-transaction, work goes to the session set by the constructor,
                // either the root or nested unit or, when merged, the caller's session.
                if (_subTransactions == null || _subTransactions.Count == 0)
                {
                    return base.xpoSession;
                }

                return _subTransactions.Peek();
            }
        }

        public TransactionalManager(AppSession asess, DevExpress.Xpo.Session s) : base(asess, null)
        {
            _parentSession = s;
            beginTransactionSession();
        }


        public TransactionalManager(AppSession aSess, DevExpress.Xpo.Session s, bool createNestedSession) : base(aSess, null)
        {
            _parentSession = s;
            if (createNestedSession)
            {
                beginTransactionSession();
            }
            else
            {
                _nuow = null;
                _uow = null;
                // In merged mode the manager works directly on the caller's session, and _isMerged
                // makes commitChanges and rollbackChanges throw, leaving that decision to the
                // session's owner.
                this.xpoSession = s;
                _isMerged = true;
            }
        }

        public virtual void beginTransactionSession()
        {
            if (_parentSession != null)
            {
                //create a new uow from parent
                _nuow = _parentSession.BeginNestedUnitOfWork();
                // NestedUnitOfWork derives from UnitOfWork, so _uow holds it too, and
                // commitChanges can cast xpoSession to UnitOfWork in both cases.
                _uow = _nuow;
                xpoSession = _uow;
            }
            else
            {
                //create a new uow from app session
                _nuow = null;

                _uow = new UnitOfWork(appSession.dataLayer);
                xpoSession = _uow;

                // Session events are attached only to a root UnitOfWork; nested units created from
                // a parent session get none.
                attachEventsToXpoSession();

            }
            onNewSessionCreated();
        }

        public override T sessionCheck<T>(T dataObject)
        {
            if (_nuow != null)
            {
                try
                {
                    // GetNestedObject maps an object loaded in the parent session to its copy in
                    // this nested unit. An object from an unrelated session makes XPO throw
                    // SessionMixingException, and the base check then handles it.
                    return _nuow.GetNestedObject(dataObject);
                }
                catch (DevExpress.Xpo.Exceptions.SessionMixingException)
                {
                    return base.sessionCheck<T>(dataObject);
                }
            }

            return base.sessionCheck<T>(dataObject);
        }

        public virtual void onNewSessionCreated()
        {
            //override to add custom updates based on new session
        }

        public virtual void beginSubTransaction()
        {
            // Nests the new unit inside the current innermost session. Calling this twice puts the
            // second sub-transaction inside the first.
            var subtransaction = xpoSession.BeginNestedUnitOfWork();

            if (_subTransactions == null)
            {
                _subTransactions = new Stack<NestedUnitOfWork>();
            }

            _subTransactions.Push(subtransaction);

            onSubTransactionStarted();
        }

        public virtual void onSubTransactionStarted()
        {
            //override to be able to alter the tables that have been updated/inserted/deleted
        }

        public virtual void commitSubTransaction()
        {
            if (!isInSubTransaction())
            {
                throw new Exception("Not in sub transaction");
            }

            var subtransaction = _subTransactions.Pop();
            // Committing a nested unit merges its changes into the level below, not into the
            // database. The pop happens first, so during onSubTransactionEnded xpoSession already
            // points at that parent level.
            subtransaction.CommitChanges();
            onSubTransactionEnded();
            subtransaction.Dispose();
        }

        public virtual void rollbackSubTransaction()
        {
            if (!isInSubTransaction())
            {
                throw new Exception("Not in sub transaction");
            }

            var subtransaction = _subTransactions.Pop();
            // The popped unit is disposed without committing, so its changes never reach the
            // parent.
            onSubTransactionEnded();
            subtransaction.Dispose();
        }

        public virtual void onSubTransactionEnded()
        {
            //override to be able to alter the tables that have been updated/inserted/deleted
        }

        public bool isInSubTransaction()
        {
            return _subTransactions != null && _subTransactions.Count > 0;
        }
        private void disposeSubTransactions(bool commit = false)
        {
            if (_subTransactions == null)
            {
                return;
            }
            // Pops the innermost unit first. With commit set, each level's changes flow into its
            // parent before the parent itself is committed, so everything ends up in the base
            // session.
            while (_subTransactions.Count > 0)
            {
                NestedUnitOfWork sub = _subTransactions.Pop();
                if (commit)
                {
                    sub.CommitChanges();
                }
                sub.Dispose();
            }
        }
        #region IDisposable Members

        public virtual void commitChanges()
        {
            if (_isMerged)
            {
                throw new System.Exception("isMerged");
            }
            // Open sub-transactions are committed into their parents first, innermost first.
            disposeSubTransactions(true);
            ((UnitOfWork)xpoSession).CommitChanges();
            // After the commit the session is disposed and set to null, so Dispose later skips it.
            xpoSession.Dispose();
            xpoSession = null;
        }

        public virtual void rollbackChanges()
        {
            if (_isMerged)
            {
                throw new System.Exception("isMerged");
            }
            disposeSubTransactions();
            xpoSession.Dispose();
            xpoSession = null;
        }

        public void Dispose()
        {
            disposeSubTransactions();
            // The null check covers a session that commitChanges or rollbackChanges has already
            // closed.
            if (xpoSession != null)
            {
                xpoSession.Dispose();
                xpoSession = null;
            }
        }

        #endregion
    }
}
