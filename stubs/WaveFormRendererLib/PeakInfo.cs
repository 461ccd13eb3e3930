// Stand-in for WaveFormRendererLib's PeakInfo: the lowest and highest sample of one waveform
// column.
namespace WaveFormRendererLib
{
    public class PeakInfo
    {
        public PeakInfo(float min, float max)
        {
            Min = min;
            Max = max;
        }

        public float Min { get; private set; }

        public float Max { get; private set; }

        public bool IsSelected { get; set; }
    }
}
