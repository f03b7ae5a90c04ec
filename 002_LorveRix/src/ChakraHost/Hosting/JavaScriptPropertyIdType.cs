/*
 * Tells whether a property id comes from a string or a symbol.
 */
namespace ChakraHost.Hosting
{
    public enum JavaScriptPropertyIdType
    {
        String,
        Symbol
    }
}
