// Stand-in for Emgu.CV's enumerations (Emgu.CV.CvEnum), only the values the program passes to
// the plain managed CvInvoke stand-in.
using System;

namespace Emgu.CV.CvEnum
{
    public enum ColorConversion
    {
        Bgra2Gray = 10
    }

    public enum ElementShape
    {
        Rectangle = 0
    }

    public enum BorderType
    {
        Reflect101 = 4
    }

    [Flags]
    public enum ThresholdType
    {
        Binary = 0,
        BinaryInv = 1,
        Otsu = 8
    }

    public enum RetrType
    {
        Ccomp = 2
    }

    public enum ChainApproxMethod
    {
        ChainApproxSimple = 2
    }

    public enum LineType
    {
        EightConnected = 8
    }
}
