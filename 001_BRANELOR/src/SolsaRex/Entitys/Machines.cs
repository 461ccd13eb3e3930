/*
 * Holds one registered machine row as strings, including use_nums and max_nums; compare those
 * counts only after parsing, since string comparison puts "10" before "9".
 */
namespace SolsaRex.Entitys
{
    class Machines
    {
        public string pkid { get; set; }
        public string mch_no { get; set; }
        public string acct_id { get; set; }
        public string wechat_id { get; set; }
        public string business { get; set; }
        public string use_nums { get; set; }
        public string max_nums { get; set; }
        public string is_formal { get; set; }
        public string amounts { get; set; }
        public string reg_dt { get; set; }
    }
}
