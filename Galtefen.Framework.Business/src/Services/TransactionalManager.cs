/*
 * Wraps a DevExpress XPO session so a manager can edit objects and then commit or roll back as one
 * transaction. The session is a root UnitOfWork on the app data layer, a NestedUnitOfWork inside a
 * parent session, or, when merged, the parent session itself, and in that case commit and rollback
 * throw. Sub-transactions stack nested units of work on the current session; xpoSession returns
 * the innermost one, and derived classes are notified through onSubTransactionStarted and
 * onSubTransactionEnded.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Xpo.Exceptions;
using Galtefen.Framework.Business.Model;

namespace Galtefen.Framework.Business.Services
{
    public class TransactionalManager : Manager, IDisposable, ITransactionalManager
    {
        protected Session _parentSession;
        /// <summary>
        /// Holds the innermost sub-transaction on top; it is created lazily by beginSubTransaction
        /// and emptied by commit, rollback or Dispose.
        /// </summary>
        protected Stack<NestedUnitOfWork> _subTransactions;
        protected NestedUnitOfWork _nuow;
        protected UnitOfWork _uow;
        protected bool _isMerged;


        public TransactionalManager(AppSession s): base(s, null)
        {
            beginTransactionSession();
        }

        /// <summary>
        /// For sub transaction or to ensure any newly data items gets committed too
        /// </summary>
        public override Session xpoSession
        {
            get
            {
                // Example: with two sub-transactions open, edits go to the second; after one
                // commitSubTransaction they go to the first again.
                if (_subTransactions == null || _subTransactions.Count == 0)
                {
                    return base.xpoSession;
                }
                else
                {
                    return _subTransactions.Peek();
                }
            }
        }

        public TransactionalManager(AppSession asess, Session s): base(asess, null)
        {
            // The parent must be set before beginTransactionSession, so that it opens a nested
            // unit of work instead of a root one.
            _parentSession = s;
            beginTransactionSession();
        }

        /// <summary>
        /// create opitionaly so nested session 
        /// with no new sub transaction
        /// can mitigate reload if alerady loaded into session
        /// </summary>
        /// <param name="s"></param>
        /// <param name="createNestedSession"></param>
        public TransactionalManager(AppSession aSess, Session s, bool createNestedSession): base(aSess, null)
        {
            _parentSession = s;
            if (createNestedSession)
            {
                beginTransactionSession();
            }
            else
            {
                // There is no own unit of work here: the parent session is used as it is, so its
                // changes belong to the parent's owner.
                _nuow = null;
                _uow = null;
                xpoSession = s;
                _isMerged = true;
            }
        }

        public virtual void beginTransactionSession()
        {
            if (_parentSession != null)
            {
                // Nested branch: on commit, changes land in the parent session and not in the
                // database, and no session events are attached.
                _nuow = _parentSession.BeginNestedUnitOfWork();
                _uow = _nuow;
                xpoSession = _uow;

            }
            else
            {
                _nuow = null;
                _uow = new UnitOfWork(appSession.dataLayer);
                xpoSession = _uow;
                attachEventsToXpoSession();
            }
            onNewSessionCreated();
        }

        /// <summary>
        /// With a nested session, the object is mapped into it; when the nested session rejects it
        /// with a SessionMixingException, the base check is used instead.
        /// </summary>
        public override T sessionCheck<T>(T dataObject)
        {            
            T result;
            if (_nuow != null)
            {
                try
                {
                    result = _nuow.GetNestedObject<T>(dataObject);
                }
                catch (SessionMixingException)
                {
                   result = base.sessionCheck<T>(dataObject);
                }
            }
            else
            {
                return base.sessionCheck<T>(dataObject);
            }
            return result;
        }


        public virtual void onNewSessionCreated()
        {

        }
        
        public virtual void beginSubTransaction()
        {            
            // Nested inside the current xpoSession, which may itself be a sub-transaction, so
            // sub-transactions can be stacked.
            NestedUnitOfWork subtransaction = xpoSession.BeginNestedUnitOfWork();
            if (_subTransactions == null)
            {                
                _subTransactions = new Stack<NestedUnitOfWork>();
            }

            _subTransactions.Push(subtransaction);

            onSubTransactionStarted(); // call for derived classes,
            
        }

        public virtual void onSubTransactionStarted()
        {

        }

        public virtual void commitSubTransaction()
        {
            if (!isInSubTransaction())
            {
                throw new Exception("Not in sub transaction");
            }


            // commit the sub transaction
            NestedUnitOfWork sub = _subTransactions.Pop();
            // Changes flow into the next session down, not to the database.
            sub.CommitChanges();
            
            // Called after the pop but before Dispose, so xpoSession already returns the outer
            // session while the sub-session is still open.
            onSubTransactionEnded(); // call for derived classes,
                        
            // close transaction
            sub.Dispose();
        }

        public virtual void rollbackSubTransaction()
        {
            if (!isInSubTransaction())
            {
                throw new Exception("Not in sub transaction");
            }

            NestedUnitOfWork sub = _subTransactions.Pop();
                          

            // Nothing is committed; disposing the popped session drops its changes.
            onSubTransactionEnded(); // call for derived classes,
            
            sub.Dispose();
                       
        }

        public virtual void onSubTransactionEnded()
        {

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
            // Pops innermost first, so each commit flows into the session below before that one is
            // committed in turn.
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


        public virtual void commitChanges()
        {
            if (_isMerged)
            {
                throw new Exception("isMerged");
            }
            
            // Open sub-transactions are committed into their parents first, innermost first.
            disposeSubTransactions(true);
            ((UnitOfWork)xpoSession).CommitChanges();
            // close transaction
            xpoSession.Dispose();
            // A null xpoSession marks that no transaction is open; the detail manager starts a new
            // one when it finds it null.
            xpoSession = null;
        }

        public virtual void rollbackChanges()
        {
            if (_isMerged)
            {
                throw new Exception("isMerged");
            }
            
            disposeSubTransactions();
            xpoSession.Dispose();
            xpoSession = null;
        }

        public void Dispose()
        {
            // Discards open sub-transactions without committing, then the main session.
            disposeSubTransactions();
            if (xpoSession != null)
            {
                xpoSession.Dispose();
                xpoSession = null;
            }
        }
    }
}
