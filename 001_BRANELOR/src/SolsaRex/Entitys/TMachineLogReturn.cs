/*
 * Wraps MachineLog rows in data beside an int flag field.
 */
namespace SolsaRex.Entitys
{
    class TMachineLogReturn
    {
        public int flag;
        public MachineLog[] data;
    }
}
