// Stand-in for NAudio.WinMM's WaveInEvent (recording from the default microphone): with no
// microphone it delivers a generated tone in real time (16 kHz, 16-bit, mono).
using Stubs;

namespace NAudio.Wave
{
    public class WaveInEvent : SimulatedInput
    {
        public WaveInEvent()
            : base(new WaveFormat(16000, 16, 1), 300)
        {
        }
    }
}
