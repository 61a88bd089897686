/*
 * Binds TransactionBase to an XPO Session, so each begin, commit and rollback goes straight to
 * that session's own transaction methods.
 */
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core
{
    public class Transaction : TransactionBase
    {
        public Transaction(Session session)
        : base(session)
        {
        }

        protected override void BeginTransaction()
        {
            Session.BeginTransaction();
        }

        protected override void CommitTransaction()
        {
            Session.CommitTransaction();
        }

        protected override void RollbackTransaction()
        {
            Session.RollbackTransaction();
        }
    }
}
