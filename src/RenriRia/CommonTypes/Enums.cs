/*
 * Shared enumerations that fix the numeric value behind each named case for channels, statuses,
 * roles, permissions, languages, virtual machine resources and similar categories. Several enums
 * use distinct powers of two, so their values can be combined bitwise into a mask. Others are
 * plain sequential codes whose values must not be OR-ed together. Underlying types vary among
 * byte, short, int and long, which bounds each enum's range. An enum with no zero member still
 * defaults to 0, an unnamed value, when a field is left unset.
 */
namespace RenriRia.CommonTypes.Enums;

    public enum ChannelType : byte
    {
        User = 1,
        Group = 2,
        ToAll = 3,
        Org = 4,
        Doctor = 5,
        System = 6,
        Conversation = 7,
        Consultant = 8
    }

    public enum Currency : byte
    {
        None = 0,
        USD = 1,
        VND = 2
    }

    /// <summary>
    /// The values are powers of two, so Database|FHIR|FTP gives 1+2+16 = 19, and each bit can be
    /// tested on its own.
    /// </summary>
    public enum ETLServiceType
    {
        Database = 1,
        FHIR = 2,
        CloudStorage = 4,
        Dicom = 8,
        FTP = 16
    }

    public enum EmailOption : short
    {
        SMTP = 1,
        Mailgun = 2
    }

    public enum FunctionStatus : byte
    {
        Active = 1,
        Delete = 2
    }

    /// <summary>
    /// Unspecified is 4, not 3, so these values also work as bits; Male|Female would be 3, which no
    /// member names.
    /// </summary>
    public enum Gender : byte
    {
        Male = 1,
        Female = 2,
        Unspecified = 4
    }

    /// <summary>
    /// English is 0, so an unset Language field reads as English.
    /// </summary>
    public enum Language : byte
    {
        English = 0,
        Vietnam = 1,
        Thailand = 2,
        Chinese = 3,
        French = 4,
        Russia = 5,
        Japanese = 6,
        Korean = 7,
        Taiwanese = 8
    }

    public enum LiveChannelEvent : byte
    {
        Default = 0,
        Notification = 1
    }

    /// <summary>
    /// All values are powers of two, and the SDK entries start at 16384 (bit 14), so SDK and
    /// non-SDK members share no bits; for example, EncryptFile|SDKEncryptFile = 16385.
    /// </summary>
    public enum LogType
    {
        EncryptFile = 1,
        DecryptFile = 2,
        TrackingEncryption = 4,
        SDKEncryptFile = 16384,
        SDKDecryptFile = 32768,
        SDKTrackingEncryption = 65536,
        SDKTrackingActive = 131072
    }

    public enum MFAOption : short
    {
        Email = 1,
        BackupCode = 2,
        MobileApp = 3
    }

    public enum MeasurementUnit : byte
    {
        American = 1,
        Metric = 2
    }

    public enum NotiStatus : byte
    {
        Active = 1,
        Delete = 2
    }

    public enum OperationType
    {
        Insert = 0,
        Update = 1,
        Delete = 2
    }

    /// <summary>
    /// The type is backed by long but numbered 1 to 4 in sequence, so these are identifiers, not
    /// bits: EnableCaptcha|IsManageOrgStaffPermission gives 3, which is the value of
    /// FileExtensionsUpload.
    /// </summary>
    public enum OrgAttributes : long
    {
        EnableCaptcha = 1,
        IsManageOrgStaffPermission = 2,
        FileExtensionsUpload = 3,
        AutoApprove = 4
    }

    public enum OrgStaffRoleAttributes
    {
        None = 0,
        User = 1,
        Admin = 2
    }

    /// <summary>
    /// All = 255 sets every bit of the byte. It contains New|Active|Locked|Pending (15) plus the
    /// four higher bits, so (status &amp; All) != 0 holds for any non-zero status.
    /// </summary>
    public enum OrgStaffStatus : byte
    {
        New = 1,
        Active = 2,
        Locked = 4,
        Pending = 8,
        All = 255
    }

    public enum RSAContentPageType : byte
    {
        Client = 1,
        Admin = 2
    }

    public enum RaceType : byte
    {
        White = 1,
        HispanicAndLatino = 2,
        BlackOrAfrican = 3,
        Asian = 4,
        MixedFamilyOrigin = 5,
        OtherRaceAndEthnicity = 6
    }

    public enum SignUpType : byte
    {
        None = 0
    }

    public enum TemplateUserFunctionType
    {
        UserAdmin = 1,
        System = 2
    }

    /// <summary>
    /// These durations are bits, not month counts: ThreeMonth is 4 and SixMonth is 8, so the
    /// numeric value is not the number of months.
    /// </summary>
    public enum TimeTypeFunction : short
    {
        OneMonth = 1,
        TwoMonth = 2,
        ThreeMonth = 4,
        SixMonth = 8,
        OneYear = 16,
        TwoYear = 32
    }

    public enum TrackingEventType : short
    {
        CheckActive = 1
    }

    /// <summary>
    /// Codes are grouped by feature in blocks such as 101–104 for VM, 401–404 for Workspace and
    /// 2001–2005 for ConnectionConfig. In most blocks the last digit means load, create, modify or
    /// delete, and these are plain ints, not bits.
    /// </summary>
    public enum UserFunction
    {
        LoadUser = 1,
        CreateUser = 2,
        ModifyUser = 3,
        DeleteUser = 4,
        ChangeUserType = 5,
        GrantPemissions = 6,
        LoadTemplateUserFunction = 51,
        CreateTemplateUserFunction = 52,
        ModifyTemplateUserFunction = 53,
        DeleteTemplateUserFunction = 54,
        LoadVM = 101,
        CreateVM = 102,
        ModifyVM = 103,
        DeleteVM = 104,
        LoadOpenData = 151,
        CreateOpenData = 152,
        ModifyOpenData = 153,
        DeleteOpenData = 154,
        GrantPemissionsOpenData = 155,
        LoadProjectId = 201,
        CreateProjectId = 202,
        ModifyProjectId = 203,
        DeleteProjectId = 204,
        LoadUserStudy = 301,
        CreateUserStudy = 302,
        ModifyUserStudy = 303,
        DeleteUserStudy = 304,
        LoadWorkspace = 401,
        CreateWorkspace = 402,
        ModifyWorkspace = 403,
        DeleteWorkspace = 404,
        LoadAdminWorkspace = 601,
        ModifyAdminWorkspace = 603,
        DeleteAdminWorkspace = 604,
        LoadETLTool = 501,
        CreateETLTool = 502,
        ModifyETLTool = 503,
        DeleteETLTool = 504,
        LoadExtract = 901,
        CreateExtract = 902,
        ModifyExtract = 903,
        DeleteExtract = 904,
        LoadSysConfig = 1001,
        ModifySysConfig = 1003,
        LoadAIAssistant = 701,
        CreateAIAssistant = 702,
        ModifyAIAssistant = 703,
        DeleteAIAssistant = 704,
        ChooseSuggestAIAssistant = 705,
        ViewTable = 801,
        ViewChart = 802,
        LoadNotification = 1001,
        CreateNotification = 1002,
        ScheduleNotification = 1003,
        DeleteNotification = 1004,
        LoadConnectionConfig = 2001,
        CreateConnectionConfig = 2002,
        ModifyConnectionConfig = 2003,
        ImportDataConnectionConfig = 2004,
        DeleteConnectionConfig = 2005
    }

    /// <summary>
    /// These powers of two are declared out of numeric order, such as AdminWorkspace 256 before
    /// Workspace 64. The value, not the position, sets the bit, so VM|OpenData = 24.
    /// </summary>
    public enum UserGroupFunction : long
    {
        UserManager = 1,
        TemplateUserFunction = 2,
        ProjectId = 4,
        VM = 8,
        OpenData = 16,
        UserStudy = 32,
        AdminWorkspace = 256,
        Workspace = 64,
        ETLTool = 128,
        SysConfig = 1024,
        AIAssistant = 2048,
        DataInsights = 512,
        Extract = 4096,
        NotificationManage = 8192,
        ConnectionConfig = 16384
    }

    public enum UserPlatform : byte
    {
        Web = 1,
        Android = 2,
        IOS = 3
    }

    /// <summary>
    /// Unlike OrgStaffStatus, this enum has no All member, and Deleted (16) and ExitSystem (32) add
    /// two more bits.
    /// </summary>
    public enum UserStatus : byte
    {
        New = 1,
        Active = 2,
        Locked = 4,
        Pending = 8,
        Deleted = 16,
        ExitSystem = 32
    }

    /// <summary>
    /// Delete is 4 here, as in the other virtual machine status enums, while FunctionStatus and
    /// NotiStatus use 2, so status numbers cannot be compared across enums.
    /// </summary>
    public enum VirtualMachineAMIStatus : byte
    {
        Active = 1,
        Delete = 4
    }

    public enum VirtualMachineAMIType : byte
    {
        AWSEC2Image = 1,
        AWSAppStreamImage = 2
    }

    public enum VirtualMachineAMIVersionStatus : byte
    {
        Active = 1,
        Delete = 4
    }

    public enum VirtualMachineGroupStatus : byte
    {
        Active = 1,
        Inactive = 2,
        Delete = 4
    }

    public enum VirtualMachineGroupType : byte
    {
        AWS = 1,
        AWSAppStream = 2
    }

    public enum VirtualMachinePlatform : byte
    {
        Linux = 1
    }

    public enum VirtualMachineStatus : byte
    {
        Active = 1,
        Inactive = 2,
        Delete = 4
    }

    public enum VirtualMachineVPCStatus : byte
    {
        Active = 1,
        Delete = 4
    }
