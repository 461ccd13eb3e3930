/*
 * Holds one chapter row as plain string properties, so numeric-looking values such as seqno stay
 * text until a caller parses them.
 */
namespace SolsaRex.Entitys
{
    class Chapter
    {
        public string pkid { get; set; }
        public string seqno { get; set; }
        public string notify_pkid { get; set; }
        public string chpter { get; set; }
        public string chpters { get; set; }
        public string parent_pkid { get; set; }
        public string chapter_type { get; set; }
        public string link_type { get; set; }
    }
}
