namespace SyriDex
{
    public static class Constants
    {
        /// <summary>
        /// The resource map the localized strings are read from.
        /// </summary>
        public const string ResourceFileName = "Resources";
    }
}
