/*
 * Creates database connection layers, optionally tunnelled through SSH, and reads the stored
 * database version. GetConnector finds concrete connectors in this assembly by their RelatedType
 * attribute and creates the one registered for a connection type.
 * MySQLConnector.GetConnectionLayer starts an SSH client and forwarded port when an SSH host is
 * given. It then points the MySQL connection string at either the real host or the loopback end of
 * that tunnel. The XPO data layer and the SSH objects are returned together in a ConnectionLayer,
 * which disposes all of them at once. ConnectionStatusEventArgs carries a status, a URI and an
 * optional reconnect flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using SqlKata;
using IxdaTor.Util;


namespace IxdaTor.TimeAndAttendance.Core
{
	/// <summary>
	/// Holds the data layer and, for tunnelled connections, the SSH client and its forwarded port;
	/// both SSH members are null for direct connections.
	/// </summary>
	public sealed class ConnectionLayer : IDisposable
	{
		public ConnectionLayer(IDataLayer dataLayer, Renci.SshNet.SshClient? sshClient, Renci.SshNet.ForwardedPortLocal? forwardedPortLocal)
		{
			// A null data layer is rejected here, so DataLayer becomes null only after Dispose.
			DataLayer = dataLayer ?? throw new ArgumentNullException(nameof(dataLayer));
			SSHClient = sshClient;
			ForwardedPortLocal = forwardedPortLocal;
		}

		public ConnectionLayer(IDataLayer dataLayer) : this(dataLayer, null, null)
		{
		}

		public IDataLayer? DataLayer { get; private set; }

		public Renci.SshNet.ForwardedPortLocal? ForwardedPortLocal { get; private set; }

		public Renci.SshNet.SshClient? SSHClient { get; private set; }

		/// <summary>
		/// Stops the SSH session and the forwarded port but keeps them for a later Dispose.
		/// </summary>
		public void DisconnectSSH()
		{
			if (SSHClient != null)
			{
				SSHClient.Disconnect();
			}
			if (ForwardedPortLocal != null)
			{
				ForwardedPortLocal.Stop();
			}
		}

		public void Dispose()
		{
			// The data layer is released before the SSH client and port that carry its traffic
			// when a tunnel is used.
			DataLayer?.Dispose();
			SSHClient?.Dispose();
			ForwardedPortLocal?.Dispose();

			// Setting to null makes a second Dispose do nothing.
			DataLayer = null;
			SSHClient = null;
			ForwardedPortLocal = null;
		}
	}

	public class ConnectionStatusEventArgs : EventArgs<ConnectionStatuses>
	{
		public ConnectionStatusEventArgs(ConnectionStatuses connectionStatus, string uri, bool? tryReconnect)
		{
			ConnectionStatus = connectionStatus;
			TryReconnect = tryReconnect;
			URI = uri;
		}

		public ConnectionStatusEventArgs(ConnectionStatuses connectionStatus, string uri) : this(connectionStatus, uri, null)
		{
		}

		/// <summary>
		/// This is an alias for the base Item, so both names read and write the same value.
		/// </summary>
		public ConnectionStatuses ConnectionStatus { get => Item; set => Item = value; }

		/// <summary>
		/// Null when the two-argument constructor was used.
		/// </summary>
		public bool? TryReconnect { get; set; }
		public string URI { get; }
	}

	public abstract class Connector
	{
		/// <summary>
		/// Maps each connection type named in a RelatedType attribute to the connector class
		/// handling it; it is filled on the first GetConnector call and never cleared.
		/// </summary>
		private static IDictionary<Type, Type>? ConnectorTypesCache;

		public abstract ConnectionLayer GetConnectionLayer(ConnectionParameters connectionParameters);

		public abstract int? GetDatabaseVersion(Session session);

		public static Connector GetConnector(Type dbConnectionType)
		{
			try
			{
				if (ConnectorTypesCache == null)
				{
					ConnectorTypesCache = new Dictionary<Type, Type>();
					foreach (var type in typeof(Connector).Assembly.GetTypes().Where(o => !o.IsAbstract && typeof(Connector).IsAssignableFrom(o)))
					{
						// Every concrete connector needs a RelatedType attribute; a duplicate type
						// makes Add throw.
						ConnectorTypesCache.Add(type.GetAttribute<RelatedTypeAttribute>().Type, type);
					}
				}
				// An unknown connection type throws KeyNotFoundException from the dictionary
				// lookup.
				return (Connector)Activator.CreateInstance(ConnectorTypesCache[dbConnectionType])!;
			}
			catch (ReflectionTypeLoadException exc)
			{
				// When running as a service, each loader failure is logged before rethrowing.
				if (Runtime.IsService())
				{
					foreach (var e in exc.LoaderExceptions)
					{
						FileLogger.Append(e!);
					}
				}
				throw;
			}
		}

		public static bool IsSessionInExplicitTransaction(Session session)
		{
			return ExplicitTransaction.IsSessionInTransaction(session);
		}
	}

	[RelatedType(typeof(MySql.Data.MySqlClient.MySqlConnection))]
	public class MySQLConnector : Connector
	{
		public const int DefaultPort = 3306;
		public const string DefaultUser = "root";

		public override ConnectionLayer GetConnectionLayer(ConnectionParameters connectionParameters)
		{
			if (connectionParameters == null)
			{
				throw new ArgumentNullException(nameof(connectionParameters));
			}
			if (connectionParameters.DbConnectionType != typeof(MySql.Data.MySqlClient.MySqlConnection))
			{
				throw new NotSupportedException();
			}
			MySql.Data.MySqlClient.MySqlConnectionStringBuilder connectionStringBuilder;
			System.Data.Common.DbConnection dbConnection;
			Renci.SshNet.ForwardedPortLocal? forwardedPortLocal = null;
			Renci.SshNet.SshClient? sshClient;
			// A local port for the tunnel, searched from a random start between 1411 and 2406.
			var localPort = Networking.GetAvailablePort(Dice.Next(1411, 2407));
			// The tunnel is set up only when SSHHost is not blank, and SSHPassword must then be
			// non-null.
			if (!(connectionParameters.SSHHost).IsNullOrWhiteSpace())
			{
				// The SSH password is only decrypted inside this callback.
				sshClient = connectionParameters.SSHPassword!.UseDecryptedSecureString(o => new Renci.SshNet.SshClient(connectionParameters.SSHHost, connectionParameters.SSHUser, o));
				sshClient.Connect();
				// A Connect call that returns without throwing but leaves the client disconnected
				// is turned into an SshConnectionException.
				if (!sshClient.IsConnected)
				{
					throw new Renci.SshNet.Common.SshConnectionException("Unable to connect SSH client");
				}
				// Forwards the loopback port through the SSH host to the database host and port.
				forwardedPortLocal = new Renci.SshNet.ForwardedPortLocal(System.Net.IPAddress.Loopback.ToString(), (uint)localPort, connectionParameters.Host, (uint)connectionParameters.Port);
				sshClient.AddForwardedPort(forwardedPortLocal);
				forwardedPortLocal.Start();
				if (!forwardedPortLocal.IsStarted)
				{
					throw new Renci.SshNet.Common.SshConnectionException("Unable to forward port");
				}
			}
			else
			{
				sshClient = null;
			}
			// The connection string is built inside the decrypt callback. Through a tunnel it
			// targets loopback on localPort, for example 1500, instead of the database host and
			// its own port, such as 3306.
			connectionStringBuilder = connectionParameters.Password!.UseDecryptedSecureString(o => new MySql.Data.MySqlClient.MySqlConnectionStringBuilder
			{
				Database = connectionParameters.Database,
				Password = new System.Text.StringBuilder(o).ToString(),
				Port = (uint)(sshClient == null ? connectionParameters.Port : localPort),
				Server = sshClient == null ? connectionParameters.Host : System.Net.IPAddress.Loopback.ToString(),
				UseCompression = true,
				UserID = connectionParameters.User
			});
			// Commands may run ten times longer than the driver default.
			connectionStringBuilder.DefaultCommandTimeout *= 10;
			if (MySQLInterceptor.Enabled)
			{
				// The interceptor is named as "type name,assembly name", so the driver loads it by
				// name from the connection string.
				connectionStringBuilder.CommandInterceptors = typeof(MySQLInterceptor).FullName + "," + typeof(MySQLInterceptor).Assembly.GetName().Name;
			}
			if (connectionParameters.SSL)
			{
				connectionStringBuilder.SslMode = MySql.Data.MySqlClient.MySqlSslMode.Required;
			}
			dbConnection = new MySql.Data.MySqlClient.MySqlConnection(connectionStringBuilder.ConnectionString);
			if (MySQLInterceptor.Enabled)
			{
				// The interceptor is initialised with this connection before the connection is
				// handed to XPO.
				MySQLInterceptor.InitInistance((MySql.Data.MySqlClient.MySqlConnection)dbConnection);
			}
			// The returned layer owns the SSH client and port, so disposing it closes the tunnel
			// as well.
			return new ConnectionLayer(XpoDefault.GetDataLayer(dbConnection, connectionParameters.AutoCreateOption), sshClient, forwardedPortLocal);
		}

		public override int? GetDatabaseVersion(Session session)
		{
			// The same exception is thrown for a null session and for a session whose connection
			// is not a MySqlConnection.
			if (!(session?.Connection is MySql.Data.MySqlClient.MySqlConnection connection))
			{
				throw new ArgumentNullException(nameof(session));
			}
			// Inside an explicit transaction the query is not run and a fixed version is returned.
			if (IsSessionInExplicitTransaction(session))
			{
				return DatabaseFormat.ExpectedVersion;
			}
			int? version;
			// Builds a SqlKata query that selects only the Version column from the table mapped to
			// DbSystem, then renders it as SQL for this session.
			var query = new Query(DatabaseDescription.GetMapTo<DbSystem>()).Select("Version");
			using (var command = new MySql.Data.MySqlClient.MySqlCommand(query.ToSQL(session), connection))
			{
				// The connection state is kept so that only a connection opened here is closed
				// here.
				var stateBeforeInvocation = command.Connection.State;
				try
				{
					if (stateBeforeInvocation != ConnectionState.Open)
					{
						command.Connection.Open();
					}
					version = (int?)command.ExecuteScalar();
				}
#pragma warning disable CA1031
				catch (NotSupportedException)
				{
					// Unsupported or invalid operations, and MySQL errors caused by I/O,
					// end-of-stream or socket failures, produce a null version instead of an
					// exception; other MySQL errors still propagate.
					version = null;
				}
				catch (InvalidOperationException)
				{
					version = null;
				}
				catch (MySql.Data.MySqlClient.MySqlException exc) when ((exc.InnerException is System.IO.IOException) || (exc.GetInnermostException() is System.IO.EndOfStreamException) || (exc.GetInnermostException() is System.Net.Sockets.SocketException))
				{
					version = null;
				}
#pragma warning restore CA1031
				finally
				{
					if (stateBeforeInvocation != ConnectionState.Open && command.Connection.State == ConnectionState.Open)
					{
						command.Connection.Close();
					}
				}
			}
			// Null means the version could not be read over this connection.
			return version;
		}
	}
}
