/*
 * Exposes the application's 16x16 images as static Bitmap properties, and offers two
 * reflection-based lookups over them. Each named property forwards to the Properties.Resources
 * member with the same name after a Bitmap16x16_ prefix. GetAll walks this type's properties
 * through a helper and yields each property name with its current value. GetByName resolves one
 * property name to its value, so the C# property names are the string keys callers use. Apart from
 * the Null image, which is built once when the type is initialized and then shared, no state is
 * kept, and the members can be called in any order.
 */
namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// The class is static, so the reflection in GetAll and GetByName reads values with
    /// GetValue(null). If an instance property of type Bitmap were added here, a null target on
    /// GetValue would throw TargetException when that property was reached.
    /// </summary>
    public static class Bitmap16x16
    {
        /// <summary>
        /// Each named property is expression-bodied, so reading it evaluates the Resources member
        /// again every time, and nothing in this class keeps the result. Code that draws the same
        /// image many times in a loop can read the property once and hold the returned reference
        /// instead of reading it on each pass.
        /// </summary>
        public static System.Drawing.Bitmap Add => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Add;
        /// <summary>
        /// Variants such as AddGreen here, or NewContactDim and SpeakersDim further down, are
        /// independent properties backed by their own resource members. Nothing in this class
        /// derives one image from another, so adding a variant means adding both a resource entry
        /// and a property.
        /// </summary>
        public static System.Drawing.Bitmap AddGreen => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_AddGreen;
        public static System.Drawing.Bitmap AddItem => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_AddItem;
        /// <summary>
        /// GetAll reports, and GetByName accepts, the property name rather than the resource key.
        /// GetByName("AlignBottom") succeeds, but "Bitmap16x16_AlignBottom" matches no property on
        /// this type and fails.
        /// </summary>
        public static System.Drawing.Bitmap AlignBottom => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_AlignBottom;
        public static System.Drawing.Bitmap AlignHorizontalCenters => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_AlignHorizontalCenters;
        public static System.Drawing.Bitmap AlignLeft => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_AlignLeft;
        public static System.Drawing.Bitmap AlignRight => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_AlignRight;
        public static System.Drawing.Bitmap AlignToGrid => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_AlignToGrid;
        public static System.Drawing.Bitmap AlignTop => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_AlignTop;
        public static System.Drawing.Bitmap AlignVerticalCenters => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_AlignVerticalCenters;
        /// <summary>
        /// Each property and its resource member must match in name after the prefix. If either one
        /// is renamed alone, this forwarding line no longer compiles. If the property is renamed,
        /// the string that GetAll reports and GetByName accepts changes too, so any stored names
        /// must change with it.
        /// </summary>
        public static System.Drawing.Bitmap ApplicationGet => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ApplicationGet;
        public static System.Drawing.Bitmap ArrowLeft => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ArrowLeft;
        public static System.Drawing.Bitmap ArrowLeftPointObject => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ArrowLeftPointObject;
        public static System.Drawing.Bitmap ArrowRight => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ArrowRight;
        public static System.Drawing.Bitmap ArrowRightPointObject => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ArrowRightPointObject;
        public static System.Drawing.Bitmap Arrows => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Arrows;
        public static System.Drawing.Bitmap AsteriskYellow => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_AsteriskYellow;
        /// <summary>
        /// Lookups by name are case-sensitive. GetByName("ATM") finds this property, but "Atm" or
        /// "atm" does not, because Type.GetProperty without binding flags compares names exactly.
        /// </summary>
        public static System.Drawing.Bitmap ATM => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ATM;
        /// <summary>
        /// Inside this class, BackColor and ForeColor are these Bitmap properties and not colour
        /// values. Code added here that means a control's colour has to reach it through a control
        /// instance.
        /// </summary>
        public static System.Drawing.Bitmap BackColor => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_BackColor;
        public static System.Drawing.Bitmap BarChart => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_BarChart;
        public static System.Drawing.Bitmap Bricks => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Bricks;
        public static System.Drawing.Bitmap BringToFront => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_BringToFront;
        public static System.Drawing.Bitmap Building => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Building;
        public static System.Drawing.Bitmap Cancel => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Cancel;
        public static System.Drawing.Bitmap Cart => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Cart;
        public static System.Drawing.Bitmap CenterHorizontally => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_CenterHorizontally;
        public static System.Drawing.Bitmap CenterVertically => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_CenterVertically;
        public static System.Drawing.Bitmap CheckBox => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_CheckBox;
        public static System.Drawing.Bitmap Clear => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Clear;
        public static System.Drawing.Bitmap ClearFilter => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ClearFilter;
        public static System.Drawing.Bitmap ClearPointObject => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ClearPointObject;
        /// <summary>
        /// A suffix such as 1bpp counts as part of the name like any other characters.
        /// GetByName("Clock") finds no property; only "Clock1bpp" resolves to this one.
        /// </summary>
        public static System.Drawing.Bitmap Clock1bpp => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Clock1bpp;
        public static System.Drawing.Bitmap CloseButton => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_CloseButton;
        public static System.Drawing.Bitmap Coins => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Coins;
        public static System.Drawing.Bitmap Comments1bpp => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Comments1bpp;
        public static System.Drawing.Bitmap Contact => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Contact;
        public static System.Drawing.Bitmap ControlPowerBlue => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ControlPowerBlue;
        /// <summary>
        /// Within this class, an unqualified name resolves to a member before a type. Convert here
        /// therefore means this property, not System.Convert, and Font further down means the
        /// Bitmap property, not System.Drawing.Font. Any framework names like these in code added
        /// here need full qualification, as the existing lines use.
        /// </summary>
        public static System.Drawing.Bitmap Convert => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Convert;
        public static System.Drawing.Bitmap Copy => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Copy;
        public static System.Drawing.Bitmap Country => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Country;
        public static System.Drawing.Bitmap Customer => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Customer;
        public static System.Drawing.Bitmap Cut => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Cut;
        public static System.Drawing.Bitmap Cutlery => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Cutlery;
        public static System.Drawing.Bitmap Database => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Database;
        public static System.Drawing.Bitmap DatabaseGo => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DatabaseGo;
        public static System.Drawing.Bitmap DayView => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DayView;
        /// <summary>
        /// Delay, EarlyLeave and DelayEarlyLeave are three separate members. GetByName does no
        /// partial or combined matching, so each has to be asked for by its exact full name.
        /// </summary>
        public static System.Drawing.Bitmap Delay => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Delay;
        public static System.Drawing.Bitmap DelayEarlyLeave => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DelayEarlyLeave;
        public static System.Drawing.Bitmap Delete => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Delete;
        public static System.Drawing.Bitmap DeleteDataSource => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DeleteDataSource;
        public static System.Drawing.Bitmap DeleteList2 => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DeleteList2;
        public static System.Drawing.Bitmap Design => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Design;
        public static System.Drawing.Bitmap DigitalSignaturePen => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DigitalSignaturePen;
        public static System.Drawing.Bitmap Disconnect => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Disconnect;
        public static System.Drawing.Bitmap DocumentMap => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DocumentMap;
        public static System.Drawing.Bitmap DoubleNext => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DoubleNext;
        public static System.Drawing.Bitmap DoublePrev => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DoublePrev;
        public static System.Drawing.Bitmap Download => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Download;
        public static System.Drawing.Bitmap DrillDown => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_DrillDown;
        public static System.Drawing.Bitmap EarlyLeave => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_EarlyLeave;
        public static System.Drawing.Bitmap Edit => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Edit;
        public static System.Drawing.Bitmap Error => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Error;
        public static System.Drawing.Bitmap ErrorSmall => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ErrorSmall;
        public static System.Drawing.Bitmap ExcelExports => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ExcelExports;
        public static System.Drawing.Bitmap Export => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Export;
        public static System.Drawing.Bitmap ExportToPDF => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ExportToPDF;
        public static System.Drawing.Bitmap ExportToXML => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ExportToXML;
        public static System.Drawing.Bitmap FileExtensionLog => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_FileExtensionLog;
        public static System.Drawing.Bitmap Find => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Find;
        public static System.Drawing.Bitmap Fingerprint => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Fingerprint;
        public static System.Drawing.Bitmap FlagRedCross => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_FlagRedCross;
        public static System.Drawing.Bitmap FlashdiskLogo => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_FlashdiskLogo;
        /// <summary>
        /// The property and the resource member use identical spelling, including the doubled
        /// letter. GetByName and stored names must use exactly this spelling to resolve it.
        /// </summary>
        public static System.Drawing.Bitmap FolderEexplorer => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_FolderEexplorer;
        public static System.Drawing.Bitmap Font => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Font;
        public static System.Drawing.Bitmap FontBold => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_FontBold;
        public static System.Drawing.Bitmap FontItalic => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_FontItalic;
        public static System.Drawing.Bitmap FontUnderline => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_FontUnderline;
        public static System.Drawing.Bitmap ForeColor => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ForeColor;
        public static System.Drawing.Bitmap FromWeb => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_FromWeb;
        public static System.Drawing.Bitmap GearIn => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_GearIn;
        public static System.Drawing.Bitmap Gift => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Gift;
        public static System.Drawing.Bitmap Hashtag1bpp => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Hashtag1bpp;
        public static System.Drawing.Bitmap HistoryItem => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_HistoryItem;
        public static System.Drawing.Bitmap HorizSpaceConcatenate => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_HorizSpaceConcatenate;
        public static System.Drawing.Bitmap HorizSpaceDecrease => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_HorizSpaceDecrease;
        public static System.Drawing.Bitmap HorizSpaceIncrease => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_HorizSpaceIncrease;
        public static System.Drawing.Bitmap HorizSpaceMakeEqual => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_HorizSpaceMakeEqual;
        public static System.Drawing.Bitmap Hourglass => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Hourglass;
        public static System.Drawing.Bitmap Index => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Index;
        public static System.Drawing.Bitmap Info => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Info;
        /// <summary>
        /// Info, Information and InformationPointObject are distinct properties. GetByName does no
        /// prefix matching, so "Info" always returns the Info image and never Information.
        /// </summary>
        public static System.Drawing.Bitmap Information => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Information;
        public static System.Drawing.Bitmap InformationPointObject => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_InformationPointObject;
        public static System.Drawing.Bitmap JustifyCenter => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_JustifyCenter;
        public static System.Drawing.Bitmap JustifyJustify => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_JustifyJustify;
        public static System.Drawing.Bitmap JustifyLeft => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_JustifyLeft;
        public static System.Drawing.Bitmap JustifyRight => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_JustifyRight;
        public static System.Drawing.Bitmap Key => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Key;
        public static System.Drawing.Bitmap KeyDown => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_KeyDown;
        public static System.Drawing.Bitmap KeyLeft => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_KeyLeft;
        public static System.Drawing.Bitmap KeyRight => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_KeyRight;
        public static System.Drawing.Bitmap KeyUp => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_KeyUp;
        public static System.Drawing.Bitmap KnowledgeBaseArticle => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_KnowledgeBaseArticle;
        public static System.Drawing.Bitmap Laptop => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Laptop;
        public static System.Drawing.Bitmap LicenseKey => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_LicenseKey;
        public static System.Drawing.Bitmap Lightbulb => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Lightbulb;
        public static System.Drawing.Bitmap Lightning => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Lightning;
        public static System.Drawing.Bitmap LocationMarker => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_LocationMarker;
        public static System.Drawing.Bitmap Lock => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Lock;
        public static System.Drawing.Bitmap Mail => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Mail;
        public static System.Drawing.Bitmap Map => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Map;
        public static System.Drawing.Bitmap MaterialOutlinedCancel => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MaterialOutlinedCancel;
        public static System.Drawing.Bitmap MaterialOutlinedOK => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MaterialOutlinedOK;
        public static System.Drawing.Bitmap MedalGoldBlue => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MedalGoldBlue;
        public static System.Drawing.Bitmap Menu => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Menu;
        public static System.Drawing.Bitmap MobileAdminAppIcon => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MobileAdminAppIcon;
        public static System.Drawing.Bitmap MobileAppIcon => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MobileAppIcon;
        public static System.Drawing.Bitmap MonthView => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MonthView;
        public static System.Drawing.Bitmap MoveDown => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MoveDown;
        public static System.Drawing.Bitmap MoveUp => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_MoveUp;
        /// <summary>
        /// New is a legal property name because C# keywords are lowercase. GetByName("New") finds
        /// it, while "new" finds nothing, since matching is case-sensitive.
        /// </summary>
        public static System.Drawing.Bitmap New => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_New;
        public static System.Drawing.Bitmap NewContact => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NewContact;
        public static System.Drawing.Bitmap NewContactDim => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NewContactDim;
        public static System.Drawing.Bitmap Newspaper => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Newspaper;
        public static System.Drawing.Bitmap NewspaperDim => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NewspaperDim;
        public static System.Drawing.Bitmap Next => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Next;
        public static System.Drawing.Bitmap NextGreen => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NextGreen;
        public static System.Drawing.Bitmap NextH => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NextH;
        /// <summary>
        /// The nine numbered properties are separate members, not an indexed collection. Code that
        /// wants the image for a number builds the name: "NumberedBulletPoint" + 3 gives
        /// NumberedBulletPoint3, which GetByName resolves. A number outside 1 to 9, such as 10 or
        /// 0, names no property, and the lookup then throws.
        /// </summary>
        public static System.Drawing.Bitmap NumberedBulletPoint1 => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NumberedBulletPoint1;
        public static System.Drawing.Bitmap NumberedBulletPoint2 => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NumberedBulletPoint2;
        public static System.Drawing.Bitmap NumberedBulletPoint3 => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NumberedBulletPoint3;
        public static System.Drawing.Bitmap NumberedBulletPoint4 => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NumberedBulletPoint4;
        public static System.Drawing.Bitmap NumberedBulletPoint5 => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NumberedBulletPoint5;
        public static System.Drawing.Bitmap NumberedBulletPoint6 => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NumberedBulletPoint6;
        public static System.Drawing.Bitmap NumberedBulletPoint7 => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NumberedBulletPoint7;
        public static System.Drawing.Bitmap NumberedBulletPoint8 => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NumberedBulletPoint8;
        public static System.Drawing.Bitmap NumberedBulletPoint9 => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_NumberedBulletPoint9;
        public static System.Drawing.Bitmap Open => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Open;
        public static System.Drawing.Bitmap OutlookCalendarDay => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_OutlookCalendarDay;
        public static System.Drawing.Bitmap PageSetup => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_PageSetup;
        public static System.Drawing.Bitmap Paragraph => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Paragraph;
        public static System.Drawing.Bitmap Paste => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Paste;
        public static System.Drawing.Bitmap Percentage1bpp => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Percentage1bpp;
        public static System.Drawing.Bitmap PhoneAndroid => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_PhoneAndroid;
        public static System.Drawing.Bitmap Picture => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Picture;
        public static System.Drawing.Bitmap Prev => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Prev;
        public static System.Drawing.Bitmap Preview => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Preview;
        public static System.Drawing.Bitmap Print => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Print;
        public static System.Drawing.Bitmap Prohibition => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Prohibition;
        public static System.Drawing.Bitmap PublicFix => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_PublicFix;
        public static System.Drawing.Bitmap Reading => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Reading;
        public static System.Drawing.Bitmap ReceiptInvoice => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ReceiptInvoice;
        public static System.Drawing.Bitmap Redo => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Redo;
        public static System.Drawing.Bitmap Remove => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Remove;
        public static System.Drawing.Bitmap Report => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Report;
        public static System.Drawing.Bitmap Reset => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Reset;
        public static System.Drawing.Bitmap Save => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Save;
        public static System.Drawing.Bitmap SaveTo => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SaveTo;
        public static System.Drawing.Bitmap ScriptEdit => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ScriptEdit;
        public static System.Drawing.Bitmap Scripts => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Scripts;
        public static System.Drawing.Bitmap Select => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Select;
        public static System.Drawing.Bitmap SendToBack => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SendToBack;
        public static System.Drawing.Bitmap ServerConfiguration => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ServerConfiguration;
        public static System.Drawing.Bitmap ServerConnect => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ServerConnect;
        public static System.Drawing.Bitmap ServerLightning => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ServerLightning;
        public static System.Drawing.Bitmap Shift => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Shift;
        public static System.Drawing.Bitmap Show => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Show;
        public static System.Drawing.Bitmap ShowWorkTimeOnly => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ShowWorkTimeOnly;
        public static System.Drawing.Bitmap ShowWorkTimeOnlyGreen => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ShowWorkTimeOnlyGreen;
        /// <summary>
        /// ShowWorkTimeOnly, ShowWorkTimeOnlyGreen and ShowWorkTimeOnlys differ only by their
        /// suffix, and each maps to its own resource member. A lookup has to give the full suffix
        /// to get the intended image.
        /// </summary>
        public static System.Drawing.Bitmap ShowWorkTimeOnlys => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ShowWorkTimeOnlys;
        public static System.Drawing.Bitmap SizeToControl => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SizeToControl;
        public static System.Drawing.Bitmap SizeToControlHeight => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SizeToControlHeight;
        public static System.Drawing.Bitmap SizeToControlWidth => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SizeToControlWidth;
        public static System.Drawing.Bitmap SizeToGrid => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SizeToGrid;
        public static System.Drawing.Bitmap SoundNone => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SoundNone;
        public static System.Drawing.Bitmap SoundNoneDim => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SoundNoneDim;
        public static System.Drawing.Bitmap Speakers => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Speakers;
        public static System.Drawing.Bitmap SpeakersDim => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SpeakersDim;
        public static System.Drawing.Bitmap Status => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Status;
        public static System.Drawing.Bitmap StatusRed => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_StatusRed;
        public static System.Drawing.Bitmap Summary => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Summary;
        public static System.Drawing.Bitmap SwitchOn1bpp => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SwitchOn1bpp;
        /// <summary>
        /// The SwitchTimeScalesTo family follows the same pattern as the ShowWorkTimeOnly family
        /// above: a base name, a Green variant and an s variant, each a separate property with its
        /// own resource member.
        /// </summary>
        public static System.Drawing.Bitmap SwitchTimeScalesTo => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SwitchTimeScalesTo;
        public static System.Drawing.Bitmap SwitchTimeScalesToGreen => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SwitchTimeScalesToGreen;
        public static System.Drawing.Bitmap SwitchTimeScalesTos => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_SwitchTimeScalesTos;
        public static System.Drawing.Bitmap Table => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Table;
        public static System.Drawing.Bitmap TableExcel => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_TableExcel;
        public static System.Drawing.Bitmap TableKey => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_TableKey;
        public static System.Drawing.Bitmap TableMultiple => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_TableMultiple;
        public static System.Drawing.Bitmap TableRelationship => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_TableRelationship;
        public static System.Drawing.Bitmap TableSelectColumn => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_TableSelectColumn;
        public static System.Drawing.Bitmap Team => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Team;
        public static System.Drawing.Bitmap TextBox => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_TextBox;
        public static System.Drawing.Bitmap TextBoxDim => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_TextBoxDim;
        public static System.Drawing.Bitmap TextSignature => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_TextSignature;
        public static System.Drawing.Bitmap Time => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Time;
        public static System.Drawing.Bitmap Time1bpp => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Time1bpp;
        public static System.Drawing.Bitmap TimeAlt => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_TimeAlt;
        public static System.Drawing.Bitmap TimeLineView => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_TimeLineView;
        public static System.Drawing.Bitmap Undo => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Undo;
        public static System.Drawing.Bitmap VertSpaceConcatenate => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_VertSpaceConcatenate;
        public static System.Drawing.Bitmap VertSpaceDecrease => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_VertSpaceDecrease;
        public static System.Drawing.Bitmap VertSpaceIncrease => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_VertSpaceIncrease;
        public static System.Drawing.Bitmap VertSpaceMakeEqual => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_VertSpaceMakeEqual;
        /// <summary>
        /// Windows is only an image property here. Because this class sits inside a WinForms
        /// project, code added to it that means the System.Windows namespace has to write the
        /// namespace out in full.
        /// </summary>
        public static System.Drawing.Bitmap Windows => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Windows;
        public static System.Drawing.Bitmap World => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_World;
        public static System.Drawing.Bitmap Zoom100 => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Zoom100;
        public static System.Drawing.Bitmap ZoomIn => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ZoomIn;
        public static System.Drawing.Bitmap ZoomOut => IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_ZoomOut;

        /// <summary>
        /// Returns a lazy sequence of name and image pairs, one for each property that
        /// IxdaTor.Util.TypeExtensions.GetPropertiesOfType returns for this type and
        /// typeof(Bitmap). Because the body uses yield return, nothing runs until the result is
        /// enumerated. Enumerating it a second time calls the helper and every getter again. The
        /// first tuple item is the C# property name, so any pair's name can be passed straight back
        /// to GetByName to get the same property's value.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<(string, System.Drawing.Bitmap)> GetAll()
        {
            // The pairs come out in whatever order the helper returns the properties. A caller
            // that shows them in a list and needs a stable order has to sort them itself, for
            // example by the name item.
            foreach (System.Reflection.PropertyInfo property in IxdaTor.Util.TypeExtensions.GetPropertiesOfType(typeof(IxdaTor.TimeAndAttendance.WinForms.Bitmap16x16), typeof(System.Drawing.Bitmap)))
            {
                // GetValue(null) is valid because every property here is static. Each yielded pair
                // runs that property's getter once, so a full enumeration reads Resources once per
                // named property. The cast throws InvalidCastException if a returned property's
                // value is not a Bitmap; a null value passes through the cast unchanged.
                yield return (property.Name, (System.Drawing.Bitmap)property.GetValue(null));
            }
        }

        /// <summary>
        /// Returns the current value of the public static property whose name equals name exactly.
        /// For example, GetByName("Save") reads the Save property, which forwards to
        /// Resources.Bitmap16x16_Save. Only properties match: GetByName("Null") returns the shared
        /// blank image, while GetByName("GetAll") finds nothing because GetAll is a method.
        /// </summary>
        public static System.Drawing.Bitmap GetByName(string name)
        {
            // GetProperty with no binding flags searches public instance and static members,
            // matching names case-sensitively. It returns null when no property has that name, and
            // throws ArgumentNullException when name itself is null.
            var propertyInfo = typeof(Bitmap16x16).GetProperty(name);
            // When the name is unknown, propertyInfo is null and this call throws
            // NullReferenceException, so a bad name never produces a null Bitmap. Callers that
            // take names from settings or user input can check them first against the names GetAll
            // yields. Unlike GetAll, this does not cast through a type filter, so the value is
            // cast to Bitmap directly.
            return (System.Drawing.Bitmap)propertyInfo.GetValue(null);
        }

        /// <summary>
        /// Unlike the named properties, this is a get-only auto-property with an initializer. One
        /// 16x16 Bitmap is created when the type initializes, and that same instance is returned on
        /// every read. Because it is shared, a caller that draws on it or disposes it changes it
        /// for every later caller, including GetByName("Null").
        /// </summary>
        public static System.Drawing.Bitmap Null { get; } = new System.Drawing.Bitmap(16, 16);
    }
}
