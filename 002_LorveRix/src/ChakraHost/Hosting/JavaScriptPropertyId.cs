namespace ChakraHost.Hosting
{
    /// <summary>
    /// The engine's id for a property name; the same name always gives the same id.
    /// </summary>
    public struct JavaScriptPropertyId
    {
        internal readonly nint id;

        internal JavaScriptPropertyId(nint id)
        {
            this.id = id;
        }

        public static JavaScriptPropertyId FromString(string name)
        {
            Native.ThrowIfError(Native.JsGetPropertyIdFromName(name, out JavaScriptPropertyId id));
            return id;
        }
    }
}
