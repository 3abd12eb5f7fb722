/// <summary>
/// A serialized playerprofile - needs to implement a parserVersionPropertyName for the serializer to be able to store the parser version and a default constructor (of course).
/// </summary>
public interface ISerializedPlayerProfile
{
    /// <summary>
    /// Sets the parserVersionPropertyName to the passed value
    /// </summary>
    /// <args name="version">the value to set</args>
    void SetParserVersionPropertyValue(string value);

    /// <summary>
    /// Makes sure that all properties are set to values that are realistic under all circumstances. For example,
    /// chosen weapon to value depending on whats available, etc. 
    /// </summary>
    void EnsureConsistency();
}
