using System;
using Newtonsoft.Json;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// What a product key registration tells the licence server: the key, the company that bought
    /// it and the hardware IDs of this installation. The server answers with the same record,
    /// marked Prohibited when it refuses the key. Both travel as encrypted JSON, posted online or
    /// carried in .pkr (request) and .pkrc (confirmation) files.
    /// </summary>
    public class ProductKeyRegistrationInfo
    {
        private static string PassPhrase => Product.ManufacturerId + "\\" + Product.InternalName;

        [JsonConstructor]
        private ProductKeyRegistrationInfo()
        {
        }

        public ProductKeyRegistrationInfo(string printableKey, string companyName, string taxId, int employeeCount, string mainBusiness)
        {
            PrintableKey = printableKey;
            CompanyName = companyName;
            TaxId = taxId;
            EmployeeCount = employeeCount;
            MainBusiness = mainBusiness;
            WindowsBasedId = HWFingerprint.BaseBoardBasedId;
            VolumeBasedID = HWFingerprint.VolumeBasedId;
        }

        [JsonProperty]
        public string CompanyName { get; private set; }

        [JsonProperty]
        public int EmployeeCount { get; private set; }

        [JsonProperty]
        public string MainBusiness { get; private set; }

        [JsonProperty]
        public string PrintableKey { get; private set; }

        /// <summary>
        /// Set by the server when it refuses the key.
        /// </summary>
        [JsonProperty]
        public bool Prohibited { get; private set; }

        [JsonProperty]
        public string TaxId { get; private set; }

        [JsonProperty]
        public string VolumeBasedID { get; private set; }

        [JsonProperty]
        public string WindowsBasedId { get; private set; }

        /// <summary>
        /// Null when the text does not decrypt or does not hold a registration.
        /// </summary>
        public static ProductKeyRegistrationInfo FromEncryptedResponse(string encryptedResponse)
        {
            var json = encryptedResponse?.Trim().DecryptStringToString(PassPhrase);
            return json == null ? null : Tryer.Try(() => JsonConvert.DeserializeObject<ProductKeyRegistrationInfo>(json), null);
        }

        public string ToEncryptedRequest()
        {
            return JsonConvert.SerializeObject(this).EncryptStringToString(PassPhrase);
        }
    }
}
