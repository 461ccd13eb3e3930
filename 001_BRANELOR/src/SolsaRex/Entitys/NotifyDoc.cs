/*
 * Holds one notice document row as string properties; the codes depart and status sit next to the
 * name fields depart_name and status_name, and every value stays a string.
 */
namespace SolsaRex.Entitys
{
    class NotifyDoc
    {
        public string pkid { get; set; }
        public string doc_name { get; set; }
        public string abb_no { get; set; }
        public string depart { get; set; }
        public string depart_name { get; set; }
        public string depart_grade { get; set; }
        public string doc_year { get; set; }
        public string dt { get; set; }
        public string doc_type { get; set; }
        public string ministries { get; set; }
        public string status { get; set; }
        public string status_name { get; set; }
        public string notes { get; set; }
    }
}
