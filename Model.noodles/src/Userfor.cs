/*
 * Defines a user record model on top of BaseModel. The constructor names UserId as the primary key
 * and selects the 用户 member of DataBaseEnum as the database. The properties hold login data,
 * profile and contact details, and paths or values for verification images, credit, balance and
 * login tracking.
 */
using com.Model.Base;

namespace Model.noodles
{
    public class Userfor : BaseModel
    {
        public Userfor()
        {
            // This string must match the UserId property name, so renaming that property without
            // changing this string breaks the match.
            PrimaryKey = "UserId";
            // Each new instance is tied to the 用户 database entry before any property is set.
            DataBaseName = DataBaseEnum.用户;
        }
        public int UserId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>			
        public string UserPwd { get; set; }
        /// <summary>
        /// 认证描述
        /// </summary>			
        public string UserDuce { get; set; }
        public string UserPic { get; set; }
        /// <summary>
        /// 工作照片
        /// </summary>			
        public string UserImgFront { get; set; }
        /// <summary>
        /// 相关情况
        /// </summary>			
        public string UserImgBack { get; set; }
        /// <summary>
        /// 目前照片
        /// </summary>			
        public string UserImgCopy { get; set; }
        public string UserPriseName { get; set; }
        /// <summary>
        /// 信用等级
        /// </summary>			
        public string UserCredit { get; set; }
        public string UserNames { get; set; }
        /// <summary>
        /// 公司网站
        /// </summary>			
        public string UserWebSite { get; set; }
        /// <summary>
        /// 营业执照照片
        /// </summary>			
        public string UserImgLicense { get; set; }
        public string UserAddress { get; set; }
        public string UserHolding { get; set; }
        public string UserImgOther { get; set; }
        /// <summary>
        /// 特殊证件照片
        /// </summary>			
        public string UserImgOthers { get; set; }
        /// <summary>
        /// These int fields are not nullable, so an instance that never assigns them holds 0. For
        /// UserState, 0 means a personal account.
        /// </summary>
        public int UserSex { get; set; }
        public int UserAuth { get; set; }
        public int UserStatus { get; set; }
        /// <summary>
        /// 备注
        /// </summary>			
        public string UserNotes { get; set; }
        /// <summary>
        /// 账号类型 0.个人 1.代理 2.企业商家 
        /// </summary>			
        public int UserState { get; set; }
        /// <summary>
        /// 手机
        /// </summary>			
        public string UserPhone { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>			
        public string UserCard { get; set; }
        /// <summary>
        /// Balance and points are whole numbers here, so fractional amounts cannot be stored.
        /// </summary>
        public int UserMoney { get; set; }
        public int UserJifen { get; set; }
        public string UserQQ { get; set; }
        public int Usergrous { get; set; }
        /// <summary>
        /// 上次登录ip
        /// </summary>			
        public string ClientIP { get; set; }
        public string RecentlyIP { get; set; }
        /// <summary>
        /// When not assigned, both timestamps stay at DateTime.MinValue instead of null.
        /// </summary>
        public System.DateTime CreatedTime { get; set; }
        public System.DateTime RecentlyTime { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>			
        public string Useremail { get; set; }
    }
}
