// Stand-in for NAudio.Wasapi's WasapiLoopbackCapture (recording what the sound card plays): with
// no sound card it delivers a generated tone in real time (44.1 kHz, 16-bit, stereo) and keeps
// its device's peak meter up to date.
using NAudio.CoreAudioApi;
using Stubs;

namespace NAudio.Wave
{
    public class WasapiLoopbackCapture : SimulatedInput
    {
        private readonly MMDevice device;

        public WasapiLoopbackCapture(MMDevice device)
            : base(new WaveFormat(44100, 16, 2), 440)
        {
            this.device = device;
        }

        protected override void OnBuffer(byte[] buffer, int bytes)
        {
            device.AudioMeterInformation.Update(Peak(buffer, bytes));
        }
    }
}
