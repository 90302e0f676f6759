/*
 * Holds a comment linking a UserId to a DataId, with a status int, title, text, IP string and
 * time, keyed by CommentId in sysDataBase.
 */
using System;

namespace Model.noodles
{
    public class Commentfor : com.Model.Base.BaseModel
    {
        public Commentfor()
        {
            PrimaryKey = "CommentId";
            DataBaseName = com.Model.Base.DataBaseEnum.sysDataBase;
        }

        public int CommentId { get; set; }
        public int UserId { get; set; }
        public int DataId { get; set; }
        /// <summary>
        /// Plain int with no range enforced here, so any value is stored as given.
        /// </summary>
        public int CommentStatus { get; set; }
        public string CommentTitle { get; set; }
        public string CommentText { get; set; }
        public string CommentIP { get; set; }
        public DateTime CommentTime { get; set; }

    }
}
