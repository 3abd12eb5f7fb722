namespace ChBgLib.Text
{
    /// <summary>
    /// Looks texts up by key in the localization table chosen with Init.
    /// </summary>
    public static class LocaHelper
    {
        public static LocaConfig Init(string language)
        {
            throw new System.NotImplementedException();
        }

        public static string Tr(string key)
        {
            throw new System.NotImplementedException();
        }

        public static string Tr(string key, string defaultValue)
        {
            throw new System.NotImplementedException();
        }
    }
}
