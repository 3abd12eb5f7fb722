/// <summary>
/// Interface for a string serializer - takes c# objects and serializes them into strings and vice-versa.
/// </summary>
public interface IStringSerializer
{
    /// <summary>
    /// Gets the version number of the playerprofile parser from a Json String
    /// </summary>
    /// <args name="json">The Json string</args>
    /// <args name="parerVersionPropertyName">The name of the version number property in the Json string</args>
    /// <returns>The parser version number of the Json string</returns>
    string GetParserVersionFromJsonString(string json, string parserVersionPropertyName);

    /// <summary>
    /// Serializes an object to a string
    /// </summary>
    /// <args name="obj">The object to serialize</args>
    /// <returns>The resulting string</returns>
    string Serialize<T>(T obj);
    /// <summary>
    /// Deserializes a string to an object
    /// </summary>
    /// <args name="str">The string to deserialize</args>
    /// <returns>The resulting object</returns>
    T Deserialize<T>(string str);

    /// <summary>
    /// Gets the Id that is supposed to uniquely identify a serializer. This is mainly used to determine the parser version of playerprofiles
    /// </summary>
    string GetSerializerUniqueName();
}
