/*
 * Pairs an int flag with an array of Chapter rows, without contents.
 */
namespace SolsaRex.Entitys
{
    class TChapterReturn
    {
        public int flag;
        public Chapter[] data;
    }
}
