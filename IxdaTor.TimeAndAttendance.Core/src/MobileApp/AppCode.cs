/*
 * Builds a key string from the product keys stored in the registry and uses it to create or fetch
 * an app code on the server. GetKString decrypts each key's PkvKey, sorts and de-duplicates the
 * results, joins them with "G" and returns them as a SecureString. GetAllUsersKString does this
 * for each user that has keys and joins the per-user strings with "H". The two server calls send
 * the current user's string either in a PUT body or as the last path segment of a GET.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using System.Security;
using System.Collections.Generic;

namespace IxdaTor.TimeAndAttendance.Core.MobileApp
{
	public static class AppCode
	{
		public static Task<ServerResponse> CreateAppCodeAsync()
		{
			String plainKString = String.Empty;
			using(var kString = GetCurrentUserKString())
				kString.UseDecryptedSecureString(str => plainKString = str + String.Empty);
			var apiClient = new RESTClient(System.Threading.CancellationToken.None);
			var response = apiClient.Put(@"/appCode", new { plainKString });
			return response;
		}

		public static SecureString GetAllUsersKString()
		{
			var kStrings = new HashSet<String>();
			foreach(var pair in ProductKey.GetAllUsersProductKeysInRegistry())
				if(pair.Value.Values.Any())
				{
					using(var kString = GetKString(pair.Value.Values))
					{
						String plainKString = String.Empty;
						kString.UseDecryptedSecureString(str => plainKString = str + String.Empty);
						kStrings.Add(plainKString);
					}
				}

			// The HashSet drops identical per-user strings, and the filter removes empty ones so
			// no empty piece sits between "H" separators.
			var combinedKString = String.Join("H", kStrings.Where(o => o.IsEmptyOrNull() == false));
			var secureCombinedKString = new SecureString();
			combinedKString.ForEach(o =>
				{
					secureCombinedKString.AppendChar(o);
				});
			return secureCombinedKString;
		}

		public static Task<ServerResponse> GetCurrentAppCode()
		{
			String plainKString = String.Empty;
			using(var kString = GetCurrentUserKString())
				if(kString != null)
					kString.UseDecryptedSecureString(str => plainKString = str + String.Empty);
			var apiClient = new RESTClient(System.Threading.CancellationToken.None);
			var result = apiClient.Get(@"/appCode/" + plainKString);
			return result;
		}

		static SecureString GetCurrentUserKString()
		{
			return AppCode.GetKString(ProductKey.GetCurrentUserProductKeysInRegistry().Values);
		}

		static SecureString GetKString(IEnumerable<ProductKey> productKeys)
		{
			if(productKeys.Any() == false)
				return null;

			// Sorting with a fixed comparer makes the result independent of registry order, and
			// duplicates are dropped. For example, keys "b", "a", "a" join to "aGb".
			var pkvKeys = new SortedSet<String>(StringComparer.InvariantCulture);
			foreach(var productKey in productKeys.Where(o => o != null))
				productKey.PkvKey.UseDecryptedSecureString(o =>
					{
						var decrypedString = String.Join(String.Empty, o);
						pkvKeys.Add(decrypedString);
					});

			String kString;
			{
				kString = String.Join("G", pkvKeys);
			}

			var result = new SecureString();
			kString.ForEach(o =>
				{
					result.AppendChar(o);
				});
			return result;
		}
	}
}
