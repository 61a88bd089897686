/*
 * Opens one database session at a time for the process, optionally inside an explicit transaction,
 * and closes it on Dispose. Connect first waits for the single pass of a shared semaphore, then
 * builds the connection layer, checks the stored database version and can begin a transaction. A
 * failure or a cancellation along the way is logged or honoured by disconnecting, so callers must
 * check Connected rather than expect an exception. Dispose commits or rolls back according to
 * Commit, disconnects, and only then hands the semaphore pass to the next caller, so every Db
 * returned by Connect must be disposed.
 */
using System;
using System.Linq;
using System.Threading;
using DevExpress.Xpo;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Service
{
    internal sealed class Db
        : IDisposable
    {
        public Session Session
        { get; private set; }

        public int IDBranch
        { get; private set; }

        private Db()
        { }


        /// <summary>
        /// Owns the data layer behind Session and an SSH link; Disconnect closes the SSH link
        /// before disposing it.
        /// </summary>
        private ConnectionLayer ConnectionLayer;

        /// <summary>
        /// Set only after ExplicitBeginTransaction succeeds, so Dispose never commits or rolls back
        /// a transaction that was not started.
        /// </summary>
        private bool InExplicitTransaction;

        /// <summary>
        /// Defaults to false, so unless the caller sets it before Dispose, the transaction is
        /// rolled back.
        /// </summary>
        public bool Commit
        { get; set; }

        public bool Connected { get => Session != null; }

        /// <summary>
        /// Dispose releases the semaphore only when this instance took the pass; releasing an
        /// untaken pass would push the count past its maximum of 1 and throw.
        /// </summary>
        private bool SemaphorePassGranted;

        /// <summary>
        /// Process-wide with a count of 1, so at most one Db holds a connection at a time.
        /// </summary>
        private static readonly Semaphore Semaphore = new Semaphore(1, 1);

        public static Db Connect(bool beginTransaction, CancellationToken cancellationToken)
        {
            var result = new Db();

            // Disconnects as soon as cancellation is seen; the semaphore pass stays held until
            // Dispose.
            bool isCancellationRequested()
            {
                if (cancellationToken.IsCancellationRequested)
                    result.Disconnect();

                return cancellationToken.IsCancellationRequested;
            }

            // After two minutes without a pass, the Db is returned unconnected and Dispose
            // releases nothing.
            result.SemaphorePassGranted = Semaphore.WaitOne(TimeSpan.FromMinutes(2));

            if (!result.SemaphorePassGranted)
                return result;

            if (isCancellationRequested())
                return result;

            try
            {
                // A wrong database version surfaces here as InvalidDatabaseVersionException and
                // ends in the catch below, leaving Connected false.
                result.Connect();

                if (Runtime.IsDebug())
                    Console.WriteLine(result.ConnectionLayer.DataLayer.Connection.ConnectionString);
            }
            catch (Exception e)
            {
                FileLogger.Append(e);

                result.Disconnect();
            }

            if (isCancellationRequested())
                return result;

            if (beginTransaction && result.Connected)
            {
                try
                {
                    result.Session.ExplicitBeginTransaction();
                    result.InExplicitTransaction = true;
                }
                catch (Exception e)
                {
                    FileLogger.Append(e);

                    result.Disconnect();
                }
            }

            // A cancellation after the transaction began disconnects; Dispose then sees Connected
            // false and skips commit and rollback.
            isCancellationRequested();

            return result;
        }

        public void Dispose()
        {
            try
            {
                if (Connected && InExplicitTransaction)
                {
                    if (Commit)
                        Session.ExplicitCommitTransaction();
                    else
                        Session.ExplicitRollbackTransaction();
                }

                Disconnect();
            }
            finally
            {
                // Released only once the transaction has ended and the session is closed.
                if (SemaphorePassGranted)
                    Semaphore.Release();
            }
        }

        private void Connect()
        {
            var cp = ConnectionParameters.Default;
            var connector = Connector.GetConnector(cp.DbConnectionType);

            ConnectionLayer = connector.GetConnectionLayer(cp);
            Session = new Session(ConnectionLayer.DataLayer);
            IDBranch = cp.IDBranch;

            // The single DbSystem row must carry DatabaseFormat.ExpectedVersion; any other value
            // aborts the connection.
            var dbSystem = Session.GetByKey<DbSystem>(DatabaseFormat.IDSingle);
            if (dbSystem.Version != DatabaseFormat.ExpectedVersion)
                throw new InvalidDatabaseVersionException(DatabaseFormat.ExpectedVersion, dbSystem.Version);
        }

        private void Disconnect()
        {
            if (Session != null)
            {
                // With a null Connection the comparison is true but the null-conditional Close
                // does nothing.
                if (Session.Connection?.State != System.Data.ConnectionState.Closed)
                    Session.Connection?.Close();

                if (Session.IsConnected)
                    Session.Disconnect();

                Session.Dispose();
                Session = null;
            }

            if (ConnectionLayer != null)
            {
                ConnectionLayer.DisconnectSSH();
                ConnectionLayer.Dispose();
                ConnectionLayer = null;
            }
        }
    }
}
