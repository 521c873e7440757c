/*
 * Converts a string list to and from JSON text, the form in which the attribute list is kept in
 * user settings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Attribute_Editor_X
{
    public class Helper
    {
        public static string serialize_string_list(List<string> strlst)
        {
            return JsonConvert.SerializeObject(strlst);
        }

        public static List<string> deserialize_string_list(string str)
        {
            return JsonConvert.DeserializeObject<List<string>>(str);
        }
    }
}
