/*
 * Pairs an int flag with a ChapterContent array; absent members leave 0 and null.
 */
namespace SolsaRex.Entitys
{
    class TChapterContentReturn
    {
        public int flag;
        public ChapterContent[] data;
    }
    
}
