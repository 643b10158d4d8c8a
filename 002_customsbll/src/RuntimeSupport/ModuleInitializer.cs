using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
    class ModuleInitializer
    {
        /// <summary>
        /// Never read or set in the code shown.
        /// </summary>
        static bool initialized;

        /// <summary>
        /// NoInlining keeps this empty method as a distinct call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }
    }
}
