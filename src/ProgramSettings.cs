/*
 * Holds process-wide program settings in static fields and fills them in two stages. The static
 * field initializers build the LookupTable, SmsSections and BarcodePatterns arrays from
 * StringTable.Lookup2 results during type initialization. LoadSettings must be called explicitly
 * to set the directories, texts, software selection and visual parameters, and to replace
 * UserAccess.AccessForms with a freshly numbered set of access entries. AddSettingsTabs then
 * builds settings tab pages on a TabControl the caller supplies, choosing which pages to add from
 * DatabaseHelper.IsLocalMode. Every member is static, so the values LoadSettings writes are seen
 * by every later reader in the process.
 */
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using ValdaLor.Classes;
using static ValdaLor.Classes.Constants;
using Database.Maintenance;
using StringTable2;

namespace AppState
{
    /// <summary>
    /// The class is static and has no static constructor, so its array field initializers run as
    /// part of type initialization, before any of its static fields is first used. An exception
    /// thrown from StringTable.Lookup2 while those arrays are built would surface as a
    /// TypeInitializationException on that first use. Fields that only LoadSettings assigns keep
    /// their defaults (null, false, zero or the default enum value) until it runs.
    /// </summary>
    static class ProgramSettings
    {
        #region <Parameters and Variables>

        #region Directories

        // EXE Root
        public static string AppDirectory;

        // User Data Root
        public static string ConfigDirectory;

        #endregion

        #region Texts

        /// <summary>
        /// Each text field from here down to LookupTextNineteen stays null until LoadSettings runs.
        /// LoadSettings writes every one of them, either from StringTable.Lookup2 or as an empty
        /// string, so after that call none of them is null.
        /// </summary>
        public static string ProgramName;
        public static string ProgramTitle;
        public static string ProgramDescription;
        public static string MakerName;
        public static string DatabaseName;
        /// <summary>
        /// LoadSettings assigns the empty string literal here, not a looked-up value, so this field
        /// reads as empty rather than null once settings are loaded.
        /// </summary>
        public static string EmptyText;
        public static string LookupTextSix;
        public static string LookupTextSeven;
        public static string LookupTextEight;
        public static string LookupTextNine;
        /// <summary>
        /// This is a flag placed among the texts. LoadSettings sets it to true, and no other method
        /// in this class writes it.
        /// </summary>
        public static bool IsFirstRunEnabled;
        public static string LookupTextTen;
        /// <summary>
        /// LoadSettings sets this flag to true, in the same block that clears the two server texts
        /// below.
        /// </summary>
        public static bool IsSettingsVisible;
        /// <summary>
        /// LoadSettings assigns an empty string to this field and to ServerDatabaseName, so both
        /// read as empty rather than null afterwards.
        /// </summary>
        public static string ServerProgramName;
        public static string ServerDatabaseName;
        /// <summary>
        /// LoadSettings sets this field and LookupTextFourteen to empty strings, while
        /// LookupTextFifteen and LookupTextSixteen receive looked-up values in the same block.
        /// </summary>
        public static string LookupTextThirteen;
        public static string LookupTextFourteen;
        public static string LookupTextFifteen;
        public static string LookupTextSixteen;
        public static string LookupTextSeventeen;
        public static string LookupTextEighteen;
        public static string LookupTextNineteen;

        #endregion

        #region Software Parameters

        /// <summary>
        /// This is assigned from a generated project resource in LoadSettings and stays null before
        /// that call.
        /// </summary>
        public static Bitmap ProgramIcon;

        /// <summary>
        /// This holds the default enum value until LoadSettings assigns a fixed member of
        /// Softwares. No method here reads it back.
        /// </summary>
        public static Softwares SelectedSoftware;

        /// <summary>
        /// Like SelectedSoftware, this holds the enum default until LoadSettings picks a fixed
        /// member of SoftwareGroups.
        /// </summary>
        public static SoftwareGroups SelectedSoftwareGroup;

        /// <summary>
        /// The value is zero until LoadSettings sets it to 14f.
        /// </summary>
        public static float HeaderFontSize;

        /// <summary>
        /// This is the default Color until LoadSettings assigns SoftwareColors.Red.
        /// </summary>
        public static Color AccentColor;

        #endregion

        /// <summary>
        /// These three flags start out false. They are plain public fields, so other code may
        /// change them at any time. AddSettingsTabs decides which pages to add from
        /// DatabaseHelper.IsLocalMode alone, not from these flags.
        /// </summary>
        public static bool IsPatternTabHidden = false;
        public static bool IsFactorTabHidden = false;
        public static bool IsMovadianTabHidden = false;

        /// <summary>
        /// A reader indexing this array depends on positions, so the empty strings hold slots and
        /// keep each looked-up entry at a fixed index. Indices 0 to 3 are empty, and the first
        /// looked-up entry sits at index 4. Inserting or removing any element, empty or not, shifts
        /// every later index. The empty slots are "" rather than null, so a reader gets an empty
        /// string there. The initializer is wrapped in unchecked because some key expressions
        /// overflow Int32. The subtraction of a negative value at index 17 is one example. As
        /// constant expressions these would otherwise be rejected at compile time; under unchecked
        /// they wrap.
        /// </summary>
        public static string[] LookupTable = unchecked(new string[]
        {
            "", "", "", "",
            StringTable.Lookup2(-(1710557888) ^ -1710604372),
            StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935521549),
            StringTable.Lookup2(~-634742482 ^ 634635707),
            "", "",
            StringTable.Lookup2(730095703 ^ 730093623),
            "",
            StringTable.Lookup2(1038698295 ^ 1039131829),
            StringTable.Lookup2(930200866 ^ 930553532),
            StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558537633),
            StringTable.Lookup2(1814884123 ^ 1814711509),
            StringTable.Lookup2(722281374 + 97391484 ^ 819662670),
            StringTable.Lookup2(1348571757 ^ 1348940175),
            StringTable.Lookup2(1575336451 - -1123671648 ^ -1596376165),
            StringTable.Lookup2(2083407048 ^ 2083053784),
            StringTable.Lookup2(1926490467 ^ 1926581569),
            StringTable.Lookup2(-1246767378 << 1 ^ 1800997264),
            StringTable.Lookup2(1818851914 >> 1 ^ 909253025),
            StringTable.Lookup2(~-2065560286 ^ 2065651895),
            "", "", "", "",
            StringTable.Lookup2(-664621423 ^ -664523075),
            StringTable.Lookup2(-1116577348 ^ -1116680840),
            StringTable.Lookup2(-812114351 << 6 ^ -436129654),
            StringTable.Lookup2(491623126 - -305845115 ^ 797885113),
            StringTable.Lookup2(228443958 ^ 228458206),
            StringTable.Lookup2(~-426912845 ^ 427067724),
            StringTable.Lookup2(41454543 + -1413993817 ^ -1372187840),
            "", "", "", "", "", "", "", "", "", "",
            StringTable.Lookup2(-729601527 ^ -729444485),
            StringTable.Lookup2(-2031213979 - -1845085182 ^ -186563607),
            "", "", "", "", "", "", "", "", "", "", "",
            "", "", "", "", "", "", "", "", "", "", "",
            StringTable.Lookup2(-671886171 ^ -671780601),
            StringTable.Lookup2(1365481352 ^ 1365586514),
            StringTable.Lookup2(-1432625342 ^ -1432520348),
            StringTable.Lookup2(-563132768 - 1605609968 ^ 2126226450),
            StringTable.Lookup2(1146942448 ^ 1146932042),
            "", "", "", "", "", "", "",
            StringTable.Lookup2(-1432625342 ^ -1432520418),
            StringTable.Lookup2(-1731314867 << 2 ^ 1665026880),
            StringTable.Lookup2(65346761 >> 1 ^ 32778404),
            StringTable.Lookup2(1883453594 ^ 1883611030),
            "",
            StringTable.Lookup2(334087815 << 3 ^ -1622633722),
            "",
            StringTable.Lookup2(-794325316 ^ -794744376),
            "",
            StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573258257),
            "", "",
            StringTable.Lookup2(-2012406903 ^ -2012496785)
        });

        /// <summary>
        /// Each SMSSection receives an integer followed by two looked-up strings. The integers are
        /// unique but follow neither array order nor a contiguous range. Index 0 carries 3, index 1
        /// carries 1, index 2 carries 2, and the run continues 44, 43, 46, 45, 37 and so on up to
        /// 52, with 50 absent. Finding a section by its number therefore needs a search of the
        /// array rather than indexing by that number. Adding an entry means choosing an integer not
        /// already used.
        /// </summary>
        public static ValdaLor.Code.SMSSection[] SmsSections = unchecked(new ValdaLor.Code.SMSSection[]
        {
            new ValdaLor.Code.SMSSection(3,
                StringTable.Lookup2(1655295272 ^ 1655661886),
                StringTable.Lookup2(-700508925 << 3 ^ -1308753828)),

            new ValdaLor.Code.SMSSection(1,
                StringTable.Lookup2(573681882 << 4 ^ 588858862),
                StringTable.Lookup2(244919069 ^ 245334909)),

            new ValdaLor.Code.SMSSection(2,
                StringTable.Lookup2(~-426912845 ^ 426796050),
                StringTable.Lookup2(387309567 << 6 ^ -982427744)),

            new ValdaLor.Code.SMSSection(44,
                StringTable.Lookup2(1348571757 ^ 1348721323),
                StringTable.Lookup2(1334450061 ^ 1334624005)),

            new ValdaLor.Code.SMSSection(43,
                StringTable.Lookup2(-(1149881379) ^ -1149994121),
                StringTable.Lookup2(1926490467 ^ 1926578667)),

            new ValdaLor.Code.SMSSection(46,
                StringTable.Lookup2(297763347 ^ 297650841),
                StringTable.Lookup2(1598480113 << 3 ^ -97493016)),

            new ValdaLor.Code.SMSSection(45,
                StringTable.Lookup2(~-1491170171 ^ 1491287008),
                StringTable.Lookup2(-(1149881379) ^ -1150248003)),

            new ValdaLor.Code.SMSSection(37,
                StringTable.Lookup2(-794325316 ^ -794441452),
                StringTable.Lookup2(297763347 ^ 297347769)),

            new ValdaLor.Code.SMSSection(38,
                StringTable.Lookup2(-2012406903 ^ -2012401899),
                StringTable.Lookup2(387941899 ^ 387526361)),

            new ValdaLor.Code.SMSSection(39,
                StringTable.Lookup2(-671886171 ^ -672031609),
                StringTable.Lookup2(244919069 ^ 245334967)),

            new ValdaLor.Code.SMSSection(40,
                StringTable.Lookup2(-1366920404 ^ -1367328218),
                StringTable.Lookup2(348852848 ^ 349027034)),

            new ValdaLor.Code.SMSSection(47,
                StringTable.Lookup2(~-1844887625 ^ 1844742078),
                StringTable.Lookup2(1992409283 + 810777029 ^ -1491889630)),

            new ValdaLor.Code.SMSSection(48,
                StringTable.Lookup2(-(1725192970) ^ -1725305428),
                StringTable.Lookup2(-(634888021) ^ -634467925)),

            new ValdaLor.Code.SMSSection(49,
                StringTable.Lookup2(-412943771 >> 3 ^ -51505602),
                StringTable.Lookup2(686290097 + 1045331550 ^ 1731254799)),

            new ValdaLor.Code.SMSSection(51,
                StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415402168),
                StringTable.Lookup2(1073497069 ^ 1073408749)),

            new ValdaLor.Code.SMSSection(52,
                StringTable.Lookup2(-(-1107389721) ^ 1107502253),
                StringTable.Lookup2(-1170450040 ^ -1170542456)),

            new ValdaLor.Code.SMSSection(41,
                StringTable.Lookup2(-794325316 ^ -794442142),
                StringTable.Lookup2(~1937898827 ^ -1938248816)),

            new ValdaLor.Code.SMSSection(42,
                StringTable.Lookup2(1249911370 ^ 1250060988),
                StringTable.Lookup2(573681882 << 4 ^ 589145280))
        });

        /// <summary>
        /// The patterns are listed with first arguments 12, 0, then 1 through 6, then 8 through 11;
        /// 7 does not occur. The entry for 12 comes first and is the only one whose last argument
        /// is 1001; every other entry passes 1. As with SmsSections, the first argument is not the
        /// array position: index 0 holds 12 and index 8 holds 8. A lookup by that number must
        /// search the array.
        /// </summary>
        public static ValdaLor.Code.Pattern[] BarcodePatterns = unchecked(new ValdaLor.Code.Pattern[]
        {
            new ValdaLor.Code.Pattern(12,
                StringTable.Lookup2(-671886171 ^ -672052959),
                StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2086751771),
                StringTable.Lookup2(-575178223 ^ -575548531),
                1001),

            new ValdaLor.Code.Pattern(0,
                StringTable.Lookup2(-(-994077217) ^ 994192777),
                StringTable.Lookup2(686290097 + 1045331550 ^ 1731254955),
                StringTable.Lookup2(1073497069 ^ 1073408599),
                1),

            new ValdaLor.Code.Pattern(1,
                StringTable.Lookup2(1728190951 ^ 1728195963),
                StringTable.Lookup2(545179590 ^ 544763396),
                StringTable.Lookup2(1598480113 << 3 ^ -97493454),
                1),

            new ValdaLor.Code.Pattern(2,
                StringTable.Lookup2(-442908773 ^ -442763335),
                StringTable.Lookup2(-2028777786 >> 6 ^ -31791901),
                StringTable.Lookup2(1883453594 ^ 1883607328),
                1),

            new ValdaLor.Code.Pattern(3,
                StringTable.Lookup2(~-2065560286 ^ 2065675563),
                StringTable.Lookup2(-(634888021) ^ -634468005),
                StringTable.Lookup2(867187413 ^ 867603311),
                1),

            new ValdaLor.Code.Pattern(4,
                StringTable.Lookup2(-522773462 ^ -522889872),
                StringTable.Lookup2(2119356491 ^ 2119465539),
                StringTable.Lookup2(-884483533 + -407305430 ^ -1291422489),
                1),

            new ValdaLor.Code.Pattern(5,
                StringTable.Lookup2(-139598377 - -700042719 ^ 560331460),
                StringTable.Lookup2(-664621423 ^ -664533873),
                StringTable.Lookup2(1984809768 ^ 1984651922),
                1),

            new ValdaLor.Code.Pattern(6,
                StringTable.Lookup2(867187413 ^ 867602657),
                StringTable.Lookup2(1575336451 - -1123671648 ^ -1596378573),
                StringTable.Lookup2(-442758292 << 4 ^ 1506156410),
                1),

            new ValdaLor.Code.Pattern(8,
                StringTable.Lookup2(-764666117 ^ -764520591),
                StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558539389),
                StringTable.Lookup2(421746434 ^ 421920440),
                1),

            new ValdaLor.Code.Pattern(9,
                StringTable.Lookup2(491623126 - -305845115 ^ 797585381),
                StringTable.Lookup2(2119356491 ^ 2119465525),
                StringTable.Lookup2(~595789524 ^ -595963759),
                1),

            new ValdaLor.Code.Pattern(10,
                StringTable.Lookup2(-1896047627 >> 3 ^ -237422104),
                StringTable.Lookup2(-1517188674 ^ -1516821756),
                StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558540193),
                1),

            new ValdaLor.Code.Pattern(11,
                StringTable.Lookup2(-139598377 - -700042719 ^ 560017370),
                StringTable.Lookup2(-442758292 << 4 ^ 1506155536),
                StringTable.Lookup2(~1950041113 ^ -1950215588),
                1)
        });

        #endregion

        #region <Self Defined Functions>

        /// <summary>
        /// This must run before any code reads the directory, text, icon, software or colour
        /// fields, because they keep their defaults until it does. Each call overwrites every field
        /// it touches and replaces UserAccess.AccessForms with a new array. It returns the string
        /// it stores in LookupTextEight.
        /// </summary>
        public static string LoadSettings() {
            // Both directories are derived from the running executable's full path.
            // Path.GetDirectoryName strips the file name, so AppDirectory and ConfigDirectory end
            // up holding the same folder. Anything that treats ConfigDirectory as the place to
            // write its files will write next to the executable.
            AppDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            ConfigDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // The group and software are set to fixed enum members here, not read from any stored
            // setting. Every call therefore leaves the same selection in place.
            SelectedSoftwareGroup = SoftwareGroups.Accounting;
            SelectedSoftware = Softwares.AccountingPlus;

            // Only the evaluated Int32 of each key expression reaches Lookup2, not the way it is
            // written. An expression can be rewritten only if it produces exactly the same 32-bit
            // value, including any wrap-around.
            ProgramName = StringTable.Lookup2(561009114 ^ 561432912);
            ProgramTitle = StringTable.Lookup2(-761878056 >> 2 ^ -190631226);
            ProgramDescription = StringTable.Lookup2(421746434 ^ 421908468);
            // unchecked here and on the similar lines below wraps an addition or subtraction on
            // overflow instead of raising an error. This matches the unchecked context around the
            // static array initializers above.
            MakerName = StringTable.Lookup2(unchecked(-464329321 + 1110244882) ^ 645898433);
            DatabaseName = StringTable.Lookup2(1585647607 ^ 1585813179);
            // This is the only text in this group that is not looked up; it is a literal empty
            // string.
            EmptyText = "";
            LookupTextSix = StringTable.Lookup2(unchecked(-(1725192970)) ^ -1725191324);
            LookupTextSeven = StringTable.Lookup2(324725232 ^ -1191572174 ^ -1415465002);
            // The value stored here is read back at the end of the method and returned.
            LookupTextEight = StringTable.Lookup2(228443958 ^ 228286040);
            LookupTextNine = StringTable.Lookup2(unchecked(1418345285 + -1906453591) ^ -487680146);
            // The flag is set to true on every call, so a later call to LoadSettings resets it
            // even if other code cleared it in between.
            IsFirstRunEnabled = true;
            LookupTextTen = StringTable.Lookup2(unchecked(686290097 + 1045331550) ^ 1731259051);
            LookupTextSeventeen = StringTable.Lookup2(-1366920404 ^ -1367283056);
            LookupTextEighteen = StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126316902);
            LookupTextNineteen = StringTable.Lookup2(-1125710762 ^ -1126064730);

            // The icon is taken from the generated Properties.Resources class of the project.
            ProgramIcon = EasyAccPlusServer.Properties.Resources.EasyAccPlusServer_64;
            // This fixes the header size at 14f on every call. It does not depend on the selected
            // software or group.
            HeaderFontSize = 14f;
            AccentColor = SoftwareColors.Red;

            // These assignments are independent of each other and of the fields set above, so
            // their order carries no meaning.
            IsSettingsVisible = true;
            ServerProgramName = "";
            ServerDatabaseName = "";
            LookupTextThirteen = "";
            LookupTextFourteen = "";
            // These two are the only texts in this block that receive looked-up values; the four
            // assignments before them set a flag and empty strings.
            LookupTextFifteen = StringTable.Lookup2(~1950041113 ^ -1950211602);
            LookupTextSixteen = StringTable.Lookup2(742088190 ^ 742246354);

            // The access levels combine as bit flags. fullAccess is 15, binary 1111, with all four
            // low bits set. basicAccess is 1 (0001) and extraAccess is 4 (0100). The one entry
            // passing basicAccess | extraAccess gets 5 (0101): the basic and extra bits, without
            // the 2 and 8 bits that fullAccess also carries.
            int fullAccess = 15;
            int basicAccess = 1;
            int extraAccess = 4;
            // formId is post-incremented inside each constructor call. C# evaluates array
            // initializer elements left to right, so the first AccessForm gets 1 and the second
            // gets 2. Each id equals its entry's position in the array plus one. Moving, inserting
            // or removing an entry renumbers every entry after it. After the array is built,
            // formId is one past the last id and is not used again.
            int formId = 1;

            // This replaces the whole UserAccess.AccessForms array. Code holding a reference to
            // the previous array keeps seeing the old entries. Three entries pass an empty string
            // as their first argument instead of a looked-up value. One entry passes the same
            // lookup key for its first and second arguments, so both get the same string.
            UserAccess.AccessForms = unchecked(new AccessForm[]
            {
                new AccessForm(formId++, StringTable.Lookup2(-1612147698 ^ -1612002098), StringTable.Lookup2(991211718 >> 6 ^ 15600131), StringTable.Lookup2(-1902196576 >> 5 ^ -59348173), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-575178223 ^ -575331599), StringTable.Lookup2(548073628 ^ 547924092), StringTable.Lookup2(561009114 ^ 561433496), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(421746434 ^ 421596680), StringTable.Lookup2(~83055647 ^ -82906390), StringTable.Lookup2(-1432625342 ^ -1432533736), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1255741211 ^ -1255886397), StringTable.Lookup2(-118033059 ^ -118182789), StringTable.Lookup2(-(-1107389721) ^ 1107818357), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(357530169 ^ 357376891), StringTable.Lookup2(-(1149881379) ^ -1149998433), StringTable.Lookup2(-2070808395 + 921730308 ^ -1148915771), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(387309567 << 6 ^ -982145376), StringTable.Lookup2(-1125710762 ^ -1125819082), StringTable.Lookup2(-603101847 ^ -1603503916 ^ 2087159603), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(1875642110 >> 1 ^ 937712379), StringTable.Lookup2(-2031213979 - -1845085182 ^ -186269721), StringTable.Lookup2(~-2065560286 ^ 2065393779), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1246767378 << 1 ^ 1801319536), StringTable.Lookup2(722281374 + 97391484 ^ 819556022), StringTable.Lookup2(545179590 ^ 544759050), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(~83055647 ^ -82906582), StringTable.Lookup2(491623126 - -305845115 ^ 797589403), StringTable.Lookup2(691132387 ^ 691490069), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1455774207 ^ -1455882267), StringTable.Lookup2(-2070808395 + 921730308 ^ -1149227939), StringTable.Lookup2(227547877 >> 5 ^ 6953925), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(1442047641 ^ 1442151859), StringTable.Lookup2(-1834888706 ^ -1834530092), StringTable.Lookup2(-575178223 ^ -575545021), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(555039978 + 1117945169 ^ 1672863793), StringTable.Lookup2(-464329321 + 1110244882 ^ 645773731), StringTable.Lookup2(-(1710557888) ^ -1710461386), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(573681882 << 4 ^ 588863368), StringTable.Lookup2(~-2065560286 ^ 2065672437), StringTable.Lookup2(-764666117 ^ -764770957), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1334629016 ^ -1334741206), StringTable.Lookup2(-1432625342 ^ -1432779520), StringTable.Lookup2(-(-994077217) ^ 994244539), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-(1725192970) ^ -1725301102), StringTable.Lookup2(-533453086 ^ -533300090), StringTable.Lookup2(41454543 + -1413993817 ^ -1372443684), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-794325316 ^ -794438598), StringTable.Lookup2(1926490467 ^ 1926345701), StringTable.Lookup2(-1125710762 ^ -1126064138), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(380356943 ^ 380212199), StringTable.Lookup2(387941899 ^ 387832995), StringTable.Lookup2(686290097 + 1045331550 ^ 1731258555), basicAccess | extraAccess),
                new AccessForm(formId++, StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558289615), StringTable.Lookup2(387941899 ^ 387833055), StringTable.Lookup2(991211718 >> 6 ^ 15386897), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-2056243023 ^ -2056101309), StringTable.Lookup2(~1950041113 ^ -1949900524), StringTable.Lookup2(-(1326812496) ^ -1326651048), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-442758292 << 4 ^ 1505947086), StringTable.Lookup2(1642814435 ^ 1642660077), StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573271627), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(1073497069 ^ 1073617091), StringTable.Lookup2(-2070451564 ^ -2070597190), StringTable.Lookup2(~-2065560286 ^ 2065395393), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(691132387 ^ 691244211), StringTable.Lookup2(1078350760 ^ 1078200568), StringTable.Lookup2(-1834888706 ^ -1834529340), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-(-1107389721) ^ 1107506795), StringTable.Lookup2(-1255741211 ^ -1255885929), StringTable.Lookup2(1038698295 ^ 1039129435), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1116577348 ^ -1116718560), StringTable.Lookup2(1073497069 ^ 1073617009), StringTable.Lookup2(-1896047627 >> 3 ^ -237118816), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(742088190 ^ 741934656), StringTable.Lookup2(-533453086 ^ -533299876), StringTable.Lookup2(1038698295 ^ 1039129523), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(~1950041113 ^ -1949900794), StringTable.Lookup2(555039978 + 1117945169 ^ 1672864219), StringTable.Lookup2(1073497069 ^ 1073644769), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-729601527 ^ -729714189), StringTable.Lookup2(1655295272 ^ 1655412434), StringTable.Lookup2(228443958 ^ 228285356), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-2056243023 ^ -2056100691), StringTable.Lookup2(421746434 ^ 421595934), StringTable.Lookup2(-1125710762 ^ -1126065952), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(1875642110 >> 1 ^ 937713479), StringTable.Lookup2(1883453594 ^ 1883333794), StringTable.Lookup2(1418345285 + -1906453591 ^ -487929422), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(1883453594 ^ 1883333826), StringTable.Lookup2(-522773462 ^ -522895246), StringTable.Lookup2(1926490467 ^ 1926311661), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-118033059 ^ -118183639), StringTable.Lookup2(1585647607 ^ 1585533827), StringTable.Lookup2(~-673457799 ^ 673364560), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-(-1878420041) ^ 1878275807), StringTable.Lookup2(-1834888706 ^ -1834775192), StringTable.Lookup2(1585647607 ^ 1585812231), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-794325316 ^ -794439162), StringTable.Lookup2(-(1149881379) ^ -1149997209), StringTable.Lookup2(-2070808395 + 921730308 ^ -1148917589), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(387941899 ^ 387832543), StringTable.Lookup2(2083407048 ^ 2083264540), StringTable.Lookup2(-1116577348 ^ -1116406636), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(730095703 ^ 730217633), StringTable.Lookup2(561009114 ^ 561122604), StringTable.Lookup2(991211718 >> 6 ^ 15388669), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-728225929 + -839235714 ^ -1567607833), StringTable.Lookup2(-1517188674 ^ -1517038420), StringTable.Lookup2(686290097 + 1045331550 ^ 1731259997), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1517188674 ^ -1517038452), StringTable.Lookup2(387941899 ^ 387832633), StringTable.Lookup2(-1837293849 ^ 809648812 ^ -1573273297), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(1585647607 ^ 1585533603), StringTable.Lookup2(-671886171 ^ -672036367), StringTable.Lookup2(-(1710557888) ^ -1710462918), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(228443958 ^ 228563526), StringTable.Lookup2(348852848 ^ 348737280), StringTable.Lookup2(686290097 + 1045331550 ^ 1731476425), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-2012406903 ^ -2012264935), StringTable.Lookup2(2083407048 ^ 2083264856), StringTable.Lookup2(-522773462 ^ -522890112), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(387941899 ^ 387832767), StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935231465), StringTable.Lookup2(65346761 >> 1 ^ 32773108), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(~1950041113 ^ -1949899202), StringTable.Lookup2(1984809768 ^ 1984927472), StringTable.Lookup2(1442047641 ^ 1442151209), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(~83055647 ^ -82905570), StringTable.Lookup2(-(1725192970) ^ -1725302520), StringTable.Lookup2(930200866 ^ 930346028), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(1642814435 ^ 1642661313), StringTable.Lookup2(-1246767378 << 1 ^ 1801319422), StringTable.Lookup2(-328072437 ^ -328185283), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1170450040 ^ -1170339892), StringTable.Lookup2(-1731314867 << 2 ^ 1664791408), StringTable.Lookup2(~1660557078 ^ -1660717767), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-(634888021) ^ -634871449), StringTable.Lookup2(294726543 ^ -1062654092 ^ -784808649), StringTable.Lookup2(1073497069 ^ 1073512989), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-442908773 ^ -442768897), StringTable.Lookup2(2083407048 ^ 2083265196), StringTable.Lookup2(-1731314867 << 2 ^ 1664774358), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(228443958 ^ 228563390), StringTable.Lookup2(-1731314867 << 2 ^ 1664791484), StringTable.Lookup2(-826427665 ^ -826332709), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(421746434 ^ 421595574), StringTable.Lookup2(-1255741211 ^ -1255885231), StringTable.Lookup2(-884483533 + -407305430 ^ -1291697661), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(421746434 ^ 421595618), StringTable.Lookup2(-794325316 ^ -794439588), StringTable.Lookup2(334087815 << 3 ^ -1622365406), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-(1710557888) ^ -1710708154), StringTable.Lookup2(1992409283 + 810777029 ^ -1491638898), StringTable.Lookup2(-2010080951 ^ -2009974215), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(1418345285 + -1906453591 ^ -487960120), StringTable.Lookup2(-466206838 ^ -466329428), StringTable.Lookup2(-328072437 ^ -327901461), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(534317242 + 240422650 ^ 774883582), StringTable.Lookup2(-1532040164 ^ -1532185770), StringTable.Lookup2(1598480113 << 3 ^ -97228800), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(686290097 + 1045331550 ^ 1731472501), StringTable.Lookup2(357530169 ^ 357377347), StringTable.Lookup2(297763347 ^ 297606651), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(348852848 ^ 348736960), StringTable.Lookup2(-1532040164 ^ -1532185684), StringTable.Lookup2(380356943 ^ 380458827), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(1598480113 << 3 ^ -97212326), StringTable.Lookup2(-1627274707 << 2 ^ 2080724838), StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491746610), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-607325066 ^ -607218576), StringTable.Lookup2(-1116577348 ^ -1116732998), StringTable.Lookup2(-1170450040 ^ -1170552910), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-442758292 << 4 ^ 1505941222), StringTable.Lookup2(-247109128 ^ -247002658), StringTable.Lookup2(-466206838 ^ -466313390), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(~-673457799 ^ 673597122), StringTable.Lookup2(-466206838 ^ -466329650), StringTable.Lookup2(-764666117 ^ -764493825), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-764666117 ^ -764510561), StringTable.Lookup2(-190555045 >> 5 ^ -5815674), StringTable.Lookup2(297763347 ^ 297607971), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(1035446637 ^ -1409116110 ^ -1850256937), StringTable.Lookup2(-328072437 ^ -328178813), StringTable.Lookup2(-(-1107389721) ^ 1107545207), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1246767378 << 1 ^ 1801309556), StringTable.Lookup2(1655295272 ^ 1655418240), StringTable.Lookup2(-442908773 ^ -442555959), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(348852848 ^ 348746430), StringTable.Lookup2(-190555045 >> 5 ^ -5815764), StringTable.Lookup2(-(-994077217) ^ 994233971), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-2012406903 ^ -2012251291), StringTable.Lookup2(491623126 - -305845115 ^ 797574845), StringTable.Lookup2(-1334629016 ^ -1334736612), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-563132768 - 1605609968 ^ 2126118306), StringTable.Lookup2(1078350760 ^ 1078211258), StringTable.Lookup2(-1489958871 ^ -1489785613), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(1146942448 ^ 1147048642), StringTable.Lookup2(-1255741211 ^ -1255896617), StringTable.Lookup2(~83055647 ^ -82964710), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-764666117 ^ -764510291), StringTable.Lookup2(-(634888021) ^ -634781187), StringTable.Lookup2(347806221 + -1436245487 ^ -1088612216), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-664621423 ^ -664743955), StringTable.Lookup2(545179590 ^ 545040058), StringTable.Lookup2(387309567 << 6 ^ -982164616), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(1488330827 ^ -2052301730 ^ -585309585), StringTable.Lookup2(-2010080951 ^ -2009725133), StringTable.Lookup2(1146942448 ^ 1146776942), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-2010080951 ^ -2009725045), StringTable.Lookup2(545179590 ^ 544758020), StringTable.Lookup2(-575178223 ^ -575544069), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1532040164 ^ -1532195456), StringTable.Lookup2(-1246767378 << 1 ^ 1801309248), StringTable.Lookup2(294726543 ^ -1062654092 ^ -784686679), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-2070451564 ^ -2070607024), StringTable.Lookup2(-2028777786 >> 6 ^ -31576833), StringTable.Lookup2(294726543 ^ -1062654092 ^ -784686743), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(1728190951 ^ 1728083977), StringTable.Lookup2(1984809768 ^ 1984932550), StringTable.Lookup2(-442908773 ^ -442819497), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(~-1844887625 ^ 1844748894), StringTable.Lookup2(-2031213979 - -1845085182 ^ -186284939), StringTable.Lookup2(-1348755488 + 1192421019 ^ -156491175), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935242849), StringTable.Lookup2(-729601527 ^ -729724875), StringTable.Lookup2(-1834888706 ^ -1834781186), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(545179590 ^ 545039776), StringTable.Lookup2(-2070808395 + 921730308 ^ -1149233185), StringTable.Lookup2(~-1491170171 ^ 1491325594), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(347806221 + -1436245487 ^ -1088561522), StringTable.Lookup2(-1078188147 ^ -1078049507), StringTable.Lookup2(41454543 + -1413993817 ^ -1372450740), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(~-1844887625 ^ 1844749050), StringTable.Lookup2(-466206838 ^ -466330312), StringTable.Lookup2(1883453594 ^ 1883348678), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1255741211 ^ -1255896521), StringTable.Lookup2(-764666117 ^ -764511191), StringTable.Lookup2(930200866 ^ 930554416), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(297763347 ^ 297656549), StringTable.Lookup2(-1952415950 + -415371723 ^ 1927024529), StringTable.Lookup2(65346761 >> 1 ^ 32772440), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(545179590 ^ 545039578), StringTable.Lookup2(-764666117 ^ -764510745), StringTable.Lookup2(9031849 ^ 9139479), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1731314867 << 2 ^ 1664781942), StringTable.Lookup2(742088190 ^ 741949116), StringTable.Lookup2(~-634742482 ^ 634896583), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(691132387 ^ 691254419), StringTable.Lookup2(387941899 ^ 387835259), StringTable.Lookup2(867187413 ^ 867365391), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1246767378 << 1 ^ 1801309770), StringTable.Lookup2(-1199303703 ^ -1199148929), StringTable.Lookup2(730095703 ^ 730252977), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-533453086 ^ -533314216), StringTable.Lookup2(~83055647 ^ -82917286), StringTable.Lookup2(-1125710762 ^ -1125800942), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558291953), StringTable.Lookup2(-1517188674 ^ -1517032876), StringTable.Lookup2(41454543 + -1413993817 ^ -1372182256), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(545179590 ^ 545039330), StringTable.Lookup2(1598480113 << 3 ^ -97217620), StringTable.Lookup2(-(-1878420041) ^ 1878062557), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-2028777786 >> 6 ^ -31577751), StringTable.Lookup2(1642814435 ^ 1642676145), StringTable.Lookup2(-1489958871 ^ -1489528853), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(421746434 ^ 421606264), StringTable.Lookup2(-2056243023 ^ -2056102709), StringTable.Lookup2(-1246767378 << 1 ^ 1801007656), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-728225929 + -839235714 ^ -1567618491), StringTable.Lookup2(-2056243023 ^ -2056102911), StringTable.Lookup2(2119356491 ^ 2119462999), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558291137), StringTable.Lookup2(1078350760 ^ 1078212466), StringTable.Lookup2(-2028777786 >> 6 ^ -31789823), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1532040164 ^ -1532196582), StringTable.Lookup2(-1952415950 + -415371723 ^ 1927022689), StringTable.Lookup2(1999451688 ^ -1784735234 ^ -491483252), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1896047627 >> 3 ^ -237111740), StringTable.Lookup2(-764666117 ^ -764511295), StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558537881), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-(1326812496) ^ -1326966804), StringTable.Lookup2(-(-1107389721) ^ 1107494981), StringTable.Lookup2(-1125710762 ^ -1126062874), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(41454543 + -1413993817 ^ -1372400650), StringTable.Lookup2(-1420702437 << 6 ^ -730782912), StringTable.Lookup2(-664621423 ^ -664531343), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(347806221 + -1436245487 ^ -1088562814), StringTable.Lookup2(28499137 ^ -1565596380 ^ -1558291335), StringTable.Lookup2(1585647607 ^ 1585819405), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(1984809768 ^ 1984933608), StringTable.Lookup2(-1420702437 << 6 ^ -730782976), StringTable.Lookup2(889421835 ^ 889528601), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-1627274707 << 2 ^ 2080730472), StringTable.Lookup2(1418345285 + -1906453591 ^ -487953614), StringTable.Lookup2(-1125710762 ^ -1126062726), fullAccess),
                new AccessForm(formId++, StringTable.Lookup2(-412943771 >> 3 ^ -51496270), StringTable.Lookup2(-864603854 ^ 1087625873 ^ -1935241635), StringTable.Lookup2(-581114260 << 3 ^ -354315736), basicAccess),
                new AccessForm(formId++, "", StringTable.Lookup2(-1457249936 ^ -1457109166), StringTable.Lookup2(930200866 ^ 930552896), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(~-2065560286 ^ 2065667303), StringTable.Lookup2(1418345285 + -1906453591 ^ -487954220), StringTable.Lookup2(-671886171 ^ -671779361), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-794325316 ^ -794433302), StringTable.Lookup2(-794325316 ^ -794433302), StringTable.Lookup2(-826427665 ^ -826444563), basicAccess),
                new AccessForm(formId++, "", StringTable.Lookup2(-190555045 >> 5 ^ -5815154), StringTable.Lookup2(548073628 ^ 548163888), basicAccess),
                new AccessForm(formId++, "", StringTable.Lookup2(-1457249936 ^ -1457109238), StringTable.Lookup2(-700508925 << 3 ^ -1309146048), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(2119356491 ^ 2119218893), StringTable.Lookup2(-1255741211 ^ -1255895453), StringTable.Lookup2(~-426912845 ^ 427068840), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(2083407048 ^ 2083267158), StringTable.Lookup2(712108258 ^ 712216188), StringTable.Lookup2(~-426912845 ^ 427069004), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(-729601527 ^ -729723727), StringTable.Lookup2(491623126 - -305845115 ^ 797573353), StringTable.Lookup2(348852848 ^ 349024338), basicAccess),
                new AccessForm(formId++, StringTable.Lookup2(1078350760 ^ 1078211952), StringTable.Lookup2(-1627274707 << 2 ^ 2080730732), StringTable.Lookup2(-1457249936 ^ -1457355998), basicAccess)
            });

            // This returns the field just assigned above, so the caller receives the same string
            // that LookupTextEight now holds.
            return LookupTextEight;
        }

        /// <summary>
        /// Pages are appended to TBCntrl.Controls after any pages it already holds; nothing is
        /// cleared first, so a second call adds a second set. In local mode only the network page
        /// is added. Otherwise five pages are added in the order pattern, factor, network, Movadian
        /// and price barcode, and their TabIndex values run 8 through 12 in that same order.
        /// </summary>
        public static void AddSettingsTabs(TabControl TBCntrl)
        {
            // This is the first of two checks of the same flag, placed on either side of the
            // network page. When all five pages are present, the network page always sits between
            // the factor page and the Movadian page.
            if (!DatabaseHelper.IsLocalMode)
            {
                // Every page built here uses the same 925 by 478 size. The inner control is docked
                // to Fill, so it takes the page's size as the TabControl lays the page out.
                TabPage page = new TabPage()
                {
                    Name = StringTable.Lookup2(351298583 << 5 ^ -1643503520),
                    Size = new System.Drawing.Size(925, 478),
                    TabIndex = 8,
                    Text = StringTable.Lookup2(-575178223 ^ -575547259),
                    UseVisualStyleBackColor = true,
                };

                // Every settings control is created, docked, initialized and only then added to
                // its page. Init therefore runs while the control has no parent. Nothing done
                // inside Init can rely on the page or the TabControl being attached yet.
                ValdaLor.SettingsUC.PatternSettings sms = new ValdaLor.SettingsUC.PatternSettings();
                (sms as Control).Dock = DockStyle.Fill;
                // Init is called once per control, right after docking. A new control instance is
                // created on every call to AddSettingsTabs.
                sms.Init();
                // The control is placed on the page before the page joins the TabControl.
                page.Controls.Add(sms);
                // The page is added to the TabControl last, after its control is in place, so it
                // arrives already populated.
                TBCntrl.Controls.Add(page);

                // The second page follows the same create, dock, Init and add sequence, with
                // TabIndex 9.
                TabPage page2 = new TabPage()
                {
                    Name = StringTable.Lookup2(1442047641 ^ 1442137143),
                    Size = new System.Drawing.Size(925, 478),
                    TabIndex = 9,
                    Text = StringTable.Lookup2(-1896047627 >> 3 ^ -237424196),
                    UseVisualStyleBackColor = true
                };

                // The cast to Control reaches the Dock property through the base type. The same
                // instance is used for the Init call and added to the page.
                ValdaLor.SettingsUC.FactorSettings fs = new ValdaLor.SettingsUC.FactorSettings();
                (fs as Control).Dock = DockStyle.Fill;
                // As with the pattern control, Init runs before the control has a parent.
                fs.Init();
                page2.Controls.Add(fs);
                // Once this page is added, the pattern and factor pages occupy the first two new
                // positions in TBCntrl.
                TBCntrl.Controls.Add(page2);
            }

            // This page is built whatever the mode. A TabControl in local mode receives only this
            // page, which still carries TabIndex 10 even though no pages with indices 8 and 9 were
            // added.
            TabPage netPage = new TabPage()
            {
                Name = StringTable.Lookup2(334087815 << 3 ^ -1622632734),
                Size = new System.Drawing.Size(925, 478),
                TabIndex = 10,
                Text = StringTable.Lookup2(~1950041113 ^ -1950213866),
                UseVisualStyleBackColor = true
            };

            // The network control goes through the same dock-then-Init order as the others.
            ValdaLor.SettingsUC.NetworkSettings net = new ValdaLor.SettingsUC.NetworkSettings();
            (net as Control).Dock = DockStyle.Fill;
            // Init runs before the control is added to netPage.
            net.Init();

            netPage.Controls.Add(net);
            // In local mode this is the only page the method adds, and the method's work ends
            // here.
            TBCntrl.Controls.Add(netPage);

            // This second check of IsLocalMode covers the last two pages, so local mode skips four
            // pages in total.
            if (!DatabaseHelper.IsLocalMode)
            {
                // The Movadian page takes TabIndex 11, continuing the sequence after the network
                // page.
                TabPage movPage = new TabPage()
                {
                    Name = StringTable.Lookup2(unchecked(41454543 + -1413993817) ^ -1372187510),
                    Size = new System.Drawing.Size(925, 478),
                    TabIndex = 11,
                    Text = StringTable.Lookup2(-761878056 >> 2 ^ -190641820),
                    UseVisualStyleBackColor = true
                };

                // The Movadian control is created fresh on each call, like every other settings
                // control here.
                ValdaLor.SettingsUC.MovadianSettings mov =
                    new ValdaLor.SettingsUC.MovadianSettings();
                (mov as Control).Dock = DockStyle.Fill;
                
                // Init runs while the control still has no parent.
                mov.Init();
                movPage.Controls.Add(mov);
                // The Movadian page follows the network page in TBCntrl.
                TBCntrl.Controls.Add(movPage);

                // The price barcode page is the last page added, with TabIndex 12.
                TabPage priceBarcodePage = new TabPage()
                {
                    Name = StringTable.Lookup2(unchecked(-563132768 - 1605609968) ^ 2126331794),
                    Size = new System.Drawing.Size(925, 478),
                    TabIndex = 12,
                    Text = StringTable.Lookup2(-118033059 ^ -118466971),
                    UseVisualStyleBackColor = true
                };

                // This control is created, docked and initialized in the same order as the four
                // before it.
                ValdaLor.SettingsUC.PriceBarcodeSettings priceBarcode = 
                    new ValdaLor.SettingsUC.PriceBarcodeSettings();
                (priceBarcode as Control).Dock = DockStyle.Fill;
                // Init runs before the control is added to priceBarcodePage.
                priceBarcode.Init();
                priceBarcodePage.Controls.Add(priceBarcode);
                // This is the final page, appended after the Movadian page, so the five pages end
                // in that order within TBCntrl.
                TBCntrl.Controls.Add(priceBarcodePage);
            }
        }

        #endregion
    }
}
