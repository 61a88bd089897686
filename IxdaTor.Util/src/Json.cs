/*
 * Turns an object into JSON text using Newtonsoft.Json default settings.
 */
using Newtonsoft.Json;

namespace IxdaTor.Util
{
    public static class Json
    {
        public static string StringifyObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
