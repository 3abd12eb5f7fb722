/*
 * Turns objects into UTF-8 JSON text with DataContractJsonSerializer and back, and reads one
 * top-level string property with System.Text.Json. ProfileStringSerializedImpl uses that reader to
 * compare a stored profile's version stamp with GetSerializerUniqueName before it deserializes.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.Json;

/// <summary>
/// String serializer over DataContract JSON.
/// </summary>
public class StringSerializerMonoTouchImpl : IStringSerializer
{
    public string GetParserVersionFromJsonString(string json, string parserVersionPropertyName)
    {
        // Malformed JSON throws from Parse; only a string property on a root object gives a
        // result, anything else returns null.
        using (JsonDocument doc = JsonDocument.Parse(json))
        {
            JsonElement version;
            if (doc.RootElement.ValueKind == JsonValueKind.Object
                && doc.RootElement.TryGetProperty(parserVersionPropertyName, out version)
                && version.ValueKind == JsonValueKind.String)
            {
                return version.GetString();
            }
        }
        return null;
    }

    public string Serialize<T>(T obj)
    {
        var serializer = new DataContractJsonSerializer(typeof(T));
        using (var stream = new MemoryStream())
        {
            serializer.WriteObject(stream, obj);
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }

    public T Deserialize<T>(string str)
    {
        var serializer = new DataContractJsonSerializer(typeof(T));
        using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(str)))
        {
            return (T)serializer.ReadObject(stream);
        }
    }

    public string GetSerializerUniqueName()
    {
        // Changing this name makes every profile saved under the old one fail the version check
        // and be replaced by a new profile.
        return "DataContractJson1";
    }
}
