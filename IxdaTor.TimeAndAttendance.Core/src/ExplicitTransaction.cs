/*
 * Wraps XPO's explicit begin, commit and rollback on a session. A static registry makes a second
 * transaction on the same session throw until the first is disposed. Every rollback raises the
 * static RolledBack event.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class ExplicitTransaction : TransactionBase
    {
        #region Fields

        /// <summary>
        /// Shared across all instances and threads; access is guarded by locking on the set.
        /// </summary>
        private static readonly HashSet<Session> SessionsInTransaction = new
            HashSet<Session>();

        #endregion Fields

        #region Constructors

        public ExplicitTransaction(Session session) : base(session)
        {
            lock (SessionsInTransaction)
            {
                // The check and the Add happen under one lock, so two threads cannot both open a
                // transaction on the same session.
                if (SessionsInTransaction.Contains(session))
                {
                    throw new InvalidOperationException(
                        "Nested transactions are not allowed");
                }
                SessionsInTransaction.Add(session);
            }
        }

        #endregion Constructors

        #region Methods

        public static bool IsSessionInTransaction(Session session)
        {
            lock (SessionsInTransaction)
            {
                return SessionsInTransaction.Contains(session);
            }
        }
        public override void Dispose()
        {
            // base.Dispose runs first, so the session counts as in a transaction while any commit
            // or rollback done during disposal is still running.
            base.Dispose();
            lock (SessionsInTransaction)
            {
                SessionsInTransaction.Remove(Session);
            }
        }

        protected override void BeginTransaction()
        {
            Session.ExplicitBeginTransaction();
        }

        protected override void CommitTransaction()
        {
            Session.ExplicitCommitTransaction();
        }

        protected override void RollbackTransaction()
        {
            Session.ExplicitRollbackTransaction();
            // Raised only after the rollback has finished. Because the event is static, one
            // subscriber hears about rollbacks from every instance.
            RolledBack?.Invoke(this, EventArgs.Empty);
        }

        #endregion Methods

        #region Events

        public static event EventHandler RolledBack;

        #endregion Events
    }
}
