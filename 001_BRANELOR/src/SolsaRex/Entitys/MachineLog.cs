/*
 * Holds one machine log row; login_dt and logout_dt stay unparsed strings.
 */
namespace SolsaRex.Entitys
{
    class MachineLog
    {
        public string pkid { get; set; }
        public string mch_no { get; set; }
        public string login_dt { get; set; }
        public string logout_dt { get; set; }
    }
}
