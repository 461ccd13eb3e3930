/*
 * Carries flat NotifyDoc rows without chapters, alongside an int flag.
 */
namespace SolsaRex.Entitys
{
    class TNotifyDocReturn
    {
        public int flag;
        public NotifyDoc[] data;
    }
}
