/*
 * Holds one chapter content row as string properties; each row stores chapter_pkid, chapter_name
 * and notify_pkid alongside content and txt.
 */
namespace SolsaRex.Entitys
{
    class ChapterContent
    {
        public string pkid { get; set; }
        public string seqno { get; set; }
        public string content { get; set; }
        public string chapter_pkid { get; set; }
        public string chapter_name { get; set; }
        public string notify_pkid { get; set; }
        public string content_type { get; set; }
        public string abb_no { get; set; }
        public string txt { get; set; }
    }
}
