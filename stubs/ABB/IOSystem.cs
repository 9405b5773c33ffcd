// Stand-in for the ABB PC SDK's ABB.Robotics.Controllers.IOSystemDomain (IOSystem, Signal): a controller's IO
// signals, which keep the value last set. A signal is configured on first request by name.
using System.Collections.Generic;

namespace ABB.Robotics.Controllers.IOSystemDomain
{
    public sealed class IOSystem
    {
        private readonly Dictionary<string, Signal> signals = new Dictionary<string, Signal>();

        public Signal GetSignal(string name)
        {
            lock (signals)
            {
                Signal signal;
                if (!signals.TryGetValue(name, out signal))
                    signals[name] = signal = new Signal();
                return signal;
            }
        }
    }

    public sealed class Signal
    {
        internal Signal() { }

        public float Value { get; set; }
    }
}
