/*
 * Holds one static, publicly settable flag shared across the process.
 */
using System.Runtime.CompilerServices;

namespace RemoteDiag
{
    public static class DesignMode
    {
        /// <summary>
        /// Reads false until some caller sets it.
        /// </summary>
        public static bool IsApplicationRunning { get; set; }
    }
}
