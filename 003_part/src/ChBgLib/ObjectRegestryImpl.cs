namespace ChBgLib.Util
{
    /// <summary>
    /// Finds scene objects by name.
    /// </summary>
    public class ObjectRegestryImpl
    {
        public object GetObject(string name)
        {
            throw new System.NotImplementedException();
        }

        public T GetObjectAndCast<T>(string name) where T : class
        {
            throw new System.NotImplementedException();
        }
    }
}
