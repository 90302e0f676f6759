using com.Model.Base;

namespace Model.noodles
{
    /// <summary>
    /// 游戏分类
    /// </summary>
    public class GameCategoryfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public GameCategoryfor()
        {
            // Every record in this file sets its key name and target database in the constructor,
            // so each instance knows its key field before any property is assigned. The key string
            // must equal the name of the id property.
            PrimaryKey = "GameCateId";
            // All records here are routed to the auxiliary database rather than the default one.
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int GameCateId
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏分类
        /// </summary>
        public string GameCateName
        {
            get;
            set;
        }
        /// <summary>
        /// 所属分类
        /// </summary>
        public int GameCateEid
        {
            // This holds the id of the parent category. The value 0 is the int default, so a new
            // instance points to id 0 until it is set.
            get;
            set;
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public System.DateTime GameCateTime { get; set; }
        #endregion
    }
    /// <summary>
    /// 游戏留言
    /// </summary>
    public class GameCommentfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public GameCommentfor()
        {
            // "GameComId" must stay in step with the property of the same name.
            PrimaryKey = "GameComId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int GameComId
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏评论标题
        /// </summary>
        public string GameComTitle
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏评论详情
        /// </summary>
        public string GameComText
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏编号
        /// </summary>
        public int GameId
        {
            // This refers to Gamefor.GameId. Nothing in this class checks that the game exists.
            get;
            set;
        }
        /// <summary>
        /// 评论者
        /// </summary>
        public int UserId
        {
            // As an int, a new comment defaults to user 0 until this is assigned.
            get;
            set;
        }
        /// <summary>
        /// 游戏评论状态
        /// </summary>
        public int GameComStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 发布的IP
        /// </summary>
        public string GameComIP { get; set; }
        /// <summary>
        /// 评论时间
        /// </summary>
        public System.DateTime GameComTime { get; set; }
        #endregion
    }
    /// <summary>
    /// 游戏表
    /// </summary>
    public class Gamefor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Gamefor()
        {
            // "GameId" is the key. Comments (GameCommentfor.GameId) refer to this same value.
            PrimaryKey = "GameId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int GameId
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏名称
        /// </summary>
        public string GameName
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏简述
        /// </summary>
        public string GameSimple
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏图标
        /// </summary>
        public string GameImg
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏图
        /// </summary>
        public string GameImgA
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏图
        /// </summary>
        public string GameImgB
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏图
        /// </summary>
        public string GameImgC
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏图
        /// </summary>
        public string GameImgD
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏图
        /// </summary>
        public string GameImgE
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏图
        /// </summary>
        public string GameFen
        {
            // Despite its summary, the value is a string with no shown format.
            get;
            set;
        }
        /// <summary>
        /// 游戏攻略评分
        /// </summary>
        public int GameGrade
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏分类编号
        /// </summary>
        public int GameCateId
        {
            // This refers to GameCategoryfor.GameCateId.
            get;
            set;
        }
        /// <summary>
        /// 游戏攻略作者
        /// </summary>
        public int UserId
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏专区图
        /// </summary>
        public string GameQuanImg
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏分区图
        /// </summary>
        public string GameFenImg
        {
            get;
            set;
        }
        /// <summary>
        /// 父类
        /// </summary>
        public int GamePid
        {
            // This is the parent game id, and 0 is the int default when none is set.
            get;
            set;
        }
        /// <summary>
        /// 游戏心情
        /// </summary>
        public int GameMood
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏描述
        /// </summary>
        public string GameSus
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏内幕
        /// </summary>
        public string GameJuJue
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏顶
        /// </summary>
        public int GameZan
        {
            // The up-vote and down-vote counts are plain ints with no bound shown here, so callers
            // decide how increments are applied.
            get;
            set;
        }
        /// <summary>
        /// 游戏踩
        /// </summary>
        public int GameCai
        {
            get;
            set;
        }
        /// <summary>
        /// 是否置顶
        /// </summary>
        public int GameTop
        {
            // These flag-like fields are ints rather than bools. Their meaning comes from the
            // values the callers store.
            get;
            set;
        }
        /// <summary>
        /// 属性权力
        /// </summary>
        public int GamePower
        {
            get;
            set;
        }
        /// <summary>
        /// 下载方式
        /// </summary>
        public int GameDowns
        {
            get;
            set;
        }
        /// <summary>
        /// 是否滚动
        /// </summary>
        public int GameRotion
        {
            get;
            set;
        }
        /// <summary>
        /// 滚动图
        /// </summary>
        public string GameRotionImg
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏大小
        /// </summary>
        public string GameBig
        {
            // The size is kept as display text, so it cannot be summed or sorted numerically
            // without parsing.
            get;
            set;
        }
        /// <summary>
        /// 游戏语言
        /// </summary>
        public int GameLang
        {
            // This refers to Languagefor.LanguageId.
            get;
            set;
        }
        /// <summary>
        /// 游戏版本
        /// </summary>
        public string GameVersion
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏链接
        /// </summary>
        public string GameLink
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏攻略地址
        /// </summary>
        public string GameLinks
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏介绍
        /// </summary>
        public string GameCtt
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏状态
        /// </summary>
        public int GameStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 上传时间
        /// </summary>
        public System.DateTime GameTime { get; set; }
        #endregion
    }
    /// <summary>
    /// 广告支付
    /// </summary>
    public class GateZfbfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public GateZfbfor()
        {
            // The key string "GateId" has to stay identical to the property name below. The base
            // model knows the key only by this text, so renaming the property without editing this
            // string breaks the key lookup.
            PrimaryKey = "GateId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int GateId
        {
            get;
            set;
        }
        /// <summary>
        /// 应用ID
        /// </summary>
        public string GateAppiD
        {
            get;
            set;
        }
        /// <summary>
        /// 秘钥
        /// </summary>
        public string GatePrivate
        {
            // This holds key material as a plain string. Its format and encoding are whatever the
            // payment settings store, and nothing in this class checks them.
            get;
            set;
        }
        /// <summary>
        /// 公钥
        /// </summary>
        public string GatePublic { get; set; }
        #endregion
    }
    /// <summary>
    /// IP记录表
    /// </summary>
    public class IPRecordfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public IPRecordfor()
        {
            // "IPId" is the key. The other fields describe one admin action per row.
            PrimaryKey = "IPId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int IPId
        {
            get;
            set;
        }
        /// <summary>
        /// IP
        /// </summary>
        public string IP
        {
            get;
            set;
        }
        /// <summary>
        /// 管理员
        /// </summary>
        public int UserId
        {
            // This is the id of the admin who performed the recorded action.
            get;
            set;
        }
        /// <summary>
        /// 操作
        /// </summary>
        public string RecordText
        {
            get;
            set;
        }
        /// <summary>
        /// 记录时间
        /// </summary>
        public System.DateTime DateTime { get; set; }
        #endregion
    }
    /// <summary>
    /// This is a language entry that games refer to through Gamefor.GameLang.
    /// </summary>
    public class Languagefor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Languagefor()
        {
            // "LanguageId" must match the property below.
            PrimaryKey = "LanguageId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int LanguageId
        {
            get;
            set;
        }
        /// <summary>
        /// 语言
        /// </summary>
        public string LanguageName
        {
            get;
            set;
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public System.DateTime LanguageTime { get; set; }
        #endregion
    }
    /// <summary>
    /// This is a news article. CateId links it to NewCategoryfor.
    /// </summary>
    public class Newfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Newfor()
        {
            // The key is "NewsId", not "NewId", even though the class is named Newfor.
            // NewsCommentfor.NewsId refers to this value.
            PrimaryKey = "NewsId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int NewsId
        {
            get;
            set;
        }
        /// <summary>
        /// 新闻标题
        /// </summary>
        public string NewsName
        {
            get;
            set;
        }
        /// <summary>
        /// 新闻描述
        /// </summary>
        public string NewsTion
        {
            get;
            set;
        }
        /// <summary>
        /// 新闻图
        /// </summary>
        public string NewsImg
        {
            get;
            set;
        }
        /// <summary>
        /// 作者
        /// </summary>
        public string NewsEditor
        {
            get;
            set;
        }
        /// <summary>
        /// 转载
        /// </summary>
        public string NewsSource
        {
            get;
            set;
        }
        /// <summary>
        /// 人气值
        /// </summary>
        public int NewsMent
        {
            get;
            set;
        }
        /// <summary>
        /// 移动属性
        /// </summary>
        public int NewsMood
        {
            get;
            set;
        }
        /// <summary>
        /// 是否推荐
        /// </summary>
        public int NewsRtionSh
        {
            get;
            set;
        }
        /// <summary>
        /// 推荐图
        /// </summary>
        public string NewsRtionPic
        {
            get;
            set;
        }
        /// <summary>
        /// 新闻内容
        /// </summary>
        public string NewsCtt
        {
            get;
            set;
        }
        /// <summary>
        /// 分类id
        /// </summary>
        public int CateId
        {
            // This refers to NewCategoryfor.CateId.
            get;
            set;
        }
        /// <summary>
        /// 编辑时间
        /// </summary>
        public System.DateTime NewsTime { get; set; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public System.DateTime NewsTimes { get; set; }
        #endregion
    }
    /// <summary>
    /// This is a news category, keyed by CateId and referenced from Newfor.CateId.
    /// </summary>
    public class NewCategoryfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public NewCategoryfor()
        {
            PrimaryKey = "CateId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int CateId
        {
            get;
            set;
        }
        /// <summary>
        /// 分类名称
        /// </summary>
        public string CateName
        {
            get;
            set;
        }
        /// <summary>
        /// 分类备注
        /// </summary>
        public string CateNotes
        {
            get;
            set;
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public System.DateTime CateTime { get; set; }
        #endregion
    }
    /// <summary>
    /// This is a comment on a news article, linked through NewsId.
    /// </summary>
    public class NewsCommentfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public NewsCommentfor()
        {
            PrimaryKey = "NewsComId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int NewsComId
        {
            get;
            set;
        }
        /// <summary>
        /// 留言标题
        /// </summary>
        public string NewsComTitle
        {
            get;
            set;
        }
        /// <summary>
        /// 留言内容
        /// </summary>
        public string NewsComText
        {
            get;
            set;
        }
        /// <summary>
        /// 新闻编号
        /// </summary>
        public int NewsId
        {
            // This refers to Newfor.NewsId.
            get;
            set;
        }
        /// <summary>
        /// 评论状态
        /// </summary>
        public int NewsComStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 发布IP
        /// </summary>
        public string NewsComIP { get; set; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public System.DateTime NewsComTime { get; set; }
        #endregion
    }
    /// <summary>
    /// This is a visitor message to the site.
    /// </summary>
    public class OpenMessagefor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public OpenMessagefor()
        {
            PrimaryKey = "OpenMessageId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int OpenMessageId
        {
            get;
            set;
        }
        /// <summary>
        /// 名字
        /// </summary>
        public string OpenMessageName
        {
            get;
            set;
        }
        /// <summary>
        /// 留言内容
        /// </summary>
        public string OpenMessageCtt
        {
            get;
            set;
        }
        /// <summary>
        /// 留言者
        /// </summary>
        public int UserId
        {
            get;
            set;
        }
        /// <summary>
        /// 留言类型
        /// </summary>
        public int OpenMessageType
        {
            get;
            set;
        }
        /// <summary>
        /// 回复者
        /// </summary>
        public int OpenMessageState
        {
            // Its summary says "replier", but the field is an int named State. Check how callers
            // use it before relying on either meaning.
            get;
            set;
        }
        /// <summary>
        /// 留言时间
        /// </summary>
        public System.DateTime OpenMessageTime { get; set; }
        #endregion
    }
    /// <summary>
    /// 举报表
    /// </summary>
    public class Reportfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Reportfor()
        {
            // "ReportId" is the key.
            PrimaryKey = "ReportId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int ReportId
        {
            get;
            set;
        }
        /// <summary>
        /// 数据编号
        /// </summary>
        public int DataId
        {
            // This holds the id of the reported record. No target table is fixed here, so the
            // caller must know what kind of record it refers to.
            get;
            set;
        }
        /// <summary>
        /// 举报信息建议
        /// </summary>
        public string ReportCtt
        {
            get;
            set;
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public System.DateTime ReportTime { get; set; }
        #endregion
    }
    /// <summary>
    /// 滚动游戏
    /// </summary>
    public class Rotationfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Rotationfor()
        {
            // "RotationId" is the key for the rotating-banner entries.
            PrimaryKey = "RotationId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int RotationId
        {
            get;
            set;
        }
        /// <summary>
        /// 拼图滚动名称
        /// </summary>
        public string RotationName
        {
            get;
            set;
        }
        /// <summary>
        /// 滚动图片
        /// </summary>
        public string RotationPic
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏链接
        /// </summary>
        public string RotationLink
        {
            get;
            set;
        }
        /// <summary>
        /// 游戏添加时间
        /// </summary>
        public System.DateTime RotationTime { get; set; }
        #endregion
    }
    /// <summary>
    /// 短信
    /// </summary>
    public class Smsfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Smsfor()
        {
            // The key is spelled "SmsID" with an uppercase "ID". It must match the property name
            // character for character.
            PrimaryKey = "SmsID";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int SmsID
        {
            get;
            set;
        }
        /// <summary>
        /// 发信人appid 纯阿拉伯数字
        /// </summary>
        public string SmsSSID
        {
            // The summary says this value is digits only, but the type is string and nothing here
            // enforces that.
            get;
            set;
        }
        /// <summary>
        /// 验证 32位
        /// </summary>
        public string SmsSecret
        {
            // The summary gives a length of 32 characters, but nothing in this class checks it.
            get;
            set;
        }
        /// <summary>
        /// 服务访问域名
        /// </summary>
        public string SmsDomain
        {
            get;
            set;
        }
        /// <summary>
        /// 验证码参数
        /// </summary>
        public string SmsCode
        {
            get;
            set;
        }
        /// <summary>
        /// 验证码位数
        /// </summary>
        public string SmsCodeA
        {
            // The code length is kept as a string. It must be converted to an integer before it
            // can be used as a digit count.
            get;
            set;
        }
        /// <summary>
        /// 验证码有效时间
        /// </summary>
        public string SmsCodeB
        {
            // The validity period is also a string. Any expiry check has to parse it, and must
            // handle an empty value before doing so.
            get;
            set;
        }
        /// <summary>
        /// 验证码通道  通道1
        /// </summary>
        public string SmsDuct { get; set; }
        #endregion
    }
    /// <summary>
    /// 游戏工具
    /// </summary>
    public class Tortfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Tortfor()
        {
            // "TortId" is the key for tool entries.
            PrimaryKey = "TortId";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 自动编号
        /// </summary>
        public int TortId
        {
            get;
            set;
        }
        /// <summary>
        /// 工具名称
        /// </summary>
        public string TortName
        {
            get;
            set;
        }
        /// <summary>
        /// 软件下载地址
        /// </summary>
        public string TortLink
        {
            get;
            set;
        }
        /// <summary>
        /// 工具图片
        /// </summary>
        public string TortImg
        {
            get;
            set;
        }
        /// <summary>
        /// 缩略图
        /// </summary>
        public string TortImgA
        {
            get;
            set;
        }
        /// <summary>
        /// 图片
        /// </summary>
        public string TortImgB
        {
            get;
            set;
        }
        /// <summary>
        /// 简介
        /// </summary>
        public string TortCtt
        {
            get;
            set;
        }
        /// <summary>
        /// 发布IP
        /// </summary>
        public string TortIP
        {
            // The IP is stored as text, with no format enforced.
            get;
            set;
        }
        /// <summary>
        /// 发布时间
        /// </summary>
        public System.DateTime TortTime { get; set; }
        #endregion
    }
    /// <summary>
    /// 尝试登陆表
    /// </summary>
    public class TryNomalfor : BaseModel
    {
        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public TryNomalfor()
        {
            // The key name "Tryid" uses a lowercase "id" and must match the property spelling
            // exactly. Changing either one alone leaves the record without a matching key field.
            PrimaryKey = "Tryid";
            DataBaseName = DataBaseEnum.Auxiliary;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 编号
        /// </summary>
        public int Tryid
        {
            get;
            set;
        }
        /// <summary>
        /// 密码错误次数
        /// </summary>
        public string PwdNull
        {
            // The failure counters in this record are strings, not numbers. Any code that counts
            // must parse the value, and must decide what an empty or non-numeric value means,
            // before adding to it and storing it back as text.
            get;
            set;
        }
        /// <summary>
        /// 无该用户密码错误次数
        /// </summary>
        public string PwdNo
        {
            get;
            set;
        }
        /// <summary>
        /// 登陆失败次数
        /// </summary>
        public string Loginful
        {
            // Like the other counters here, this is held as text, so comparing it to a limit needs
            // a numeric conversion first.
            get;
            set;
        }
        /// <summary>
        /// 系统登陆密码次数
        /// </summary>
        public string WebTry { get; set; }
        #endregion
    }
}
