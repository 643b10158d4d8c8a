namespace RuntimeSupport
{
    class ModuleInitializer
    {
        /// <summary>
        /// Never read or set.
        /// </summary>
        static bool initialized;

        internal static void Initialize()
        {
        }
    }
}
