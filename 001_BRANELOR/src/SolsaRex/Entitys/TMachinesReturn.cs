/*
 * Wraps Machines rows in data; data defaults to null, flag to 0.
 */
namespace SolsaRex.Entitys
{
    class TMachinesReturn
    {
        public int flag;
        public Machines[] data;
    }
}
