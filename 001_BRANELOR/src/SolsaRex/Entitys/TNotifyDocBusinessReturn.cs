/*
 * Carries NotifyDocBusiness rows, each able to nest chapters and contents.
 */
namespace SolsaRex.Entitys
{
    class TNotifyDocBusinessReturn
    {
        public int flag;
        public NotifyDocBusiness[] data;
    }
}
