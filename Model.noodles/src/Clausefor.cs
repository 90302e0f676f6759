/*
 * Holds a named clause with its content string and two DateTime values, keyed by ClauseId in
 * sysDataBase.
 */
using System;

namespace Model.noodles
{
    public class Clausefor : com.Model.Base.BaseModel
    {
        public Clausefor()
        {
            PrimaryKey = "ClauseId";
            DataBaseName = com.Model.Base.DataBaseEnum.sysDataBase;
        }
        public int ClauseId { get; set; }
        public string ClauseName { get; set; }
        public string ClauseCtt { get; set; }
        /// <summary>
        /// Left unset, each DateTime property holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ClauseTime { get; set; }
        public DateTime ClauseuTime { get; set; }
    }
}
