using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using Microsoft.Win32;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// A product key ("code of activation"): six dash-separated groups of four hexadecimal digits
    /// holding the seed, the licence data (allowed employees, expiration in days since 2000-01-01,
    /// 0 = none), and a checksum of the rest. A key is kept in the registry of the user only after
    /// the licence server accepted its registration.
    /// </summary>
    public class ProductKey
    {
        private const string SUBKEY_NAME = "ProductKeys";

        private static readonly DateTime ExpirationBase = new DateTime(2000, 1, 1);

        /// <summary>
        /// The byte sets that verify the key bytes of this product. They are not part of this
        /// source, so no key verifies.
        /// </summary>
        private static readonly KeyByteSet[] KeyByteSets = new KeyByteSet[0];

        private ProductKey(string printableKey, int identifier, int employees, DateTime expirationDate)
        {
            PrintableKey = printableKey;
            Identifier = identifier;
            Employees = employees;
            ExpirationDate = expirationDate;
        }

        public static int AllowedEmployees => ValidProductKeysInRegistry.Sum(o => o.Employees);

        /// <summary>
        /// Seed of the key that allows the most employees, 0 when there is none.
        /// </summary>
        public static int MainProductKeySeed => ValidProductKeysInRegistry.OrderByDescending(o => o.Employees).Select(o => o.Identifier).FirstOrDefault();

        public static IEnumerable<ProductKey> ValidProductKeysInRegistry => GetCurrentUserProductKeysInRegistry().Values.Where(o => !o.IsExpired);

        public int Employees { get; }

        public DateTime ExpirationDate { get; }

        public int Identifier { get; }

        public bool IsExpired => ExpirationDate < DateTime.Today;

        public SecureString PkvKey
        {
            get
            {
                var result = new SecureString();
                foreach (var c in PrintableKey.Replace("-", string.Empty))
                    result.AppendChar(c);
                result.MakeReadOnly();
                return result;
            }
        }

        public string PrintableKey { get; }

        private static RegistryProxy CurrentUserRegistryProxy => RegistryProxy.GetSoftwareRegistryProxy(Registry.CurrentUser, Product.ManufacturerId, Product.InternalName);

        public static void DeleteUnallowedProductKeysInRegistry()
        {
            var registryProxy = CurrentUserRegistryProxy;

            foreach (var name in registryProxy.GetValueNames(SUBKEY_NAME))
            {
                var productKey = Parse(name);
                if (productKey == null || productKey.IsExpired)
                    registryProxy.Delete(SUBKEY_NAME, name);
            }
        }

        /// <summary>
        /// The keys of every user profile of this machine that holds any, by profile name.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, Dictionary<string, ProductKey>>> GetAllUsersProductKeysInRegistry()
        {
            var userNames = Tryer.Try(() => Registry.Users.GetSubKeyNames(), new string[0]);

            foreach (var userName in userNames)
            {
                var registryProxy = new RegistryProxy(Registry.Users, string.Join("\\", userName, "Software", Product.ManufacturerId, Product.InternalName));
                var productKeys = Tryer.Try(() => GetProductKeys(registryProxy), new Dictionary<string, ProductKey>());

                if (productKeys.Count > 0)
                    yield return new KeyValuePair<string, Dictionary<string, ProductKey>>(userName, productKeys);
            }
        }

        public static Dictionary<string, ProductKey> GetCurrentUserProductKeysInRegistry() => GetProductKeys(CurrentUserRegistryProxy);

        /// <summary>
        /// Reads a printable key; null when its format, checksum or key bytes are wrong.
        /// </summary>
        public static ProductKey Parse(string printableKey)
        {
            if (printableKey == null)
                return null;

            var parts = printableKey.Trim().ToUpperInvariant().Split('-');
            if (parts.Length != 6 || parts.Any(o => o.Length != 4 || !o.All(Uri.IsHexDigit)))
                return null;

            var text = string.Concat(parts);
            if (GetChecksum(text.Substring(0, 20)) != text.Substring(20) || KeyByteSets.Length == 0)
                return null;

            var identifier = int.Parse(text.Substring(0, 8), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            var employees = int.Parse(text.Substring(8, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            var days = int.Parse(text.Substring(12, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture);

            return new ProductKey(string.Join("-", parts), identifier, employees, days == 0 ? DateTime.MaxValue : ExpirationBase.AddDays(days));
        }

        /// <summary>
        /// Validates the key and has it registered through <paramref name="register"/> (the licence
        /// server); only a registered key is saved.
        /// </summary>
        public static SaveProductKeyInRegistryResult SaveProductKeyInRegistry(string plainText, Func<string, bool> register)
        {
            if (register == null)
                throw new ArgumentNullException(nameof(register));

            var productKey = Parse(plainText);
            if (productKey == null || productKey.IsExpired)
                return SaveProductKeyInRegistryResult.InvalidProductKey;

            if (GetCurrentUserProductKeysInRegistry().ContainsKey(productKey.PrintableKey))
                return SaveProductKeyInRegistryResult.AlreadyExists;

            if (!register(productKey.PrintableKey))
                return SaveProductKeyInRegistryResult.NotRegistered;

            CurrentUserRegistryProxy.Write(SUBKEY_NAME, productKey.PrintableKey, DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
            return SaveProductKeyInRegistryResult.Success;
        }

        private static string GetChecksum(string text)
        {
            int left = 0x0056, right = 0x00AF;

            foreach (var b in Encoding.ASCII.GetBytes(text))
            {
                right += b;
                if (right > 0x00FF)
                    right -= 0x00FF;
                left += right;
                if (left > 0x00FF)
                    left -= 0x00FF;
            }

            return ((left << 8) + right).ToString("X4", CultureInfo.InvariantCulture);
        }

        private static Dictionary<string, ProductKey> GetProductKeys(RegistryProxy registryProxy)
        {
            return registryProxy.GetValueNames(SUBKEY_NAME)
                .Select(Parse)
                .Where(o => o != null)
                .GroupBy(o => o.PrintableKey)
                .ToDictionary(o => o.Key, o => o.First());
        }
    }
}
