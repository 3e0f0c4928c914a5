namespace ValreVex.Model
{

    /// <summary>
    /// Members may be sent or read by name or by position, so renaming or reordering them can
    /// change what is exchanged with the service.
    /// </summary>
    public enum AccountType
    {
        LOCAL,
        AD,
    }

    public enum ContactDateType
    {
        CELEBRATION,
        OTHER,

    }

    public enum ContactFieldType
    {
        HOME,
        BUSINESS,
        OTHER,
    }

    public enum ContactIMType
    {
        //微软IM
        //Skype
        //QQ
        //雅虎
        //ICQ
        //Google Talk
        //Jabber
        //AIM
        //GaduGadu
        //其他
        MSN,
        SKYPE,
        QQ,
        YAHOO,
        ICQ,
        GOOGLE_TALK,
        JABBER,
        AIM,
        GADU_GADU,
        OTHER,

    }

    public enum ContactImageType
    {
        FRONT,
        REAR,
        LOGO,
    }

    /// <summary>
    /// The numbers in the comments above match the default positions 0 to 10, so members must stay
    /// in this order.
    /// </summary>
    public enum ContactPhoneType
    {
        //家用住宅电话 0
        //单位电话 1
        //家用住宅传真 2
        //单位传真 3
        //其他电话 4
        //其他传真 5
        //手机 6 
        //主要电话 7
        //百万传呼 8
        //GoogleVoice 9
        //iphone 10
        HOME_TEL,
        BUSINESS_TEL ,
        HOME_FAX ,
        BUSINESS_FAX ,
        OTHER_TEL ,
        OTHER_FAX ,
        CELL ,
        MAIN ,
        BBCALL ,
        GOOGLE_VOICE,
        IPHONE
    }

    public enum ContactSocialType
    {
        //推特
        //脸谱
        //Flickr
        //LinkedIn
        //MySpace
        //新浪微博
        //其他
        TWITTER,
        FACEBOOK,
        FLICKER,
        LINKEDIN,
        MYSPACE,
        WEIBO,
        OTHER,

    }

    public enum ContactUrlType
    {
        //主页
        //住宅
        //公司
        //个人
        //博客
        //其他
        MAIN,
        HOME,
        BUSINESS,
        PERSONAL,
        BLOG,
        OTHER,

    }

    /// <summary>
    /// Positions 0 to 6 follow the listed numbers; insert new members only at the end.
    /// </summary>
    public enum CustomFieldContactAttribute
    {
        //单行文本 0 TEXT
        //邮箱     1 EMAIL
        //固定移单 2 PICKLIST
        //整数     3 NUMBER
        //浮点数   4 FLOAT
        //日期     5 DATE
        //日期时间 6 DATE_TIME

        TEXT,
        EMAIL,
        PICKLIST,
        NUMBER,
        FLOAT,
        DATE,
        DATE_TIME,

    }

    public enum InheritanceStatus
    {
        INHERITED ,
        INHERITING ,
        FAILED
    }

    public enum Platform
    {
        WEB,
        PC,
        ANDROID,
        ANDROID_TABLET,
        IOS,
        IPAD,
        MAC,
    }

    public enum PlatformCategory
    {
        WEB,
        PC ,
        MOBILE_PHONES ,
        TABLET_IPADS ,
    }

    public enum RecognizeSourceType
    {
        FRONT_CARD,
        BACK_CARD,
        MANUAL,
    }

    public enum UserRole
    {

        NORMAL_USER,
        READ_ONLY_USER,
        ADMIN,
    }

    public enum UserStatus
    {

        RESIGNED ,
        INACTIVE ,
        ACTIVE ,
        DELETED,
    }
}
