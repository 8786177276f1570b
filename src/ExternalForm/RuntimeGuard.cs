/*
 * Declares an internal Initialize method with an empty body, never inlined.
 */
using System.Runtime.CompilerServices;

namespace ExternalForm
{
    internal class RuntimeGuard
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }
    }
}
