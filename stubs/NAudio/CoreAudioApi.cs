// Stand-in for NAudio.Wasapi's Core Audio device classes (MMDeviceEnumerator, MMDevice and its
// peak meter): there is no sound hardware here, so a device's meter shows the peak of the
// latest buffer delivered by a capture attached to it.
namespace NAudio.CoreAudioApi
{
    public enum DataFlow
    {
        Render
    }

    public enum Role
    {
        Multimedia
    }

    public class MMDeviceEnumerator
    {
        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            return new MMDevice();
        }
    }

    public class MMDevice
    {
        private readonly AudioMeterInformation meter = new AudioMeterInformation();

        public AudioMeterInformation AudioMeterInformation
        {
            get { return meter; }
        }
    }

    public class AudioMeterInformation
    {
        private volatile float peak;

        /// <summary>
        /// Absolute peak (0..1) of the latest captured buffer; 0 before any.
        /// </summary>
        public float MasterPeakValue
        {
            get { return peak; }
        }

        internal void Update(float value)
        {
            peak = value;
        }
    }
}
