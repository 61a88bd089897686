/*
 * Keeps application settings in the Windows registry through RegistryProxy. Simple per-user values
 * sit in a Config subkey under the current user's product key. Database connection parameters sit
 * under DbConnection subkeys of the local machine's product key. Each connection subkey has a GUID
 * name and holds plain identifying values (database, connection type name, host, port, SSH host,
 * SSL) plus two encrypted copies of the credentials: one keyed from the base-board fingerprint and
 * one from the volume fingerprint. Write creates or reuses that subkey and fills both copies, and
 * GetConnectionParameters finds it by the same identifying values and returns the first copy that
 * decodes completely.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security;
using DevExpress.Xpo.DB;
using Microsoft.Win32;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    public static class Config
    {
        /// <summary>
        /// Only DbConnection subkeys whose names fit this GUID shape are looked at, with optional
        /// braces or parentheses and optional hyphens; names that Write builds from
        /// Guid.NewGuid().ToString() fit it.
        /// </summary>
        private const string CONNECTION_PARAMETERS_SUB_KEY_NAME_PATTERN = "^[({]?[a-fA-F0-9]{8}[-]?([a-fA-F0-9]{4}[-]?){3}[a-fA-F0-9]{12}[})]?$";
        /// <summary>
        /// Padding and spacing arguments given to every encode and decode call on connection
        /// values; reading back needs the same pair that was used for writing.
        /// </summary>
        private const int OBFUSCATE_PADDING = 50;
        private const int OBFUSCATE_SPACING = 5;
        private const string SUBKEY_NAME = "Config";

        /// <summary>
        /// Both proxies are rooted at Software for the manufacturer and product names; the
        /// current-user one serves the simple settings and the local-machine one the connection
        /// subkeys.
        /// </summary>
        private static readonly RegistryProxy CurrentUserRegistryProxy;
        private static readonly RegistryProxy LocalMachineRegistryProxy;

        static Config()
        {
            CurrentUserRegistryProxy = RegistryProxy.GetSoftwareRegistryProxy(Registry.CurrentUser, Product.ManufacturerId, Product.InternalName);
            LocalMachineRegistryProxy = RegistryProxy.GetSoftwareRegistryProxy(Registry.LocalMachine, Product.ManufacturerId, Product.InternalName);
        }

        public static int AverageMobileServerResponseTime
        {
            get { return Read("AverageMobileServerResponseTime", default(int)); }
            set { Write("AverageMobileServerResponseTime", value); }
        }

        /// <summary>
        /// The string settings share the current-user Config subkey and are stored as given,
        /// without the encryption used for connection credentials.
        /// </summary>
        public static string DefaultPayrollExportPath
        {
            get { return ReadString("DefaultPayrollExportPath"); }
            set { Write("DefaultPayrollExportPath", value); }
        }

        public static string DefaultUserName
        {
            get { return ReadString("DefaultUserName"); }
            set { Write("DefaultUserName", value); }
        }

        public static string DefaultUserPassword
        {
            get { return ReadString("DefaultUserPassword"); }
            set { Write("DefaultUserPassword", value); }
        }

        public static string LastUserName
        {
            get { return ReadString("LastUserName"); }
            set { Write("LastUserName", value); }
        }

        public static void DeleteConnectionParameters()
        {
        }

        /// <summary>
        /// Returns the given identifying values plus, when a complete stored credential set is
        /// found, its user, password, branch id and SSH credentials; otherwise user and password
        /// stay null and the branch id stays 0.
        /// </summary>
        public static ConnectionParameters GetConnectionParameters(Type dbConnectionType, string host, int port, string database, bool ssl, string sshHost)
        {
            // Reverses Write's encrypt in the opposite order (decrypt with the key, then undo
            // padding); a null stored value stays null.
            string decrypt(string value, string key)
            {
                return value?.DecryptStringToString(key)?.Deobfuscate(OBFUSCATE_PADDING, OBFUSCATE_SPACING);
            }

            var result = new ConnectionParameters(dbConnectionType, host, port, database, default(string), default(SecureString), default(int), ssl, sshHost, default(string), default(SecureString), AutoCreateOption.None);

            var connectionParametersRegistryProxy = GetConnectionParametersRegistryProxy(result);
            if (connectionParametersRegistryProxy != null)
            {
                // Slot 0 is tried first with the base-board key, then slot 1 with the volume key;
                // these keys, suffixes included, must match the ones Write uses.
                for (int i = 0; i < 2; i++)
                {
                    var key = i == 0 ? HWFingerprint.BaseBoardBasedId + "@" : HWFingerprint.VolumeBasedId + "#";

                    var user = decrypt(connectionParametersRegistryProxy.ReadString("User" + i), key);
                    var password = TripleDESEncryption.DecryptStringToSecureString(connectionParametersRegistryProxy.ReadString("Password" + i), key, OBFUSCATE_PADDING, OBFUSCATE_SPACING);
                    // A missing branch id becomes the text of int.MinValue, which parses back to
                    // int.MinValue and so rejects the slot; text that is not an integer is
                    // rejected the same way.
                    var idBranchString = decrypt(connectionParametersRegistryProxy.ReadString(string.Empty, "IDBranch" + i), key) ?? int.MinValue.ToString(CultureInfo.CurrentCulture);
                    if (!int.TryParse(idBranchString, out var idBranch)) idBranch = int.MinValue;
                    var sshUser = decrypt(connectionParametersRegistryProxy.ReadString("SSHUser" + i), key);
                    var sshPassword = TripleDESEncryption.DecryptStringToSecureString(connectionParametersRegistryProxy.ReadString("SSHPassword" + i), key, OBFUSCATE_PADDING, OBFUSCATE_SPACING);

                    // User, password and branch id are always required, while the SSH user and
                    // password are required only when sshHost is non-null. Example: if sshHost is
                    // null, slot 0 has no password and slot 1 is complete, then slot 1's values
                    // are returned.
                    if (!(user is null) && !(password is null) && idBranch != int.MinValue && (sshHost is null || (!(sshUser is null) && !(sshPassword is null))))
                    {
                        result = new ConnectionParameters(dbConnectionType, host, port, database, user, password, idBranch, ssl, sshHost, sshUser, sshPassword, AutoCreateOption.None);

                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Stores credentials for the connection that its database, type, host, port and SSH host
        /// identify, reusing a subkey with that identity or creating one.
        /// </summary>
        public static void Write(ConnectionParameters connectionParameters)
        {
            string encrypt(string value, string key)
            {
                return value.Obfuscate(OBFUSCATE_PADDING, OBFUSCATE_SPACING).EncryptStringToString(key);
            }

            if (connectionParameters is null)
            {
                throw new ArgumentNullException(nameof(connectionParameters));
            }

            var connectionParametersRegistryProxy = GetConnectionParametersRegistryProxy(connectionParameters);
            // Identifying values are written only when a subkey is created; because SSL is not
            // part of the match, an existing subkey keeps the SSL value it was created with.
            if (connectionParametersRegistryProxy is null)
            {
                var connectionsParametersSubKeyName = Path.Combine("DbConnection", Guid.NewGuid().ToString());

                LocalMachineRegistryProxy.Write(connectionsParametersSubKeyName, nameof(ConnectionParameters.Database), connectionParameters.Database);
                LocalMachineRegistryProxy.Write(connectionsParametersSubKeyName, nameof(ConnectionParameters.DbConnectionType), connectionParameters.DbConnectionType.Name);
                LocalMachineRegistryProxy.Write(connectionsParametersSubKeyName, nameof(ConnectionParameters.Host), connectionParameters.Host);
                LocalMachineRegistryProxy.Write(connectionsParametersSubKeyName, nameof(ConnectionParameters.Port), connectionParameters.Port);
                LocalMachineRegistryProxy.Write(connectionsParametersSubKeyName, nameof(ConnectionParameters.SSHHost), connectionParameters.SSHHost);
                LocalMachineRegistryProxy.Write(connectionsParametersSubKeyName, nameof(ConnectionParameters.SSL), connectionParameters.SSL.To0or1());

                connectionParametersRegistryProxy = new RegistryProxy(Registry.LocalMachine, Path.Combine(LocalMachineRegistryProxy.BasePath, connectionsParametersSubKeyName));
            }

            // Each slot is written with its own key, so either fingerprint can later decrypt the
            // credentials; this loop mirrors the read loop.
            for (int i = 0; i < 2; i++)
            {
                var key = i == 0 ? HWFingerprint.BaseBoardBasedId + "@" : HWFingerprint.VolumeBasedId + "#";

                connectionParametersRegistryProxy.Write("User" + i, encrypt(connectionParameters.User, key));
                // The SecureString is turned into plain text for the callback, which returns the
                // padded, encrypted string that gets stored.
                connectionParametersRegistryProxy.Write("Password" + i, connectionParameters.Password.UseDecryptedSecureString(o => o.Obfuscate(OBFUSCATE_PADDING, OBFUSCATE_SPACING).EncryptStringToString(key)));
                connectionParametersRegistryProxy.Write("IDBranch" + i, encrypt(connectionParameters.IDBranch.ToString(CultureInfo.InvariantCulture), key));

                // Deleting absent SSH values stops credentials left by an earlier write from
                // passing the SSH check on read.
                if (connectionParameters.SSHUser is null) connectionParametersRegistryProxy.Delete("SSHUser" + i);
                else connectionParametersRegistryProxy.Write("SSHUser" + i, encrypt(connectionParameters.SSHUser, key));

                if (connectionParameters.SSHPassword is null) connectionParametersRegistryProxy.Delete("SSHPassword" + i);
                else connectionParametersRegistryProxy.Write("SSHPassword" + i, connectionParameters.SSHPassword.UseDecryptedSecureString(o => o.Obfuscate(OBFUSCATE_PADDING, OBFUSCATE_SPACING).EncryptStringToString(key)));
            }
        }

        /// <summary>
        /// Returns a proxy for the first GUID-named subkey whose port matches exactly and whose
        /// database, type name, host and SSH host match ignoring case, or null if none matches. The
        /// SSH host check uses string.Equals, so two nulls match.
        /// </summary>
        private static RegistryProxy GetConnectionParametersRegistryProxy(ConnectionParameters connectionParameters)
        {
            foreach (var subKeyName in LocalMachineRegistryProxy.GetSubKeyNames("DbConnection"))
            {
                if (subKeyName.IsMatch(CONNECTION_PARAMETERS_SUB_KEY_NAME_PATTERN))
                {
                    var path = Path.Combine("DbConnection", subKeyName);

                    var port = LocalMachineRegistryProxy.Read(path, nameof(ConnectionParameters.Port), default(int));
                    var database = LocalMachineRegistryProxy.Read<string>(path, nameof(ConnectionParameters.Database));
                    var dbConnectionType = LocalMachineRegistryProxy.Read<string>(path, nameof(ConnectionParameters.DbConnectionType));
                    var host = LocalMachineRegistryProxy.Read<string>(path, nameof(ConnectionParameters.Host));
                    var sshHost = LocalMachineRegistryProxy.Read<string>(path, nameof(ConnectionParameters.SSHHost));

                    if (port == connectionParameters.Port && database.EqualsIgnoreCase(connectionParameters.Database) && dbConnectionType.EqualsIgnoreCase(connectionParameters.DbConnectionType.Name) && host.EqualsIgnoreCase(connectionParameters.Host) && string.Equals(sshHost, connectionParameters.SSHHost, StringComparison.OrdinalIgnoreCase))
                    {
                        return new RegistryProxy(Registry.LocalMachine, Path.Combine(LocalMachineRegistryProxy.BasePath, "DbConnection", subKeyName));
                    }
                }
            }

            return default(RegistryProxy);
        }

        /// <summary>
        /// Every simple setting goes through the current-user proxy under the Config subkey.
        /// </summary>
        private static TResult Read<TResult>(string valueName, TResult @default) => CurrentUserRegistryProxy.Read(SUBKEY_NAME, valueName, @default);

        private static string ReadString(string valueName) => CurrentUserRegistryProxy.ReadString(SUBKEY_NAME, valueName);

        private static void Write<T>(string valueName, T value) => CurrentUserRegistryProxy.Write(SUBKEY_NAME, valueName, value);
    }
}
