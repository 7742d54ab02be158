/*
 * Thin wrappers over Newtonsoft.Json: Serialize writes any object as indented JSON text, and
 * Deserialize reads JSON text back into a given reference type.
 */
using Newtonsoft.Json;
using System;
using System.IO;

public class JsonHelper
{
    public static string Serialize(object inputClass)
    {
        string jsonString = JsonConvert.SerializeObject(inputClass, Newtonsoft.Json.Formatting.Indented);

        return jsonString;
    }

    internal static T Deserialize<T>(string json) where T : class
    {
        // Strips byte-order-mark characters from both ends, which text read from files can carry
        // and which the JSON reader would otherwise meet as unexpected input.
        json = json.Trim('\uFEFF');

        JsonSerializer serializer = new JsonSerializer();

        StringReader sr = new System.IO.StringReader(json);
        object retval = serializer.Deserialize(new JsonTextReader(sr), typeof(T));

        // The as cast gives null instead of throwing when the result is not a T.
        T someConfigData = retval as T;

        return someConfigData;
    }


}
