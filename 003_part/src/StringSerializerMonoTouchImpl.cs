/// <summary>
/// String serializer over DataContract JSON.
/// </summary>
public class StringSerializerMonoTouchImpl : IStringSerializer
{
    public string GetParserVersionFromJsonString(string json, string parserVersionPropertyName)
    {
        throw new System.NotImplementedException();
    }

    public string Serialize<T>(T obj)
    {
        throw new System.NotImplementedException();
    }

    public T Deserialize<T>(string str)
    {
        throw new System.NotImplementedException();
    }

    public string GetSerializerUniqueName()
    {
        throw new System.NotImplementedException();
    }
}
