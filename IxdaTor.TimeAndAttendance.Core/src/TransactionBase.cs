/*
 * Scopes a session transaction to a using block: the constructor begins it, Commit may run only
 * once, and Dispose rolls back unless Commit has succeeded.
 */
using System;
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core
{
    public abstract class TransactionBase : IDisposable
    {
        public Session Session { get; }

        private bool Commited { get; set; }

        public void Commit()
        {
            if (Commited)
            {
                throw new InvalidOperationException("Transaction already commited");
            }
            CommitTransaction();
            Commited = true;
        }

        public virtual void Dispose()
        {
            if (!Commited)
            {
                RollbackTransaction();
            }
        }

        /// <summary>
        /// BeginTransaction is called before any derived constructor body runs, so overrides must
        /// not rely on fields those bodies set.
        /// </summary>
        protected TransactionBase(Session session)
        {
            Commited = false;
            Session = session;
            BeginTransaction();
        }

        protected abstract void BeginTransaction();

        protected abstract void CommitTransaction();

        protected abstract void RollbackTransaction();
    }
}
