/*
 * Adds a public chapterContents array field to Chapter; it stays null until something assigns it.
 */
namespace SolsaRex.Entitys
{
    class ChapterBusiness:Chapter
    {
        //章业务对象
        public ChapterContent[] chapterContents;
    }
}
