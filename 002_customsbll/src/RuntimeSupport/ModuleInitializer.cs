namespace RuntimeSupport
{
    class ModuleInitializer
    {
        /// <summary>
        /// Never read or set in the code shown.
        /// </summary>
        static bool initialized;

        internal static void Initialize()
        {
        }
    }
}
