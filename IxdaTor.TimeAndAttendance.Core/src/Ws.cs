/*
 * Holds the process-wide database connection and reconnects it on demand. Connect builds the
 * connection layer and session, upgrades the database for three providers, checks the application
 * ID and schema version, and records the database GUID. Every read of Session first runs
 * Reconnect, which checks the schema version. That check is cached only until the next idle
 * callback. When the version cannot be read, Reconnect asks ConnectionStatusChanged handlers
 * whether to retry, connects again, confirms the same GUID and logs the user back in. Settings,
 * the system row and the logged-in user are cached, marked for reload on rollback or disconnect,
 * and refetched lazily on the next access.
 */
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core {
    public static class Ws {
        public static event EventHandler<ConnectionStatusEventArgs> ConnectionStatusChanged;
        public static event EventHandler CurrentUserBecameInvalid;
        public static event EventHandler CurrentUserChanged;
        /// <summary>
        /// Queried on every access, through Session, so reading it can trigger a reconnect.
        /// </summary>
        public static DbUser Administrator { get { return Session.FindObject<DbUser>(new DevExpress.Data.Filtering.BinaryOperator(nameof(DbUser.IsAdministrator), true)); } }
        public static ConnectionParameters ConnectionParameters { get; private set; }
        /// <summary>
        /// Returns the user stored by LogIn, refetched by ID once after a reload mark. If the
        /// refetched LockFieldValue differs, for example 3 before and 4 after, CurrentUserChanged
        /// fires. If the fetch throws, or the row is gone and GetByKey yields null so that reading
        /// LockFieldValue throws, the user is cleared and CurrentUserBecameInvalid fires.
        /// </summary>
        public static DbUser CurrentUser { get {
            var cacheItem = PersistentObjectCache[typeof(DbUser)];

            if (cacheItem.Value == null) {
                return null;
            }

            if (cacheItem.PendingReload) {
                cacheItem.PendingReload = false;
                // Saved before Value is replaced by the refetched object, so the two lock values
                // can be compared.
                var LockFieldValue = cacheItem.Value.LockFieldValue;

                try {
                    cacheItem.Value = Session.GetByKey<DbUser>(cacheItem.Value.ID);

                    if (LockFieldValue != cacheItem.Value.LockFieldValue) {
                        CurrentUserChanged?.Invoke(null, EventArgs.Empty);
                    }
                } catch (Exception) {
                    cacheItem.Value = null;
                    CurrentUserBecameInvalid?.Invoke(null, EventArgs.Empty);
                }
            }

            return cacheItem.Value as DbUser;
        } }
        /// <summary>
        /// True from a successful GetConnectionLayer in Connect until Disconnect clears the layer.
        /// </summary>
        public static bool IsConnected { get { return ConnectionLayer != null; } }
        /// <summary>
        /// Reads CurrentUser, so this can refetch the user and raise its events.
        /// </summary>
        public static bool IsCurrentUserLoggedIn { get { return (CurrentUser != null); } }
        /// <summary>
        /// The getter may return null if Reconnect ended in a disconnect. The setter refuses to
        /// replace a session that is still connected, so Connect relies on Disconnect having
        /// cleared the old one.
        /// </summary>
        public static Session Session {
            get {
                Reconnect();
                return _Session;
            }

            set {
                if (_Session != null && _Session.IsConnected) {
                    throw new InvalidOperationException("Can't set new session if previous is still connected");
                }

                _Session = value;
            }
        }
        /// <summary>
        /// Both Settings and SystemTable read the row with key 1 of their table, through the cache.
        /// </summary>
        public static DbSettings Settings { get { return GetCachedPersistentObject(typeof(DbSettings)) as DbSettings; } }
        public static DbSystem SystemTable { get { return GetCachedPersistentObject(typeof(DbSystem)) as DbSystem; } }

        /// <summary>
        /// Filled with exactly three types by the static constructor, so indexing with any other
        /// type throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<Type, PersistentObjectCacheItem> PersistentObjectCache = new Dictionary<Type, PersistentObjectCacheItem>();
        private static Session _Session;
        private static ConnectionLayer ConnectionLayer;
        /// <summary>
        /// Null means "not cached". GetDatabaseVersion fills it and schedules it to be cleared at
        /// the next idle moment.
        /// </summary>
        private static int? DatabaseVersionCache = null;
        /// <summary>
        /// Supplied by the caller of Connect and used to run an action at the next idle moment.
        /// </summary>
        private static Action<Action> ExecuteOnNextIdleDelegate;
        /// <summary>
        /// GUID of the system row at the last successful Connect, compared after a reconnect to
        /// detect that the same parameters now reach a different database.
        /// </summary>
        private static Guid LastConnectedGUID;
        /// <summary>
        /// Guard against re-entry. Reconnect calls Connect, LogIn and Session, which would
        /// otherwise call Reconnect again.
        /// </summary>
        private static bool Reconnecting;

        static Ws() {
            foreach (var o in new[] { typeof(DbSettings), typeof(DbSystem), typeof(DbUser) }) {
                PersistentObjectCache.Add(o, new PersistentObjectCacheItem());
            }

            // After a rollback, cached objects may hold values that were never committed, so they
            // are marked for a refetch.
            ExplicitTransaction.RolledBack += ExplicitTransaction_RolledBack;
        }

        private static void ExplicitTransaction_RolledBack(object sender, EventArgs e) {
            var ExplicitTransaction = sender as ExplicitTransaction;

            // Only rollbacks on the process-wide session affect the cache.
            if (ExplicitTransaction != null && ExplicitTransaction.Session == _Session) {
                ReloadPersistentObjectCache();
            }
        }

        public static void Connect(ConnectionParameters connectionParameters, Action<Action> executeOnNextIdleDelegate) {
            Connect(null, connectionParameters, executeOnNextIdleDelegate);
        }

        /// <summary>
        /// Disconnect clears ConnectionParameters, so the new parameters must be assigned after it.
        /// Any failure while building the layer or session tears down the partial state and
        /// rethrows.
        /// </summary>
        public static void Connect(SynchronizationContext synchronizationContext, ConnectionParameters connectionParameters, Action<Action> executeOnNextIdleDelegate) {
            ExecuteOnNextIdleDelegate = executeOnNextIdleDelegate;
            Disconnect();
            ConnectionParameters = connectionParameters ?? throw new ArgumentNullException(nameof(connectionParameters));

            try {
                ConnectionLayer = Connector.GetConnector(connectionParameters.DbConnectionType).GetConnectionLayer(connectionParameters);
                Session = new Session(ConnectionLayer.DataLayer);
            } catch {
                Disconnect();
                throw;
            }

            if (connectionParameters.DbConnectionType == typeof(SQLiteConnection) ||
                connectionParameters.DbConnectionType == typeof(MySql.Data.MySqlClient.MySqlConnection) ||
                connectionParameters.DbConnectionType == typeof(FirebirdSql.Data.FirebirdClient.FbConnection)) {
                // Uses _Session rather than Session. Reading Session would run Reconnect, see the
                // not-yet-upgraded version and disconnect.
                DatabaseUpgrader.UpgradeDatabase(_Session);
            }

            var SystemTable = synchronizationContext.RunSynchronously(() => {
                return _Session.GetByKey<DbSystem>(DatabaseFormat.IDSingle);
            });

            // The application ID check is skipped in debug builds.
            if (!Runtime.IsDebug() && SystemTable.ApplicationID != Product.ProductId) {
                Disconnect();
                throw new InvalidDatabaseApplicationIdException();
            }

            // Refreshes the row from the database so the version check below does not use stale
            // identity-map values.
            SystemTable.Reload();

            if (SystemTable.Version != DatabaseFormat.ExpectedVersion) {
                Disconnect();
                throw new InvalidDatabaseVersionException(DatabaseFormat.ExpectedVersion, SystemTable.Version);
            }

            LastConnectedGUID = SystemTable.GUID;
            // With retry disallowed, any TryReconnect answer from the handlers is ignored.
            InvokeConnectionStatusChanged(connectionParameters, ConnectionStatuses.Connected, false);
        }

        /// <summary>
        /// Marks the caches for reload and clears the version cache, then closes and disposes the
        /// session and connection, and finally the SSH tunnel and the layer. ConnectionParameters
        /// is cleared even when nothing was connected, which also makes later Reconnect calls do
        /// nothing.
        /// </summary>
        public static void Disconnect() {
            if (ConnectionLayer != null) {
                ResetDatabaseVersionCache();
                ReloadPersistentObjectCache();

                if (_Session.Connection?.State != ConnectionState.Closed) {
                    _Session.Connection.Close();
                }

                if (_Session.IsConnected) {
                    _Session.Disconnect();
                }

                _Session.DropIdentityMap();
                _Session.Connection?.Dispose();
                _Session.Dispose();
                _Session.Connection = null;
                _Session = null;
                ConnectionLayer.DisconnectSSH();
                ConnectionLayer.Dispose();
                ConnectionLayer = null;
            }

            ConnectionParameters = null;
        }

        public static bool EnsureValidConnection() {
            if (Reconnecting || _Session.IsDisconnectedOrDisposed()) {
                return false;
            }

            // _Session is read before the Session getter runs Reconnect. The comparison therefore
            // holds only if the reconnect kept the same session object, and the branch must also
            // still exist.
            return _Session == Session && EnsureValidBranchOrDisconnect();
        }

        /// <summary>
        /// Checks the session that owns the given XPO object, collection, view or assignment
        /// holder, runs Reconnect, then checks again. A reconnect replaces the session, so objects
        /// from the old one then report invalid. Any other subject falls back to the parameterless
        /// check.
        /// </summary>
        public static bool EnsureValidConnection(object subject) {
            if (Reconnecting) {
                return false;
            }

            Func<bool> valid;

            if (subject is XPBaseObject xpObject) {
                // An invalidated object counts as invalid even when its session is still
                // connected.
                valid = () => !((IXPInvalidateableObject)xpObject).IsInvalidated && !xpObject.Session.IsDisconnectedOrDisposed();
            } else if (subject is XPBaseCollection xpCollection) {
                valid = () => !xpCollection.Session.IsDisconnectedOrDisposed();
            } else if (subject is XPView xpView) {
                valid = () => !xpView.Session.IsDisconnectedOrDisposed();
            } else if (subject is IAssignmentsWithSession session) {
                valid = () => !session.Session.IsDisconnectedOrDisposed();
            } else {
                return EnsureValidConnection();
            }

            if (!valid.Invoke()) {
                return false;
            }

            Reconnect();
            return valid.Invoke() && EnsureValidBranchOrDisconnect();
        }

        /// <summary>
        /// An IDBranch of 0 in the parameters means all branches; otherwise only employees of that
        /// branch, for example ID 5, are returned. A user limited to one branch is further limited
        /// to their allowed branch. The query runs when it is enumerated.
        /// </summary>
        public static IQueryable<DbEmployee> GetTimeClockEnabledEmployees() {
            var allowSpecificBranchOnly = CurrentUser != null && CurrentUser.AllowSpecificBranchOnly;
            var currentUserAllowedBranch = allowSpecificBranchOnly ? CurrentUser.AllowedBranch : null;

            return Session.GetQuery<DbEmployee>()
                .Where(employee => employee.TimeClockStatus == EmployeeTimeClockStatuses.Enabled && (ConnectionParameters.IDBranch == 0 || employee.Branch.ID == ConnectionParameters.IDBranch) && (!allowSpecificBranchOnly || employee.Branch == currentUserAllowedBranch));
        }

        /// <summary>
        /// Matches the name case-insensitively and the password exactly as stored. A null name or
        /// password stores a null user, which logs out. CurrentUserChanged fires whether or not the
        /// login succeeds.
        /// </summary>
        public static bool LogIn(string userName, string userPassword) {
            DbUser CurrentUserSpecialized = null;

            CurrentUserSpecialized = CurrentUserSpecialized ?? ((userName != null && userPassword != null) ? Session.SingleOrDefault<DbUser>(o => o.Name.ToLower() == userName.ToLower() && o.Password == userPassword) : null);

            PersistentObjectCache[typeof(DbUser)].Value = CurrentUserSpecialized;
            CurrentUserChanged?.Invoke(null, EventArgs.Empty);
            return (CurrentUserSpecialized != null);
        }

        /// <summary>
        /// Only marks the items; each one is refetched on its next access.
        /// </summary>
        public static void ReloadPersistentObjectCache() {
            PersistentObjectCache.Values.ForEach(o => o.PendingReload = true);
        }

        public static void ResetDatabaseVersionCache() {
            DatabaseVersionCache = null;
        }

        /// <summary>
        /// A nonzero IDBranch must still exist as a DbBranch row. If it does not, the connection is
        /// dropped and handlers are told the branch is missing.
        /// </summary>
        private static bool EnsureValidBranchOrDisconnect() {
            if (ConnectionParameters?.IDBranch != 0) {
                if (!Tryer.Try(() => Session.Any<DbBranch>(o => o.ID == ConnectionParameters.IDBranch), false)) {
                    // Kept because Disconnect clears ConnectionParameters, while the event still
                    // needs the database name.
                    var savedConnectionParameters = ConnectionParameters;

                    Disconnect();
                    InvokeConnectionStatusChanged(savedConnectionParameters, ConnectionStatuses.ConnectionTerminatedBranchMissing, false);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reading Session here can run Reconnect. A null result is not kept as final, so the next
        /// call queries again.
        /// </summary>
        private static PersistentObject GetCachedPersistentObject(Type type) {
            if (Session == null) {
                return null;
            }

            var cacheItem = PersistentObjectCache[type];

            if (cacheItem.Value == null || cacheItem.PendingReload) {
                cacheItem.PendingReload = false;
                cacheItem.Value = Session.GetObjectByKey(type, 1) as PersistentObject;
            }

            return cacheItem.Value;
        }

        /// <summary>
        /// Each call reschedules clearing the cache, so a version read once is reused until the
        /// next idle moment. For example, ten Session reads within one event handler run one query.
        /// Without an idle delegate nothing is cached and every call queries the database.
        /// </summary>
        private static int? GetDatabaseVersion() {
            ExecuteOnNextIdleDelegate?.Invoke(new Action(() => {
                DatabaseVersionCache = null;
            }));

            if (_Session == null) {
                return null;
            } else if (DatabaseVersionCache != null) {
                return DatabaseVersionCache;
            }

            // The connector is chosen by the runtime type of the session's connection.
            var DbVersion = Connector.GetConnector(_Session.Connection.GetType()).GetDatabaseVersion(_Session);

            if (ExecuteOnNextIdleDelegate != null) {
                DatabaseVersionCache = DbVersion;
            }

            return DbVersion;
        }

        /// <summary>
        /// Follows the Owner property chain by reflection. For example, a form owned by a form that
        /// is owned by another form counts 2. Targets without an Owner property, including a null
        /// target for a static handler, count 0.
        /// </summary>
        private static int GetOwnersCount(object target) {
            var ownerValue = target?.GetType().GetProperty("Owner")?.GetValue(target);

            if (ownerValue != null) {
                return 1 + GetOwnersCount(ownerValue);
            }

            return 0;
        }

        /// <summary>
        /// Handlers run one at a time in this order: the most deeply owned targets first, then MDI
        /// children before other targets, with the active MDI child after the inactive ones. All
        /// handlers share one args object, and once any handler sets TryReconnect to true the
        /// result stays true. The result is true only if retry was allowed and some handler asked
        /// for it.
        /// </summary>
        private static bool InvokeConnectionStatusChanged(ConnectionParameters connectionParameters, ConnectionStatuses connectionStatus, bool allowTryReconnect) {
            bool? tryReconnect = allowTryReconnect ? (bool?)false : null;
            var args = new ConnectionStatusEventArgs(connectionStatus, connectionParameters.Database, tryReconnect);
            var eventHandlers = ConnectionStatusChanged?.GetInvocationList();

            foreach (var eventHandler in (eventHandlers ?? Enumerable.Empty<Delegate>()).OrderByDescending(o => GetOwnersCount(o.Target)).ThenBy(o => IsMDIChild(o.Target) ? 0 : int.MaxValue).ThenBy(o => IsActiveMDIChild(o.Target) ? int.MaxValue : 0)) {
                ((EventHandler<ConnectionStatusEventArgs>)eventHandler).Invoke(null, args);
                tryReconnect = args.TryReconnect == true ? true : tryReconnect;
            }

            return allowTryReconnect && tryReconnect == true;
        }

        /// <summary>
        /// Uses reflection, so any target exposing MdiParent and ActiveMdiChild works. Targets
        /// without these properties count as not active.
        /// </summary>
        private static bool IsActiveMDIChild(object target) {
            var MdiParentValue = target?.GetType().GetProperty("MdiParent")?.GetValue(target);

            if (MdiParentValue != null) {
                var activeMdiChildValue = MdiParentValue.GetType().GetProperty("ActiveMdiChild")?.GetValue(MdiParentValue);

                return target.Equals(activeMdiChildValue);
            }

            return false;
        }

        /// <summary>
        /// Targets without an IsMdiChild property, or with a null target, count as not being MDI
        /// children.
        /// </summary>
        private static bool IsMDIChild(object target) {
            var isMdiChildValue = target?.GetType().GetProperty("IsMdiChild")?.GetValue(target);

            return ((bool?)isMdiChildValue == true);
        }

        /// <summary>
        /// Does nothing while already reconnecting or when there are no parameters. An unknown
        /// version means the connection was lost, and a different version ends the connection as
        /// incompatible.
        /// </summary>
        private static void Reconnect() {
            if (Reconnecting) {
                return;
            }

            if (ConnectionParameters == null) {
                return;
            }

            Reconnecting = true;
            try {
                var connectionParameters = ConnectionParameters;
                Action<ConnectionStatuses> killConnection = connectionStatus => {
                    Disconnect();
                    InvokeConnectionStatusChanged(connectionParameters, connectionStatus, false);
                };
                var dbVersion = GetDatabaseVersion();

                if (!dbVersion.HasValue) {
                    // The credentials are captured before Connect, because the new session and
                    // LogIn replace the cached user.
                    var currentUser = PersistentObjectCache[typeof(DbUser)].Value as DbUser;
                    string currentUserName = currentUser?.Name;
                    string currentUserPassword = currentUser?.Password;

                    while (true) {
                        // Handlers are asked on every pass. If none asks to retry, the connection
                        // is dropped and the loop ends.
                        if (InvokeConnectionStatusChanged(connectionParameters, ConnectionStatuses.ConnectionLost, true)) {
                            try {
                                // Read before Connect, which overwrites LastConnectedGUID.
                                var savedGUID = LastConnectedGUID;

                                Connect(connectionParameters, ExecuteOnNextIdleDelegate);

                                if (savedGUID != _Session.GetByKey<DbSystem>(DatabaseFormat.IDSingle).GUID) {
                                    killConnection(ConnectionStatuses.ConnectionTerminatedDifferentDatabase);
                                } else if (currentUser != null) {
                                    LogIn(currentUserName, currentUserPassword);

                                    if (CurrentUser == null) {
                                        killConnection(ConnectionStatuses.ConnectionTerminatedLoginFailed);
                                    }
                                }
                            } catch {
                                // A failed attempt, including a failure in the follow-up checks,
                                // goes back to asking the handlers whether to try again.
                                continue;
                            }

                            break;
                        } else {
                            Disconnect();
                            break;
                        }
                    }
                } else if (dbVersion != DatabaseFormat.ExpectedVersion) {
                    killConnection(ConnectionStatuses.ConnectionTerminatedIncompatibleVersion);
                }
            } finally {
                // Cleared even when an exception escapes, so later Session reads can still
                // reconnect.
                Reconnecting = false;
            }
        }

        /// <summary>
        /// Per-type cache entry. PendingReload makes the next access refetch Value from the
        /// database.
        /// </summary>
        private class PersistentObjectCacheItem {
            public bool PendingReload { get; set; } = false;
            public PersistentObject Value { get; set; } = null;
        }
    }
}
