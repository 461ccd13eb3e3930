// Stand-in for Emgu.CV's colour and scalar structures (Emgu.CV.Structure): Bgr and Gray only tag
// an Image's channel layout; MCvScalar carries a colour as B, G, R values.
namespace Emgu.CV.Structure
{
    public struct Bgr
    {
    }

    public struct Gray
    {
    }

    public struct MCvScalar
    {
        public MCvScalar(double v0, double v1, double v2)
        {
            V0 = v0;
            V1 = v1;
            V2 = v2;
        }

        public double V0;

        public double V1;

        public double V2;
    }
}
