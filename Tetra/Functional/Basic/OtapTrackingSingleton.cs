/*
 * Holds one OtapTrackingFrm for the process, built on the first read of Instance;
 * ExecutionAndPublication lets only one thread run the constructor when several read it at once.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

namespace Tetra.Functional.Basic
{
    public static class OtapTrackingSingleton
    {
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private static OtapTrackingFrm CreateTaskWindow()
        {
            return new OtapTrackingFrm();
        }

        public static OtapTrackingFrm Instance => _window.Value;

        private static Lazy<OtapTrackingFrm> _window = new Lazy<OtapTrackingFrm>(CreateTaskWindow, LazyThreadSafetyMode.ExecutionAndPublication);
    }
}
