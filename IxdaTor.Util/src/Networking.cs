using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace IxdaTor.Util
{
	public static class Networking
	{
		public static byte[] DownloadData(string address)
		{
			using (WebClient client = new WebClient())
			{
				return client.DownloadData(address);
			}
		}

		/// <summary>
		/// Obtiene un puerto libre independientemente de sus configuraciones.
		/// </summary>
		/// <param name="startingPort">El puerto en que se comienza a buscar libremente. Los puertos entre 1024 y 65535 no requieren de permisos de administrador.</param>
		/// <returns>El número del primer puerto no ocupado a partir de <paramref name="startingPort" />.</returns>
		public static int GetAvailablePort(int startingPort)
		{
			var properties = IPGlobalProperties.GetIPGlobalProperties();
			// Port lists are queried lazily, so each Contains check below enumerates them again.
			var tcpConnectionPorts = from o in properties.GetActiveTcpConnections() where o.LocalEndPoint.Port >= startingPort select o.LocalEndPoint.Port;
			var tcpListenerPorts = from o in properties.GetActiveTcpListeners() where o.Port >= startingPort select o.Port;
			var udpListenerPorts = from o in properties.GetActiveUdpListeners() where o.Port >= startingPort select o.Port;
			// Range takes a count, not an end value, so it also yields numbers above 65535.
			// FirstOrDefault returns 0 if no port qualifies.
			return Enumerable.Range(startingPort, 65535).Where(o => !tcpConnectionPorts.Contains(o)).Where(o => !tcpListenerPorts.Contains(o)).Where(o => !udpListenerPorts.Contains(o)).FirstOrDefault();
		}

		public static void DownloadFile(string address, string savePath, RequestCacheLevel? requestCacheLevel)
		{
			using (WebClient client = new WebClient())
			{
				// When requestCacheLevel is null, WebClient keeps its default cache policy.
				if (requestCacheLevel != null) client.CachePolicy = new RequestCachePolicy(requestCacheLevel.Value);
				client.DownloadFile(address, savePath);
			}
		}

		public static void DownloadFile(string address, string savePath)
		{
			DownloadFile(address, savePath, null);
		}

		public static string DownloadString(string address)
		{
			using (WebClient client = new WebClient())
			{
				// Each call bypasses the cache and stores nothing, so the response is always
				// fresh.
				client.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
				return client.DownloadString(address);
			}
		}

		/// <summary>
		/// Devuelve la dirección IP4 del host especificado.
		/// </summary>
		/// <param name="hostNameOrAddress">El nombre o dirección IP4 del host.</param>
		/// <exception cref="ArgumentNullException"><paramref name="hostNameOrAddress" /> es nulo.</exception>
		public static IPAddress GetFirstIP4Address(string hostNameOrAddress)
		{
			if (hostNameOrAddress == null)
				throw new ArgumentNullException("hostNameOrAddress");

			//Si es una dirección IP4.
			try
			{
				// A text counts as a literal address when every dot-separated part parses as a
				// byte, even if it has a number of parts other than four.
				if (hostNameOrAddress.Split('.').All(o => byte.TryParse(o, out _)))
				{
					return new IPAddress(hostNameOrAddress.Split('.').Select(o => byte.Parse(o, CultureInfo.InvariantCulture)).ToArray());
				}
				//Si es un nombre.
				else
				{
					return Dns.GetHostEntry(hostNameOrAddress).AddressList.First(o => o.AddressFamily == AddressFamily.InterNetwork);
				}
			}
			catch
			{
				return new IPAddress(0L);
			}
		}

		/// <summary>
		/// Every exception is turned into false with a null result.
		/// </summary>
		public static bool TryDownloadData(string address, out byte[] result)
		{
			try
			{
				result = DownloadData(address);
				return true;
			}
			catch (Exception)
			{
				result = null;
				return false;
			}
		}

		public static bool TryDownloadString(string address, out string result)
		{
			try
			{
				result = DownloadString(address);
				return true;
			}
			catch
			{
				result = null;
				return false;
			}
		}
	}
}
