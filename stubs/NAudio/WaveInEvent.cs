// Stand-in for NAudio.WinMM's WaveInEvent (recording from the default microphone): with no
// microphone it delivers a generated tone in real time (16 kHz, 16-bit, mono).
using System;
using Stubs;

namespace NAudio.Wave
{
    public class WaveInEvent : IWaveIn
    {
        private readonly SimulatedInput input;

        public WaveInEvent()
        {
            WaveFormat = new WaveFormat(16000, 16, 1);
            input = new SimulatedInput(300, (buffer, bytes) =>
            {
                DataAvailable?.Invoke(this, new WaveInEventArgs(buffer, bytes));
            });
        }

        public event EventHandler<WaveInEventArgs> DataAvailable;

        public event EventHandler<StoppedEventArgs> RecordingStopped;

        public WaveFormat WaveFormat { get; set; }

        public void StartRecording()
        {
            input.Start(WaveFormat);
        }

        public void StopRecording()
        {
            if (input.Stop())
            {
                RecordingStopped?.Invoke(this, new StoppedEventArgs());
            }
        }

        public void Dispose()
        {
            StopRecording();
        }
    }
}
