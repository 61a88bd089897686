/*
 * A JSON-serializable list of DeviceEmployee tagged with a version and a device model. It is saved
 * to and loaded from a file either as plain UTF-8 JSON or AES-256 encrypted with a constant
 * password. The ICollection members forward to a private Items collection. A file only round-trips
 * when LoadFromFile is given the same encryption flag that SaveToFile used.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    /// <summary>
    /// JsonObject makes Json.NET write this enumerable as an object with properties instead of a
    /// JSON array, so Version and DeviceModel are kept in the file.
    /// </summary>
    [JsonObject]
    public class DeviceEmployees : IEnumerable<DeviceEmployee>, ICollection<DeviceEmployee>
    {
        /// <summary>
        /// One key serves both encryption and decryption, so changing it leaves previously
        /// encrypted files unreadable here.
        /// </summary>
        private const string PASSWORD = "ENCRYPTION_PASSWORD_PLACEHOLDER";

        public DeviceEmployees()
        {
            this.Items = new Collection<DeviceEmployee>();
        }

        public DeviceEmployees(double version, Model deviceModel)
            : this()
        {
            this.Version = version;
            this.DeviceModel = deviceModel;
        }

        [JsonIgnore]
        public int Count => this.Items.Count;

        public Model DeviceModel { get; set; }

        [JsonIgnore]
        public bool IsReadOnly => false;

        public double Version { get; set; }

        /// <summary>
        /// Private but marked JsonProperty so the employees are serialized; Count and IsReadOnly
        /// are ignored, so the JSON holds DeviceModel, Version and Items.
        /// </summary>
        [JsonProperty]
        private Collection<DeviceEmployee> Items { get; set; }

        public static DeviceEmployees LoadFromFile(string file, bool decrypt)
        {
            var bytes = File.ReadAllBytes(file);
            string json;

            if (decrypt)
                json = AES256Encryption.DecryptToString(bytes, PASSWORD);
            else
                json = Encoding.UTF8.GetString(bytes);

            // Malformed JSON yields null instead of an exception, but a failure while reading or
            // decrypting the file above is not caught and still throws.
            try
            {
                return JsonConvert.DeserializeObject<DeviceEmployees>(json);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Add a new dataset to the list.
        /// </summary>
        public void Add(DeviceEmployee item)
        {
            this.Items.Add(item);
        }

        /// <summary>
        /// Clear the list.
        /// </summary>
        public void Clear()
        {
            this.Items.Clear();
        }

        /// <summary>
        /// Checks if an employee is contained on the list.
        /// </summary>
        public bool Contains(DeviceEmployee item)
        {
            return this.Items.Contains(item);
        }

        /// <summary>
        /// Copy the data set to an array.
        /// </summary>
        public void CopyTo(DeviceEmployee[] array, int arrayIndex)
        {
            this.Items.CopyTo(array, arrayIndex);
        }

        public DeviceEmployees CreateCopy(Func<DeviceEmployee, bool> employeeDataSelector)
        {
            // The new list holds the same DeviceEmployee objects that pass the selector, not
            // copies, so changing an employee through one list shows in the other.
            return new DeviceEmployees(this.Version, this.DeviceModel) { Items = new Collection<DeviceEmployee>(Items.Where(employeeDataSelector).ToArray()) };
        }

        /// <summary>
        /// Get the enumerator for the data set.
        /// </summary>
        public IEnumerator<DeviceEmployee> GetEnumerator()
        {
            return this.Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerable<DeviceEmployee> GetAdministratorsOnly()
        {
            // Filtered lazily: SuperUser and Administrator levels count, and the result reflects
            // Items at the time it is enumerated.
            return this.Items.Where(o => o.UserAdminLevel == UserAdminLevel.SuperUser || o.UserAdminLevel == UserAdminLevel.Administrator);
        }

        /// <summary>
        /// Removes an employee from the list.
        /// </summary>
        public bool Remove(DeviceEmployee item)
        {
            return this.Items.Remove(item);
        }

        public void SaveToFile(string file, bool encrypt)
        {
            // Null properties are left out, so empty card, password or fingerprint slots add
            // nothing to the file.
            var json = JsonConvert.SerializeObject(this, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            byte[] bytes;

            if (encrypt)
                bytes = AES256Encryption.EncryptToByteArray(json, PASSWORD);
            else
                bytes = Encoding.UTF8.GetBytes(json);

            File.WriteAllBytes(file, bytes);
        }
    }
}
