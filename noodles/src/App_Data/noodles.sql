-- Schema of the noodles database (SQLite): one table per model class, a column per property.
-- The start script creates App_Data/noodles.db from this file when it is absent.
CREATE TABLE AdminRecordfor (
    RecordId INTEGER PRIMARY KEY AUTOINCREMENT,
    AdminId INTEGER,
    RecordText TEXT,
    RecordIP TEXT,
    RecordTime DATETIME
);
CREATE TABLE Adminfor (
    AdminId INTEGER PRIMARY KEY AUTOINCREMENT,
    AdminName TEXT,
    AdminPwd TEXT
);
CREATE TABLE CaiRecordfor (
    CaiId INTEGER PRIMARY KEY AUTOINCREMENT,
    DataId INTEGER,
    GameId INTEGER,
    CaiIP TEXT,
    CaiTime DATETIME
);
CREATE TABLE Clausefor (
    ClauseId INTEGER PRIMARY KEY AUTOINCREMENT,
    ClauseName TEXT,
    ClauseCtt TEXT,
    ClauseTime DATETIME,
    ClauseuTime DATETIME
);
CREATE TABLE Commentfor (
    CommentId INTEGER PRIMARY KEY AUTOINCREMENT,
    UserId INTEGER,
    DataId INTEGER,
    CommentStatus INTEGER,
    CommentTitle TEXT,
    CommentText TEXT,
    CommentIP TEXT,
    CommentTime DATETIME
);
CREATE TABLE GameCategoryfor (
    GameCateId INTEGER PRIMARY KEY AUTOINCREMENT,
    GameCateName TEXT,
    GameCateEid INTEGER,
    GameCateTime DATETIME
);
CREATE TABLE GameCommentfor (
    GameComId INTEGER PRIMARY KEY AUTOINCREMENT,
    GameComTitle TEXT,
    GameComText TEXT,
    GameId INTEGER,
    UserId INTEGER,
    GameComStatus INTEGER,
    GameComIP TEXT,
    GameComTime DATETIME
);
CREATE TABLE Gamefor (
    GameId INTEGER PRIMARY KEY AUTOINCREMENT,
    GameName TEXT,
    GameSimple TEXT,
    GameImg TEXT,
    GameImgA TEXT,
    GameImgB TEXT,
    GameImgC TEXT,
    GameImgD TEXT,
    GameImgE TEXT,
    GameFen TEXT,
    GameGrade INTEGER,
    GameCateId INTEGER,
    UserId INTEGER,
    GameQuanImg TEXT,
    GameFenImg TEXT,
    GamePid INTEGER,
    GameMood INTEGER,
    GameSus TEXT,
    GameJuJue TEXT,
    GameZan INTEGER,
    GameCai INTEGER,
    GameTop INTEGER,
    GamePower INTEGER,
    GameDowns INTEGER,
    GameRotion INTEGER,
    GameRotionImg TEXT,
    GameBig TEXT,
    GameLang INTEGER,
    GameVersion TEXT,
    GameLink TEXT,
    GameLinks TEXT,
    GameCtt TEXT,
    GameStatus INTEGER,
    GameTime DATETIME
);
CREATE TABLE GateZfbfor (
    GateId INTEGER PRIMARY KEY AUTOINCREMENT,
    GateAppiD TEXT,
    GatePrivate TEXT,
    GatePublic TEXT
);
CREATE TABLE IPRecordfor (
    IPId INTEGER PRIMARY KEY AUTOINCREMENT,
    IP TEXT,
    UserId INTEGER,
    RecordText TEXT,
    DateTime DATETIME
);
CREATE TABLE Languagefor (
    LanguageId INTEGER PRIMARY KEY AUTOINCREMENT,
    LanguageName TEXT,
    LanguageTime DATETIME
);
CREATE TABLE Newfor (
    NewsId INTEGER PRIMARY KEY AUTOINCREMENT,
    NewsName TEXT,
    NewsTion TEXT,
    NewsImg TEXT,
    NewsEditor TEXT,
    NewsSource TEXT,
    NewsMent INTEGER,
    NewsMood INTEGER,
    NewsRtionSh INTEGER,
    NewsRtionPic TEXT,
    NewsCtt TEXT,
    CateId INTEGER,
    NewsTime DATETIME,
    NewsTimes DATETIME
);
CREATE TABLE NewCategoryfor (
    CateId INTEGER PRIMARY KEY AUTOINCREMENT,
    CateName TEXT,
    CateNotes TEXT,
    CateTime DATETIME
);
CREATE TABLE NewsCommentfor (
    NewsComId INTEGER PRIMARY KEY AUTOINCREMENT,
    NewsComTitle TEXT,
    NewsComText TEXT,
    NewsId INTEGER,
    NewsComStatus INTEGER,
    NewsComIP TEXT,
    NewsComTime DATETIME
);
CREATE TABLE OpenMessagefor (
    OpenMessageId INTEGER PRIMARY KEY AUTOINCREMENT,
    OpenMessageName TEXT,
    OpenMessageCtt TEXT,
    UserId INTEGER,
    OpenMessageType INTEGER,
    OpenMessageState INTEGER,
    OpenMessageTime DATETIME
);
CREATE TABLE Reportfor (
    ReportId INTEGER PRIMARY KEY AUTOINCREMENT,
    DataId INTEGER,
    ReportCtt TEXT,
    ReportTime DATETIME
);
CREATE TABLE Rotationfor (
    RotationId INTEGER PRIMARY KEY AUTOINCREMENT,
    RotationName TEXT,
    RotationPic TEXT,
    RotationLink TEXT,
    RotationTime DATETIME
);
CREATE TABLE Smsfor (
    SmsID INTEGER PRIMARY KEY AUTOINCREMENT,
    SmsSSID TEXT,
    SmsSecret TEXT,
    SmsDomain TEXT,
    SmsCode TEXT,
    SmsCodeA TEXT,
    SmsCodeB TEXT,
    SmsDuct TEXT
);
CREATE TABLE Tortfor (
    TortId INTEGER PRIMARY KEY AUTOINCREMENT,
    TortName TEXT,
    TortLink TEXT,
    TortImg TEXT,
    TortImgA TEXT,
    TortImgB TEXT,
    TortCtt TEXT,
    TortIP TEXT,
    TortTime DATETIME
);
CREATE TABLE TryNomalfor (
    Tryid INTEGER PRIMARY KEY AUTOINCREMENT,
    PwdNull TEXT,
    PwdNo TEXT,
    Loginful TEXT,
    WebTry TEXT
);
CREATE TABLE Configfor (
    WebId INTEGER PRIMARY KEY AUTOINCREMENT,
    WebTitle TEXT,
    WebWord TEXT,
    WebDuce TEXT,
    WebRealm TEXT,
    WebMRealm TEXT,
    WebStatistics TEXT,
    WebAddress TEXT,
    WebAuthswitch INTEGER,
    WebFilePath TEXT,
    WebFileMode INTEGER,
    WebSiteswitch INTEGER,
    WebSiteswitchName TEXT,
    WebUploadNotes TEXT,
    WebUploadTem TEXT,
    WebNewsComStatus INTEGER,
    WebDataComStatus INTEGER,
    WebGameComStatus INTEGER,
    WebUserNotice TEXT,
    WebFilefor TEXT,
    WebLogo TEXT,
    WebOpenLink TEXT,
    WebIco TEXT,
    WebMLogo TEXT,
    WebNone TEXT,
    WebCookie INTEGER,
    WebNoneStatis INTEGER,
    WebRegSms INTEGER,
    WebNotes TEXT,
    WebTel TEXT,
    WebIcp TEXT,
    WebCopyright TEXT,
    WebLicence TEXT,
    WebQQ TEXT,
    WebCode TEXT,
    WebHave INTEGER,
    WebZan INTEGER,
    WebCai INTEGER,
    WebGameZan INTEGER,
    WebGameCai INTEGER,
    WebNews INTEGER,
    WebRenQi INTEGER,
    WebDows INTEGER,
    WebFeed INTEGER,
    WebLink INTEGER,
    WebTork INTEGER,
    WebTorkStatus INTEGER,
    WebNewsPager INTEGER,
    WebDataPager INTEGER,
    WebGameClassPara TEXT,
    WebAppClassPara TEXT,
    WebSoftClassPara TEXT,
    WebSoftaClassPara TEXT,
    WebSoftwClassPara TEXT,
    WebSofteClassPara TEXT,
    WebSoftrClassPara TEXT,
    WebSofttClassPara TEXT,
    WebSoftyClassPara TEXT,
    WebSoftuClassPara TEXT,
    WebSensitivePara TEXT,
    WebGameNone TEXT,
    WebGameNotes TEXT,
    WebGameStatis INTEGER,
    WebBeian TEXT,
    WebFooter TEXT
);
CREATE TABLE DataCategoryfor (
    DataCateId INTEGER PRIMARY KEY AUTOINCREMENT,
    DataCateName TEXT,
    DataCateEid INTEGER,
    DataCateSid INTEGER,
    DataCateLevel INTEGER,
    DataCateTime DATETIME
);
CREATE TABLE Datafor (
    DataId INTEGER PRIMARY KEY AUTOINCREMENT,
    DataName TEXT,
    DataSimple TEXT,
    DataImg TEXT,
    DataCateId INTEGER,
    DataPid INTEGER,
    DataVid INTEGER,
    UserId INTEGER,
    DataJujue TEXT,
    DataTop INTEGER,
    DataTone INTEGER,
    DataRtionSh INTEGER,
    DataRtionPic TEXT,
    DataImgMain TEXT,
    DataImgMainA TEXT,
    DataImgMainB TEXT,
    DataImgMainC TEXT,
    DataImgMainD TEXT,
    DataBig TEXT,
    DataLang INTEGER,
    DataHave INTEGER,
    DataPower INTEGER,
    DataVip INTEGER,
    DataJifen INTEGER,
    DataGrade INTEGER,
    DataNegative INTEGER,
    DataSus TEXT,
    DataNotes TEXT,
    DataMood INTEGER,
    DataLinkNameA TEXT,
    DataLinkA TEXT,
    DataLinkNameB TEXT,
    DataLinkB TEXT,
    DataLinkNameC TEXT,
    DataLinkC TEXT,
    DataLinkNameD TEXT,
    DataLinkD TEXT,
    DataStatus INTEGER,
    DataCtt TEXT,
    DataMent INTEGER,
    DataZan INTEGER,
    DataDowns INTEGER,
    DataIP TEXT,
    DatasTime DATETIME
);
CREATE TABLE DowsRecordfor (
    DowsTjId INTEGER PRIMARY KEY AUTOINCREMENT,
    DataId INTEGER,
    GameId INTEGER,
    DowsIP TEXT,
    DowsTime DATETIME
);
CREATE TABLE Feedfor (
    FeedId INTEGER PRIMARY KEY AUTOINCREMENT,
    DataId INTEGER,
    FeedCtt TEXT,
    FeedIP TEXT,
    FeedTime DATETIME
);
CREATE TABLE Linkfor (
    LinkId INTEGER PRIMARY KEY AUTOINCREMENT,
    LinkName TEXT,
    HyperLink TEXT,
    Weight INTEGER,
    Status INTEGER,
    LinkCtt TEXT,
    LinkIP TEXT,
    LinkTime DATETIME
);
CREATE TABLE Sms (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    phone TEXT,
    AddDate DATETIME,
    IsDeleted INTEGER,
    Code TEXT
);
CREATE TABLE Userfor (
    UserId INTEGER PRIMARY KEY AUTOINCREMENT,
    UserName TEXT,
    UserPwd TEXT,
    UserDuce TEXT,
    UserPic TEXT,
    UserImgFront TEXT,
    UserImgBack TEXT,
    UserImgCopy TEXT,
    UserPriseName TEXT,
    UserCredit TEXT,
    UserNames TEXT,
    UserWebSite TEXT,
    UserImgLicense TEXT,
    UserAddress TEXT,
    UserHolding TEXT,
    UserImgOther TEXT,
    UserImgOthers TEXT,
    UserSex INTEGER,
    UserAuth INTEGER,
    UserStatus INTEGER,
    UserNotes TEXT,
    UserState INTEGER,
    UserPhone TEXT,
    UserCard TEXT,
    UserMoney INTEGER,
    UserJifen INTEGER,
    UserQQ TEXT,
    Usergrous INTEGER,
    ClientIP TEXT,
    RecentlyIP TEXT,
    CreatedTime DATETIME,
    RecentlyTime DATETIME,
    Useremail TEXT
);
CREATE TABLE WorkContentfor (
    WorkContentId INTEGER PRIMARY KEY AUTOINCREMENT,
    WorkContentText TEXT,
    WorkContentOrder TEXT,
    WorkId INTEGER,
    UserId INTEGER,
    AdminId INTEGER,
    WorkContentTime DATETIME
);
CREATE TABLE Workfor (
    WorkId INTEGER PRIMARY KEY AUTOINCREMENT,
    WorkOrder TEXT,
    WorkName TEXT,
    WorkState INTEGER,
    WorkReplied INTEGER,
    UserId INTEGER,
    AdminId INTEGER,
    WorkTime DATETIME
);
CREATE TABLE ZTCategoryfor (
    ZTCateId INTEGER PRIMARY KEY AUTOINCREMENT,
    ZTCateName TEXT,
    ZTCateNotes TEXT,
    ZTCateTime DATETIME
);
CREATE TABLE ZanRecordfor (
    DianZanId INTEGER PRIMARY KEY AUTOINCREMENT,
    DataId INTEGER,
    GameId INTEGER,
    DianZanIP TEXT,
    DianZanTime DATETIME
);
CREATE TABLE ZhuanTifor (
    ZhuantiId INTEGER PRIMARY KEY AUTOINCREMENT,
    ZhuantiName TEXT,
    ZhuantiLink TEXT,
    ZhuantiPic TEXT,
    ZhuantiText TEXT,
    ZTCateId INTEGER,
    ZhuantiTime DATETIME
);

-- Seed rows the site cannot start without.
INSERT INTO Configfor (WebId, WebTitle, WebWord, WebDuce, WebSiteswitch, WebSiteswitchName, WebQQ, WebFooter,
    WebZan, WebCai, WebGameZan, WebGameCai, WebDows, WebFeed, WebLink, WebTork, WebNewsPager, WebDataPager,
    WebGameClassPara, WebAppClassPara, WebSoftClassPara, WebSoftaClassPara, WebSoftwClassPara, WebSofteClassPara,
    WebSoftrClassPara, WebSofttClassPara, WebSoftyClassPara, WebSoftuClassPara, WebSensitivePara,
    WebFilefor, WebLogo, WebIco, WebMLogo)
VALUES (1, 'noodles 下载站', '软件,游戏,应用', '软件、游戏与应用下载', 2, '网站维护中', '10000', 'Copyright noodles',
    3, 3, 3, 3, 3, 3, 3, 3, 10, 10,
    '', '', '', '', '', '', '', '', '', '', '',
    '', '', '', '');
-- Admin account: admin / admin123 (MD5, upper-case hex).
INSERT INTO Adminfor (AdminId, AdminName, AdminPwd) VALUES (1, 'admin', '0192023A7BBD73250516F069DF18B500');
-- The eleven site texts (help pages) that the admin clause editor updates.
INSERT INTO Clausefor (ClauseId, ClauseName, ClauseCtt, ClauseTime, ClauseuTime) VALUES
    (1, '注册协议', '', datetime('now', 'localtime'), datetime('now', 'localtime')),
    (2, '关于我们', '', datetime('now', 'localtime'), datetime('now', 'localtime')),
    (3, '广告合作', '', datetime('now', 'localtime'), datetime('now', 'localtime')),
    (4, '联系我们', '', datetime('now', 'localtime'), datetime('now', 'localtime')),
    (5, '隐私条款', '', datetime('now', 'localtime'), datetime('now', 'localtime')),
    (6, '免责声明', '', datetime('now', 'localtime'), datetime('now', 'localtime')),
    (7, '发布条款', '', datetime('now', 'localtime'), datetime('now', 'localtime')),
    (8, '公司资质', '', datetime('now', 'localtime'), datetime('now', 'localtime')),
    (9, '网站帮助', '', datetime('now', 'localtime'), datetime('now', 'localtime')),
    (10, '审核规范', '', datetime('now', 'localtime'), datetime('now', 'localtime')),
    (11, '技术支持', '', datetime('now', 'localtime'), datetime('now', 'localtime'));
-- SMS settings row that admin/Admin_Sms.aspx updates (its form posts ids=1).
INSERT INTO Smsfor (SmsID) VALUES (1);
