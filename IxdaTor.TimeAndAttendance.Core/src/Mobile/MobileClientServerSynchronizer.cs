using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Threading;
using IxdaTor.Util;
using IxdaTor.Wad;
using DevExpress.Xpo;
using System.Security.Authentication;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
    static public class MobileClientServerSynchronizer {
        private static System.Windows.Forms.Timer Chronometer;
        private static int SecondsSinceLastSync;

        public static event EventHandler<ClientServerSyncEventArgs> GotResult;

        public static void Init() {
            Chronometer = new System.Windows.Forms.Timer { Interval = 1000 };
            Chronometer.Tick += Seconds_Tick;
            Chronometer.Start();
        }

        public static void Reset() {
            Reset(false);
        }

        public static void Reset(bool synchronize) {
            LastClientServerSyncResult = null;
            OnGotResult(new ClientServerSyncEventArgs((ClientServerSync)null));
            if (synchronize) Synchronize();
        }

        public static void Synchronize() {
            SynchronizeAsync(Ws.Settings, Ws.SystemTable, false, MobileClientServerSynchronizerDelay.ShortDelay);
        }

        public static async void SynchronizeAsync(DbSettings settings, DbSystem system, bool runSynchronously, MobileClientServerSynchronizerDelay mobileClientServerSynchronizerDelay) {
            if (settings == null) throw new ArgumentNullException(nameof(settings));
            if (system == null) throw new ArgumentNullException(nameof(system));
            var session = system.Session;
            try {
                //No se sincroniza si está la sincronización del móvil... o si está desactivado el modo móvil 
                if (IsSynchronizationInProgress || settings.MobileMode == SettingsMobileModes.Disabled || SecondsSinceLastSync < GetDelaySeconds(mobileClientServerSynchronizerDelay) || system.WasMobileAtLeastOnce == false || (settings.MobileMode == SettingsMobileModes.Demo && Licensing.MobileDemoExpired)) {
                    return;
                }
                ServerIdentification serverIdentification;
                if (settings.MobileMode == SettingsMobileModes.Demo) {
                    serverIdentification = new ServerIdentification(system.GUID);
                } else if (!system.LastKnownMobilePassword.IsEmptyOrNull()) {
                    serverIdentification = new ServerIdentification(system.GUID, settings.MobileEMail, system.LastKnownMobilePassword);
                } else {
                    throw new InvalidCredentialException();
                }
                var clientEmployees = ClientEmployee.GetAll(session);
                var clientServerSynTask = DoClientServerSyncAsync(serverIdentification, clientEmployees);
                using (new SynchronizationInProgress()) {
                    if (runSynchronously) {
                        LastClientServerSyncResult = clientServerSynTask.Result;
                    } else {
                        LastClientServerSyncResult = await clientServerSynTask.ConfigureAwait(true);
                    }
                }
                OnGotResult(new ClientServerSyncEventArgs(LastClientServerSyncResult));
                if (LastClientServerSyncResult.IsSuccess) {
                    Import(settings, system, LastClientServerSyncResult);
                }
            } catch (Exception exc) {
                LastClientServerSyncResult = null;
                OnGotResult(new ClientServerSyncEventArgs(exc));
            }
            SecondsSinceLastSync = 0;
        }

        private static ClientServerSync DoClientServerSync(ServerIdentification serverIdentification, IEnumerable<ClientEmployee> clientEmployees) {
            return ClientServerSync.Get(serverIdentification, clientEmployees);

        }

        private static Task<ClientServerSync> DoClientServerSyncAsync(ServerIdentification serverIdentification, IEnumerable<ClientEmployee> clientEmployees) {
            return Task.Run(() => DoClientServerSync(serverIdentification, clientEmployees));
        }

        private static int GetDelaySeconds(MobileClientServerSynchronizerDelay delay) {
            int ret;
            if (LastClientServerSyncResult == null || delay == MobileClientServerSynchronizerDelay.None) {
                ret = 0;
            } else if (delay == MobileClientServerSynchronizerDelay.ShortDelay) {
                ret = 2 * 60;
            } else if (delay == MobileClientServerSynchronizerDelay.LongDelay) {
                ret = 5 * 60;
            } else {
                throw new NotSupportedException();
            }
            if (LastClientServerSyncResult != null) {
                if (LastClientServerSyncResult.WebExceptionStatus == WebExceptionStatus.ConnectFailure) {
                } else if (LastClientServerSyncResult.IsLowLevelError) {
                    ret += 5 * 60;
                } else if (LastClientServerSyncResult.ResultCode != ResultCode.Success) {
                    ret += 60 * 60;
                }
            }
            if (Runtime.IsDebug()) ret /= 100;
            return ret;
        }

        private class SynchronizationInProgress : IDisposable {
            static public bool Value {
                get;
                private set;
            }

            public SynchronizationInProgress() {
                if (Value) throw new InvalidOperationException();
                Value = true;
            }

            public void Dispose() {
                Value = false;
            }
        }

        private static bool IsSynchronizationInProgress => SynchronizationInProgress.Value;
        private static ClientServerSync LastClientServerSyncResult {
            get; set;
        }

        private static void Import(DbSettings settings, DbSystem system, ClientServerSync clientServerSync) {
            var session = system.Session;
            if (!clientServerSync.Punches.Any()) {
                return;
            }
            DbEventSource eventSource = DbEventSource.GetSingleOrNew(session, clientServerSync.IsDemo ? EventSourceTypes.MobileDemo : EventSourceTypes.Mobile, clientServerSync.ServerIdentifier + "\\" + (clientServerSync.IsDemo ? system.GUID.ToString() : settings.MobileEMail));
            HashSet<ulong> importedIDs = DbGeoEvent.GetExistingServerIDPunchSet(eventSource, clientServerSync.Punches.Min(o => o.ServerIdPunch), clientServerSync.Punches.Max(o => o.ServerIdPunch));
#if DEBUG
#else
            DbGeoEvent.GetExistingServerIDPunchSet(eventSource, 0, 4294967295);
#endif
            foreach (var punches in clientServerSync.Punches.Where(o => !importedIDs.Contains(o.ServerIdPunch)).GroupBy(o => o.IDEmployee)) {
                using (var explicitTransaction = new ExplicitTransaction(session)) {
                    var employee = session.SingleOrDefault<DbEmployee>(o => o.ID == punches.Key);
                    if (employee == null) continue;
                    foreach (var punch in punches) {
                        DbEvent dbEvent = null;
                        DbGeoEvent dbGeoEvent = null;
                        try {
                            dbEvent = new DbEvent(session) {
                                DateTime = punch.Stamp,
                                Employee = employee,
                                Flags = punch.GetEventFlags(),
                                Source = eventSource
                            };
                            dbEvent.Save();
                            dbGeoEvent = new DbGeoEvent(session) {
                                EventSource = eventSource,
                                Event = dbEvent,
                                Latitude = punch.Latitude,
                                Longitude = punch.Longitude,
                                ServerIdPunch = punch.ServerIdPunch,
                                DateTime = punch.Stamp
                            };
                            dbGeoEvent.Save();
                        } catch {
                            dbEvent?.Delete();
                            dbGeoEvent?.Delete();
                        }
                    }
                    explicitTransaction.Commit();
                }
            }
        }

        private static void OnGotResult(ClientServerSyncEventArgs clientServerSyncEventArgs) {
            GotResult?.Invoke(null, clientServerSyncEventArgs);
        }

        [DebuggerHidden]
        private static void Seconds_Tick(object sender, EventArgs e) {
            SecondsSinceLastSync++;
        }
    }

    public class ClientServerSyncEventArgs : ExceptionalEventArgs<ClientServerSync> {
        public ClientServerSync ClientServerSync {
            get => Item;
            set => Item = value;
        }

        public ClientServerSyncEventArgs() {
        }

        public ClientServerSyncEventArgs(ClientServerSync clientServerSync) : base(clientServerSync) {
        }

        public ClientServerSyncEventArgs(Exception ex) : base(ex) {
        }
    }
}
