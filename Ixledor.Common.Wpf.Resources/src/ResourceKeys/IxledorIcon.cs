/*
 * Holds the string keys under which icon resources are registered and looked up, with one nested
 * static class per icon set and one const string per icon. Each value spells out where its member
 * is declared: "IxledorIcon", the nested class and the member name, joined by dots. Because of
 * that, equal member names in two groups still give two different keys. Every member name ends in
 * Svg or Png, matching the Svg or BitmapImage label on its region. The classes hold no state and
 * no methods, so no call order applies, and a key finds something only once an entry is registered
 * under exactly the same string.
 */
using System.Windows;


namespace Ixledor.Common.Wpf.Resources.ResourceKeys {
    /// <summary>
    /// Each nested class groups the resource keys for one icon set. Every key string follows the
    /// pattern "IxledorIcon.&lt;nested class&gt;.&lt;member name&gt;", so the text can be rebuilt
    /// from where the member sits. Keep to that pattern when adding a key, or any code that
    /// composes keys by the same rule will not find it. These are const fields, so C# copies their
    /// values into every assembly that uses them. Changing a value therefore needs those assemblies
    /// rebuilt as well, not only this one.
    /// </summary>
    public static class IxledorIcon {

        #region FileTypes
        /// <summary>
        /// Keys for the SVG file-type icons, one per file extension, kept in alphabetical order of
        /// the extension.
        /// </summary>
        public static class FileTypes {
            #region Svg keys matching Resources/App/Icons/Svg/FileTypes
            /// <summary>
            /// A C# identifier cannot begin with a digit, so this member carries a leading
            /// underscore. The key string keeps the underscore too, so any resource entry must be
            /// registered under exactly "IxledorIcon.FileTypes._7ZSvg".
            /// </summary>
            public const string _7ZSvg = "IxledorIcon.FileTypes._7ZSvg";
            /// <summary>
            /// A FileTypes name is the extension written in capitals followed by Svg. Worked
            /// through for this line: the extension "aac" is upper-cased to "AAC", Svg is appended,
            /// and the group prefix gives "IxledorIcon.FileTypes.AACSvg". A caller that keeps the
            /// extension in lower case builds "IxledorIcon.FileTypes.aacSvg" instead. That matches
            /// no entry, because a string resource key is compared with its case.
            /// </summary>
            public const string AACSvg = "IxledorIcon.FileTypes.AACSvg";
            /// <summary>
            /// This key and Flags.AiSvg share letters but differ in case and in the group segment,
            /// and a lookup needs both to be right. Passing the flag spelling into this group,
            /// "IxledorIcon.FileTypes.AiSvg", finds nothing. So does using this group's spelling
            /// with the Flags prefix.
            /// </summary>
            public const string AISvg = "IxledorIcon.FileTypes.AISvg";
            /// <summary>
            /// This name and the one above share the letters AI and differ only by the F. Code that
            /// picks a key by testing whether a name starts with an extension would find both for
            /// "AI", so the whole segment between the last dot and Svg has to be compared.
            /// </summary>
            public const string AIFSvg = "IxledorIcon.FileTypes.AIFSvg";
            public const string AVISvg = "IxledorIcon.FileTypes.AVISvg";
            public const string BAKSvg = "IxledorIcon.FileTypes.BAKSvg";
            public const string BINSvg = "IxledorIcon.FileTypes.BINSvg";
            public const string BMPSvg = "IxledorIcon.FileTypes.BMPSvg";
            public const string CSSSvg = "IxledorIcon.FileTypes.CSSSvg";
            public const string CSVSvg = "IxledorIcon.FileTypes.CSVSvg";
            public const string DATSvg = "IxledorIcon.FileTypes.DATSvg";
            public const string DBSvg = "IxledorIcon.FileTypes.DBSvg";
            /// <summary>
            /// DOCSvg and DOCXSvg are separate keys, and nothing in this class maps one extension
            /// onto another's icon. An extension with no member in this group has no key at all. A
            /// caller that composes keys from the pattern therefore needs its own default for an
            /// extension that is not listed.
            /// </summary>
            public const string DOCSvg = "IxledorIcon.FileTypes.DOCSvg";
            public const string DOCXSvg = "IxledorIcon.FileTypes.DOCXSvg";
            public const string DOTXSvg = "IxledorIcon.FileTypes.DOTXSvg";
            public const string EPSSvg = "IxledorIcon.FileTypes.EPSSvg";
            public const string EXESvg = "IxledorIcon.FileTypes.EXESvg";
            public const string FLVSvg = "IxledorIcon.FileTypes.FLVSvg";
            public const string GIFSvg = "IxledorIcon.FileTypes.GIFSvg";
            /// <summary>
            /// An identifier may hold digits after its first character, so this name, like MP3Svg
            /// and M4ASvg below, needs no underscore. Only a digit in first place forced the
            /// underscore onto _7ZSvg. The digits are copied unchanged into the key string.
            /// </summary>
            public const string H264Svg = "IxledorIcon.FileTypes.H264Svg";
            /// <summary>
            /// HTMSvg and HTMLSvg are two keys, so the three-letter and four-letter spellings each
            /// need their own resource entry. The same holds for TIFSvg and TIFFSvg further down.
            /// Registering only one spelling leaves the other key finding nothing.
            /// </summary>
            public const string HTMSvg = "IxledorIcon.FileTypes.HTMSvg";
            public const string HTMLSvg = "IxledorIcon.FileTypes.HTMLSvg";
            /// <summary>
            /// Only this three-letter spelling has a key in the group. A caller that builds keys
            /// from extensions finds none for a longer spelling of the same format and has to map
            /// it onto this name itself.
            /// </summary>
            public const string JPGSvg = "IxledorIcon.FileTypes.JPGSvg";
            public const string JSSvg = "IxledorIcon.FileTypes.JSSvg";
            public const string JSONSvg = "IxledorIcon.FileTypes.JSONSvg";
            public const string LOGSvg = "IxledorIcon.FileTypes.LOGSvg";
            public const string M4ASvg = "IxledorIcon.FileTypes.M4ASvg";
            public const string M4VSvg = "IxledorIcon.FileTypes.M4VSvg";
            public const string MKVSvg = "IxledorIcon.FileTypes.MKVSvg";
            public const string MOVSvg = "IxledorIcon.FileTypes.MOVSvg";
            public const string MP3Svg = "IxledorIcon.FileTypes.MP3Svg";
            public const string MP4Svg = "IxledorIcon.FileTypes.MP4Svg";
            public const string MPASvg = "IxledorIcon.FileTypes.MPASvg";
            public const string MSGSvg = "IxledorIcon.FileTypes.MSGSvg";
            public const string ODPSvg = "IxledorIcon.FileTypes.ODPSvg";
            /// <summary>
            /// Because these are const, a value such as this one can serve as a case label in a
            /// switch over key strings, or as an attribute argument. A static readonly field could
            /// do neither. The price is the copying into other assemblies already described for the
            /// class.
            /// </summary>
            public const string PDFSvg = "IxledorIcon.FileTypes.PDFSvg";
            public const string PHPSvg = "IxledorIcon.FileTypes.PHPSvg";
            public const string PKGSvg = "IxledorIcon.FileTypes.PKGSvg";
            public const string PNGSvg = "IxledorIcon.FileTypes.PNGSvg";
            public const string PPSSvg = "IxledorIcon.FileTypes.PPSSvg";
            public const string PPTSvg = "IxledorIcon.FileTypes.PPTSvg";
            public const string PPTXSvg = "IxledorIcon.FileTypes.PPTXSvg";
            public const string RARSvg = "IxledorIcon.FileTypes.RARSvg";
            public const string RSSSvg = "IxledorIcon.FileTypes.RSSSvg";
            public const string RTFSvg = "IxledorIcon.FileTypes.RTFSvg";
            public const string SQLSvg = "IxledorIcon.FileTypes.SQLSvg";
            /// <summary>
            /// The extension here is SVG itself, so the name repeats it before the group's Svg
            /// suffix. Worked through: removing the trailing three characters "Svg" from "SVGSvg"
            /// gives back "SVG", not an empty string. Code that recovers extensions this way
            /// therefore still works on this member.
            /// </summary>
            public const string SVGSvg = "IxledorIcon.FileTypes.SVGSvg";
            public const string TIFSvg = "IxledorIcon.FileTypes.TIFSvg";
            public const string TIFFSvg = "IxledorIcon.FileTypes.TIFFSvg";
            public const string TMPSvg = "IxledorIcon.FileTypes.TMPSvg";
            public const string TXTSvg = "IxledorIcon.FileTypes.TXTSvg";
            public const string WAVSvg = "IxledorIcon.FileTypes.WAVSvg";
            public const string WMASvg = "IxledorIcon.FileTypes.WMASvg";
            public const string WMVSvg = "IxledorIcon.FileTypes.WMVSvg";
            public const string XLSSvg = "IxledorIcon.FileTypes.XLSSvg";
            public const string XLSXSvg = "IxledorIcon.FileTypes.XLSXSvg";
            public const string XMLSvg = "IxledorIcon.FileTypes.XMLSvg";
            /// <summary>
            /// ZSvg is a full key of its own and is not treated as a prefix of ZIPSvg. A resource
            /// lookup compares the whole key string, so "IxledorIcon.FileTypes.ZSvg" and
            /// "IxledorIcon.FileTypes.ZIPSvg" are unrelated entries.
            /// </summary>
            public const string ZSvg = "IxledorIcon.FileTypes.ZSvg";
            /// <summary>
            /// The FileTypes group holds 59 keys, counting _7ZSvg. Adding an extension takes both a
            /// const here and an entry registered under exactly its value. A const alone gives a
            /// key that finds nothing, and an entry alone is one that no member here names.
            /// </summary>
            public const string ZIPSvg = "IxledorIcon.FileTypes.ZIPSvg";
            #endregion
        }
        #endregion
        #region ApplicationControls
        /// <summary>
        /// Keys for the PNG window and connection-state icons, fetched as bitmap images rather than
        /// SVG drawings. The White variants are separate keys, so each colour needs its own
        /// resource entry.
        /// </summary>
        public static class ApplicationControls {
            #region BitmapImage keys matching IxledorIcon.ApplicationControls
            /// <summary>
            /// WPF matches string resource keys exactly, case included. Renaming a member here
            /// without changing the registered key, or the other way round, makes the lookup miss.
            /// FindResource and StaticResource throw when a key is missing, while TryFindResource
            /// returns null and DynamicResource shows nothing.
            /// </summary>
            public const string ClosePng = "IxledorIcon.ApplicationControls.ClosePng";
            /// <summary>
            /// These cloud and server keys are bitmap keys. The Svg group separately declares
            /// CloudDatabaseConnectionSvg and LocalDatabaseConnectionSvg drawings. The two sets
            /// name different resources, so swapping a key from one set for a key from the other
            /// changes both the image and the kind of resource fetched.
            /// </summary>
            public const string ConnectedCloudPng = "IxledorIcon.ApplicationControls.ConnectedCloudPng";
            /// <summary>
            /// Only the two Connected icons have White variants in this group. Close, Maximise,
            /// MenuExpandCollapse, Minimise and Restore each have a single key, so inserting White
            /// into one of those names builds a key with nothing behind it.
            /// </summary>
            public const string ConnectedCloudWhitePng = "IxledorIcon.ApplicationControls.ConnectedCloudWhitePng";
            public const string ConnectedServerPng = "IxledorIcon.ApplicationControls.ConnectedServerPng";
            public const string ConnectedServerWhitePng = "IxledorIcon.ApplicationControls.ConnectedServerWhitePng";
            /// <summary>
            /// The name uses the spelling Maximise, as do MinimisePng below and WindowMaximiseSvg
            /// and WindowMinimiseSvg in the Svg group. A key written with a z in place of the s
            /// matches none of them, because the lookup compares the exact string.
            /// </summary>
            public const string MaximisePng = "IxledorIcon.ApplicationControls.MaximisePng";
            /// <summary>
            /// One key covers this control, and the group declares no separate expanded or
            /// collapsed key. Showing a different image per state means choosing another key from
            /// elsewhere.
            /// </summary>
            public const string MenuExpandCollapsePng = "IxledorIcon.ApplicationControls.MenuExpandCollapsePng";
            public const string MinimisePng = "IxledorIcon.ApplicationControls.MinimisePng";
            /// <summary>
            /// RestorePng here, and RestoreSvg and WindowRestoreSvg in the Svg group, are three
            /// separate keys. Each needs its own resource entry, and changing the image behind one
            /// leaves the other two as they were.
            /// </summary>
            public const string RestorePng = "IxledorIcon.ApplicationControls.RestorePng";
            #endregion
        }
        #endregion
        #region FinancialExports
        /// <summary>
        /// A one-key group for a bitmap logo. Its class name matches the segment inside the key, as
        /// with every other group.
        /// </summary>
        public static class FinancialExports {
            #region BitmapImage keys matching IxledorIcon.FinancialExports
            /// <summary>
            /// nameof on this member gives only its own name, which is the last segment of the key.
            /// A lookup by that text alone misses, because the registered key also carries
            /// "IxledorIcon.FinancialExports.". The Svg member FinancialExportsSvg is a different
            /// key in a different group.
            /// </summary>
            public const string MeritLogoPng = "IxledorIcon.FinancialExports.MeritLogoPng";
            #endregion
        }
        #endregion
        #region Flags
        /// <summary>
        /// Keys for the SVG flag icons. Each member is a two-letter code followed by Svg, written
        /// in Pascal case, and the members are listed in alphabetical order of that code.
        /// </summary>
        public static class Flags {
            #region Svg keys matching Resources/App/Icons/Svg/Flags
            /// <summary>
            /// The code part of the name has only its first letter capitalised, and the key string
            /// repeats the member name unchanged. A caller that builds a flag key from a code must
            /// use the same casing, because the lookup is case-sensitive.
            /// </summary>
            public const string AdSvg = "IxledorIcon.Flags.AdSvg";
            /// <summary>
            /// A flag key is built from a code written with its first letter upper case and its
            /// second lower case. Worked through for this line: an input of "AE" or "ae" is first
            /// normalised to "Ae", then Svg and the prefix give "IxledorIcon.Flags.AeSvg". "AESvg"
            /// is not declared, so a lookup built from it misses.
            /// </summary>
            public const string AeSvg = "IxledorIcon.Flags.AeSvg";
            public const string AfSvg = "IxledorIcon.Flags.AfSvg";
            public const string AgSvg = "IxledorIcon.Flags.AgSvg";
            public const string AiSvg = "IxledorIcon.Flags.AiSvg";
            public const string AlSvg = "IxledorIcon.Flags.AlSvg";
            public const string AmSvg = "IxledorIcon.Flags.AmSvg";
            public const string AnSvg = "IxledorIcon.Flags.AnSvg";
            public const string AoSvg = "IxledorIcon.Flags.AoSvg";
            public const string AqSvg = "IxledorIcon.Flags.AqSvg";
            public const string ArSvg = "IxledorIcon.Flags.ArSvg";
            public const string AsSvg = "IxledorIcon.Flags.AsSvg";
            public const string AtSvg = "IxledorIcon.Flags.AtSvg";
            public const string AuSvg = "IxledorIcon.Flags.AuSvg";
            public const string AwSvg = "IxledorIcon.Flags.AwSvg";
            public const string AxSvg = "IxledorIcon.Flags.AxSvg";
            public const string AzSvg = "IxledorIcon.Flags.AzSvg";
            public const string BaSvg = "IxledorIcon.Flags.BaSvg";
            public const string BbSvg = "IxledorIcon.Flags.BbSvg";
            public const string BdSvg = "IxledorIcon.Flags.BdSvg";
            public const string BeSvg = "IxledorIcon.Flags.BeSvg";
            public const string BfSvg = "IxledorIcon.Flags.BfSvg";
            public const string BgSvg = "IxledorIcon.Flags.BgSvg";
            public const string BhSvg = "IxledorIcon.Flags.BhSvg";
            public const string BiSvg = "IxledorIcon.Flags.BiSvg";
            public const string BjSvg = "IxledorIcon.Flags.BjSvg";
            public const string BlSvg = "IxledorIcon.Flags.BlSvg";
            public const string BmSvg = "IxledorIcon.Flags.BmSvg";
            public const string BnSvg = "IxledorIcon.Flags.BnSvg";
            public const string BoSvg = "IxledorIcon.Flags.BoSvg";
            public const string BqSvg = "IxledorIcon.Flags.BqSvg";
            public const string BrSvg = "IxledorIcon.Flags.BrSvg";
            public const string BsSvg = "IxledorIcon.Flags.BsSvg";
            public const string BtSvg = "IxledorIcon.Flags.BtSvg";
            public const string BvSvg = "IxledorIcon.Flags.BvSvg";
            public const string BwSvg = "IxledorIcon.Flags.BwSvg";
            public const string BySvg = "IxledorIcon.Flags.BySvg";
            public const string BzSvg = "IxledorIcon.Flags.BzSvg";
            /// <summary>
            /// Every code in this group is two letters, so every Flags key has the same length.
            /// "IxledorIcon.Flags." is 18 characters and a name such as "CaSvg" is 5, giving 23. A
            /// built key of any other length cannot be one of these.
            /// </summary>
            public const string CaSvg = "IxledorIcon.Flags.CaSvg";
            public const string CcSvg = "IxledorIcon.Flags.CcSvg";
            public const string CdSvg = "IxledorIcon.Flags.CdSvg";
            public const string CfSvg = "IxledorIcon.Flags.CfSvg";
            public const string CgSvg = "IxledorIcon.Flags.CgSvg";
            public const string ChSvg = "IxledorIcon.Flags.ChSvg";
            public const string CiSvg = "IxledorIcon.Flags.CiSvg";
            public const string CkSvg = "IxledorIcon.Flags.CkSvg";
            public const string ClSvg = "IxledorIcon.Flags.ClSvg";
            public const string CmSvg = "IxledorIcon.Flags.CmSvg";
            public const string CnSvg = "IxledorIcon.Flags.CnSvg";
            public const string CoSvg = "IxledorIcon.Flags.CoSvg";
            public const string CrSvg = "IxledorIcon.Flags.CrSvg";
            public const string CuSvg = "IxledorIcon.Flags.CuSvg";
            /// <summary>
            /// The Svg group also declares a member named CvSvg. The two values differ in their
            /// group segment, so both can be registered side by side. Code that imports both Flags
            /// and Svg with using static cannot write CvSvg unqualified, though, because the name
            /// would be ambiguous and the compiler rejects it.
            /// </summary>
            public const string CvSvg = "IxledorIcon.Flags.CvSvg";
            public const string CwSvg = "IxledorIcon.Flags.CwSvg";
            public const string CxSvg = "IxledorIcon.Flags.CxSvg";
            public const string CySvg = "IxledorIcon.Flags.CySvg";
            public const string CzSvg = "IxledorIcon.Flags.CzSvg";
            public const string DeSvg = "IxledorIcon.Flags.DeSvg";
            public const string DjSvg = "IxledorIcon.Flags.DjSvg";
            public const string DkSvg = "IxledorIcon.Flags.DkSvg";
            public const string DmSvg = "IxledorIcon.Flags.DmSvg";
            public const string DoSvg = "IxledorIcon.Flags.DoSvg";
            public const string DzSvg = "IxledorIcon.Flags.DzSvg";
            public const string EcSvg = "IxledorIcon.Flags.EcSvg";
            public const string EeSvg = "IxledorIcon.Flags.EeSvg";
            public const string EgSvg = "IxledorIcon.Flags.EgSvg";
            public const string EhSvg = "IxledorIcon.Flags.EhSvg";
            public const string ErSvg = "IxledorIcon.Flags.ErSvg";
            public const string EsSvg = "IxledorIcon.Flags.EsSvg";
            public const string EtSvg = "IxledorIcon.Flags.EtSvg";
            public const string EuSvg = "IxledorIcon.Flags.EuSvg";
            public const string FiSvg = "IxledorIcon.Flags.FiSvg";
            public const string FjSvg = "IxledorIcon.Flags.FjSvg";
            public const string FkSvg = "IxledorIcon.Flags.FkSvg";
            public const string FmSvg = "IxledorIcon.Flags.FmSvg";
            public const string FoSvg = "IxledorIcon.Flags.FoSvg";
            public const string FrSvg = "IxledorIcon.Flags.FrSvg";
            public const string GaSvg = "IxledorIcon.Flags.GaSvg";
            /// <summary>
            /// The code can be read back from a key by taking the text after the last dot and
            /// dropping the final three characters. For this line, "GbSvg" becomes "Gb". This works
            /// for every Flags key, because each name is exactly a two-letter code followed by Svg.
            /// </summary>
            public const string GbSvg = "IxledorIcon.Flags.GbSvg";
            public const string GdSvg = "IxledorIcon.Flags.GdSvg";
            public const string GeSvg = "IxledorIcon.Flags.GeSvg";
            public const string GfSvg = "IxledorIcon.Flags.GfSvg";
            public const string GgSvg = "IxledorIcon.Flags.GgSvg";
            public const string GhSvg = "IxledorIcon.Flags.GhSvg";
            public const string GiSvg = "IxledorIcon.Flags.GiSvg";
            public const string GlSvg = "IxledorIcon.Flags.GlSvg";
            public const string GmSvg = "IxledorIcon.Flags.GmSvg";
            public const string GnSvg = "IxledorIcon.Flags.GnSvg";
            public const string GpSvg = "IxledorIcon.Flags.GpSvg";
            public const string GqSvg = "IxledorIcon.Flags.GqSvg";
            public const string GrSvg = "IxledorIcon.Flags.GrSvg";
            public const string GsSvg = "IxledorIcon.Flags.GsSvg";
            public const string GtSvg = "IxledorIcon.Flags.GtSvg";
            public const string GuSvg = "IxledorIcon.Flags.GuSvg";
            public const string GwSvg = "IxledorIcon.Flags.GwSvg";
            public const string GySvg = "IxledorIcon.Flags.GySvg";
            public const string HkSvg = "IxledorIcon.Flags.HkSvg";
            public const string HmSvg = "IxledorIcon.Flags.HmSvg";
            public const string HnSvg = "IxledorIcon.Flags.HnSvg";
            public const string HrSvg = "IxledorIcon.Flags.HrSvg";
            public const string HtSvg = "IxledorIcon.Flags.HtSvg";
            public const string HuSvg = "IxledorIcon.Flags.HuSvg";
            public const string IdSvg = "IxledorIcon.Flags.IdSvg";
            public const string IeSvg = "IxledorIcon.Flags.IeSvg";
            public const string IlSvg = "IxledorIcon.Flags.IlSvg";
            public const string ImSvg = "IxledorIcon.Flags.ImSvg";
            public const string InSvg = "IxledorIcon.Flags.InSvg";
            public const string IoSvg = "IxledorIcon.Flags.IoSvg";
            public const string IqSvg = "IxledorIcon.Flags.IqSvg";
            public const string IrSvg = "IxledorIcon.Flags.IrSvg";
            public const string IsSvg = "IxledorIcon.Flags.IsSvg";
            public const string ItSvg = "IxledorIcon.Flags.ItSvg";
            public const string JeSvg = "IxledorIcon.Flags.JeSvg";
            public const string JmSvg = "IxledorIcon.Flags.JmSvg";
            public const string JoSvg = "IxledorIcon.Flags.JoSvg";
            public const string JpSvg = "IxledorIcon.Flags.JpSvg";
            public const string KeSvg = "IxledorIcon.Flags.KeSvg";
            public const string KgSvg = "IxledorIcon.Flags.KgSvg";
            public const string KhSvg = "IxledorIcon.Flags.KhSvg";
            public const string KiSvg = "IxledorIcon.Flags.KiSvg";
            public const string KmSvg = "IxledorIcon.Flags.KmSvg";
            public const string KnSvg = "IxledorIcon.Flags.KnSvg";
            public const string KpSvg = "IxledorIcon.Flags.KpSvg";
            public const string KrSvg = "IxledorIcon.Flags.KrSvg";
            public const string KsSvg = "IxledorIcon.Flags.KsSvg";
            public const string KwSvg = "IxledorIcon.Flags.KwSvg";
            public const string KySvg = "IxledorIcon.Flags.KySvg";
            public const string KzSvg = "IxledorIcon.Flags.KzSvg";
            public const string LaSvg = "IxledorIcon.Flags.LaSvg";
            public const string LbSvg = "IxledorIcon.Flags.LbSvg";
            public const string LcSvg = "IxledorIcon.Flags.LcSvg";
            /// <summary>
            /// Where a member sits in this list has no effect on its key, which depends only on the
            /// group and the member name. A new code placed out of order still compiles and
            /// resolves; the order only helps a reader checking whether a code is already present.
            /// </summary>
            public const string LiSvg = "IxledorIcon.Flags.LiSvg";
            public const string LkSvg = "IxledorIcon.Flags.LkSvg";
            public const string LrSvg = "IxledorIcon.Flags.LrSvg";
            public const string LsSvg = "IxledorIcon.Flags.LsSvg";
            public const string LtSvg = "IxledorIcon.Flags.LtSvg";
            public const string LuSvg = "IxledorIcon.Flags.LuSvg";
            public const string LvSvg = "IxledorIcon.Flags.LvSvg";
            public const string LySvg = "IxledorIcon.Flags.LySvg";
            public const string MaSvg = "IxledorIcon.Flags.MaSvg";
            public const string McSvg = "IxledorIcon.Flags.McSvg";
            public const string MdSvg = "IxledorIcon.Flags.MdSvg";
            public const string MeSvg = "IxledorIcon.Flags.MeSvg";
            public const string MfSvg = "IxledorIcon.Flags.MfSvg";
            public const string MgSvg = "IxledorIcon.Flags.MgSvg";
            public const string MhSvg = "IxledorIcon.Flags.MhSvg";
            public const string MkSvg = "IxledorIcon.Flags.MkSvg";
            public const string MlSvg = "IxledorIcon.Flags.MlSvg";
            public const string MmSvg = "IxledorIcon.Flags.MmSvg";
            public const string MnSvg = "IxledorIcon.Flags.MnSvg";
            public const string MoSvg = "IxledorIcon.Flags.MoSvg";
            public const string MpSvg = "IxledorIcon.Flags.MpSvg";
            public const string MqSvg = "IxledorIcon.Flags.MqSvg";
            public const string MrSvg = "IxledorIcon.Flags.MrSvg";
            public const string MsSvg = "IxledorIcon.Flags.MsSvg";
            public const string MtSvg = "IxledorIcon.Flags.MtSvg";
            public const string MuSvg = "IxledorIcon.Flags.MuSvg";
            public const string MvSvg = "IxledorIcon.Flags.MvSvg";
            public const string MwSvg = "IxledorIcon.Flags.MwSvg";
            public const string MxSvg = "IxledorIcon.Flags.MxSvg";
            /// <summary>
            /// Names such as MySvg, NoSvg and ToSvg read like words, but here each is just a
            /// two-letter code followed by Svg. The code is always the two letters before the
            /// suffix, never a longer word.
            /// </summary>
            public const string MySvg = "IxledorIcon.Flags.MySvg";
            public const string MzSvg = "IxledorIcon.Flags.MzSvg";
            public const string NaSvg = "IxledorIcon.Flags.NaSvg";
            public const string NcSvg = "IxledorIcon.Flags.NcSvg";
            public const string NeSvg = "IxledorIcon.Flags.NeSvg";
            public const string NfSvg = "IxledorIcon.Flags.NfSvg";
            public const string NgSvg = "IxledorIcon.Flags.NgSvg";
            public const string NiSvg = "IxledorIcon.Flags.NiSvg";
            public const string NlSvg = "IxledorIcon.Flags.NlSvg";
            /// <summary>
            /// As with CvSvg above, the Svg group declares a member of this exact name. Importing
            /// both classes with using static makes an unqualified NoSvg ambiguous, so code that
            /// uses both has to qualify the class.
            /// </summary>
            public const string NoSvg = "IxledorIcon.Flags.NoSvg";
            public const string NpSvg = "IxledorIcon.Flags.NpSvg";
            public const string NrSvg = "IxledorIcon.Flags.NrSvg";
            public const string NuSvg = "IxledorIcon.Flags.NuSvg";
            public const string NzSvg = "IxledorIcon.Flags.NzSvg";
            public const string OmSvg = "IxledorIcon.Flags.OmSvg";
            public const string PaSvg = "IxledorIcon.Flags.PaSvg";
            public const string PeSvg = "IxledorIcon.Flags.PeSvg";
            public const string PfSvg = "IxledorIcon.Flags.PfSvg";
            public const string PgSvg = "IxledorIcon.Flags.PgSvg";
            public const string PhSvg = "IxledorIcon.Flags.PhSvg";
            public const string PkSvg = "IxledorIcon.Flags.PkSvg";
            public const string PlSvg = "IxledorIcon.Flags.PlSvg";
            public const string PmSvg = "IxledorIcon.Flags.PmSvg";
            public const string PnSvg = "IxledorIcon.Flags.PnSvg";
            public const string PrSvg = "IxledorIcon.Flags.PrSvg";
            public const string PsSvg = "IxledorIcon.Flags.PsSvg";
            public const string PtSvg = "IxledorIcon.Flags.PtSvg";
            public const string PwSvg = "IxledorIcon.Flags.PwSvg";
            public const string PySvg = "IxledorIcon.Flags.PySvg";
            public const string QaSvg = "IxledorIcon.Flags.QaSvg";
            public const string ReSvg = "IxledorIcon.Flags.ReSvg";
            public const string RoSvg = "IxledorIcon.Flags.RoSvg";
            public const string RsSvg = "IxledorIcon.Flags.RsSvg";
            public const string RuSvg = "IxledorIcon.Flags.RuSvg";
            public const string RwSvg = "IxledorIcon.Flags.RwSvg";
            public const string SaSvg = "IxledorIcon.Flags.SaSvg";
            public const string SbSvg = "IxledorIcon.Flags.SbSvg";
            public const string ScSvg = "IxledorIcon.Flags.ScSvg";
            public const string SdSvg = "IxledorIcon.Flags.SdSvg";
            public const string SeSvg = "IxledorIcon.Flags.SeSvg";
            public const string SgSvg = "IxledorIcon.Flags.SgSvg";
            public const string ShSvg = "IxledorIcon.Flags.ShSvg";
            public const string SiSvg = "IxledorIcon.Flags.SiSvg";
            public const string SjSvg = "IxledorIcon.Flags.SjSvg";
            public const string SkSvg = "IxledorIcon.Flags.SkSvg";
            public const string SlSvg = "IxledorIcon.Flags.SlSvg";
            public const string SmSvg = "IxledorIcon.Flags.SmSvg";
            public const string SnSvg = "IxledorIcon.Flags.SnSvg";
            public const string SoSvg = "IxledorIcon.Flags.SoSvg";
            public const string SrSvg = "IxledorIcon.Flags.SrSvg";
            public const string SsSvg = "IxledorIcon.Flags.SsSvg";
            public const string StSvg = "IxledorIcon.Flags.StSvg";
            public const string SvSvg = "IxledorIcon.Flags.SvSvg";
            public const string SxSvg = "IxledorIcon.Flags.SxSvg";
            public const string SySvg = "IxledorIcon.Flags.SySvg";
            public const string SzSvg = "IxledorIcon.Flags.SzSvg";
            public const string TcSvg = "IxledorIcon.Flags.TcSvg";
            public const string TdSvg = "IxledorIcon.Flags.TdSvg";
            public const string TfSvg = "IxledorIcon.Flags.TfSvg";
            public const string TgSvg = "IxledorIcon.Flags.TgSvg";
            public const string ThSvg = "IxledorIcon.Flags.ThSvg";
            public const string TjSvg = "IxledorIcon.Flags.TjSvg";
            public const string TkSvg = "IxledorIcon.Flags.TkSvg";
            public const string TlSvg = "IxledorIcon.Flags.TlSvg";
            public const string TmSvg = "IxledorIcon.Flags.TmSvg";
            public const string TnSvg = "IxledorIcon.Flags.TnSvg";
            public const string ToSvg = "IxledorIcon.Flags.ToSvg";
            public const string TrSvg = "IxledorIcon.Flags.TrSvg";
            public const string TtSvg = "IxledorIcon.Flags.TtSvg";
            public const string TvSvg = "IxledorIcon.Flags.TvSvg";
            public const string TwSvg = "IxledorIcon.Flags.TwSvg";
            public const string TzSvg = "IxledorIcon.Flags.TzSvg";
            public const string UaSvg = "IxledorIcon.Flags.UaSvg";
            public const string UgSvg = "IxledorIcon.Flags.UgSvg";
            public const string UmSvg = "IxledorIcon.Flags.UmSvg";
            public const string UsSvg = "IxledorIcon.Flags.UsSvg";
            public const string UySvg = "IxledorIcon.Flags.UySvg";
            public const string UzSvg = "IxledorIcon.Flags.UzSvg";
            public const string VaSvg = "IxledorIcon.Flags.VaSvg";
            public const string VcSvg = "IxledorIcon.Flags.VcSvg";
            public const string VeSvg = "IxledorIcon.Flags.VeSvg";
            public const string VgSvg = "IxledorIcon.Flags.VgSvg";
            public const string ViSvg = "IxledorIcon.Flags.ViSvg";
            public const string VnSvg = "IxledorIcon.Flags.VnSvg";
            public const string VuSvg = "IxledorIcon.Flags.VuSvg";
            public const string WfSvg = "IxledorIcon.Flags.WfSvg";
            public const string WsSvg = "IxledorIcon.Flags.WsSvg";
            public const string XkSvg = "IxledorIcon.Flags.XkSvg";
            public const string YeSvg = "IxledorIcon.Flags.YeSvg";
            public const string YtSvg = "IxledorIcon.Flags.YtSvg";
            public const string ZaSvg = "IxledorIcon.Flags.ZaSvg";
            public const string ZmSvg = "IxledorIcon.Flags.ZmSvg";
            /// <summary>
            /// The Flags group holds 253 keys, counting AdSvg. A new flag takes a const whose value
            /// follows the pattern and an entry registered under that same value. Either one alone
            /// leaves a key that finds nothing, or an entry that no member here names.
            /// </summary>
            public const string ZwSvg = "IxledorIcon.Flags.ZwSvg";
            #endregion
        }
        #endregion
        #region Md5
        /// <summary>
        /// Keys for the PNG bitmap images in this group. Each member name is a text prefix followed
        /// by a hexadecimal suffix and Png, and the key string repeats the whole name. The suffix
        /// is part of the key itself, so it has to match the registered entry character for
        /// character.
        /// </summary>
        public static class Md5 {
            #region BitmapImage keys matching IxledorIcon.Md5
            /// <summary>
            /// Two members can share a prefix and differ only in the hexadecimal suffix. Both stay
            /// distinct keys, so removing one does not make the other take its place.
            /// </summary>
            public const string AppleMusic9f031f376058a8a097b1d66849d69bf1Png = "IxledorIcon.Md5.AppleMusic9f031f376058a8a097b1d66849d69bf1Png";
            /// <summary>
            /// The hexadecimal letters in every suffix in this group are lower case, and each key
            /// copies them as written. A caller that formats a suffix in upper case before building
            /// a key produces a different string, and the lookup misses.
            /// </summary>
            public const string BarclayJones77c92427a1ee36cbd7b9322679098273Png = "IxledorIcon.Md5.BarclayJones77c92427a1ee36cbd7b9322679098273Png";
            /// <summary>
            /// Each prefix in this group, taken without its suffix, equals the name of a
            /// SocialMedia member without its Svg ending. Those SocialMedia members are SVG keys in
            /// another group. Changing the drawing behind one of them leaves the bitmap key here
            /// unchanged, and the reverse holds too.
            /// </summary>
            public const string GreenUmbrella815a882bb6064618a80dbc554db3aacaPng = "IxledorIcon.Md5.GreenUmbrella815a882bb6064618a80dbc554db3aacaPng";
            public const string Hunted7bc6164a5fa99c722c930f7438538570Png = "IxledorIcon.Md5.Hunted7bc6164a5fa99c722c930f7438538570Png";
            public const string Instagram1adf1f9d624ec5967341b545609cea76Png = "IxledorIcon.Md5.Instagram1adf1f9d624ec5967341b545609cea76Png";
            public const string LogicMelon3bc2204894b884c61e7a62fb4c2bc5a3Png = "IxledorIcon.Md5.LogicMelon3bc2204894b884c61e7a62fb4c2bc5a3Png";
            /// <summary>
            /// This member and the one above share a prefix. A caller that chooses a key by prefix
            /// alone finds two candidates and has to pick one by the full name, suffix included.
            /// </summary>
            public const string LogicMelon8578c1ca26af28484834e2bd8adefd40Png = "IxledorIcon.Md5.LogicMelon8578c1ca26af28484834e2bd8adefd40Png";
            public const string Recruiter5847ca41ff99183391b13e8eb4c2600fPng = "IxledorIcon.Md5.Recruiter5847ca41ff99183391b13e8eb4c2600fPng";
            /// <summary>
            /// This suffix starts with the digit 0. That is allowed because the digit follows the
            /// prefix letters inside one identifier. A name beginning with a digit would not
            /// compile, which is the same rule that put the underscore on FileTypes._7ZSvg.
            /// </summary>
            public const string RecruitmentBuzz0aadb60e60ca40fae0479dd73f07a8bdPng = "IxledorIcon.Md5.RecruitmentBuzz0aadb60e60ca40fae0479dd73f07a8bdPng";
            /// <summary>
            /// Here the prefix ends in the letters c and e, both of them hexadecimal digits.
            /// Scanning back from Png over hex characters would therefore take 34 characters
            /// instead of the suffix alone. Every suffix in this group is exactly 32 characters, so
            /// cutting the last 32 before Png is the split that gives back the prefix.
            /// </summary>
            public const string RecruitmentJuicea40c69d00d62e5732cd3ce5251740a8fPng = "IxledorIcon.Md5.RecruitmentJuicea40c69d00d62e5732cd3ce5251740a8fPng";
            public const string RecruitmentJuicecc87245dfd7a1537ead2970021802a50Png = "IxledorIcon.Md5.RecruitmentJuicecc87245dfd7a1537ead2970021802a50Png";
            #endregion
        }
        #endregion
        #region Provider
        /// <summary>
        /// A one-key SVG group, with the key built the same way as in the other groups.
        /// </summary>
        public static class Provider {
            #region Svg keys matching Resources/App/Icons/Svg/Provider
            /// <summary>
            /// Moving this member into another nested class would still compile, but its value
            /// would keep naming Provider. The key's text and the member's location would then
            /// disagree. The same applies to every member here, since no value is computed from
            /// where it is declared.
            /// </summary>
            public const string FireTextLogoSvg = "IxledorIcon.Provider.FireTextLogoSvg";
            #endregion
        }
        #endregion
        #region Shape
        /// <summary>
        /// Keys for the SVG shape icons. Each shape comes in a Filled and an Unfilled form, and
        /// these are separate keys.
        /// </summary>
        public static class Shape {
            #region Svg keys matching Resources/App/Icons/Svg/Shape
            /// <summary>
            /// Only the Filled set includes a cross. Code that swaps Filled for Unfilled in a name
            /// has no Unfilled cross key to land on.
            /// </summary>
            public const string FilledCircleSvg = "IxledorIcon.Shape.FilledCircleSvg";
            /// <summary>
            /// The general Svg group declares its own CrossSvg, which is a different key. Neither
            /// one stands in for the other, so replacing this key with that one changes the
            /// resource that is fetched.
            /// </summary>
            public const string FilledCrossSvg = "IxledorIcon.Shape.FilledCrossSvg";
            public const string FilledHexagonSvg = "IxledorIcon.Shape.FilledHexagonSvg";
            public const string FilledPentagonSvg = "IxledorIcon.Shape.FilledPentagonSvg";
            public const string FilledSquareSvg = "IxledorIcon.Shape.FilledSquareSvg";
            /// <summary>
            /// The direction follows the shape word, so swapping only the leading word keeps the
            /// rest intact. Worked through: "FilledTriangleDownSvg" with Filled replaced by
            /// Unfilled becomes "UnfilledTriangleDownSvg", which is declared below. The same swap
            /// works for every Filled name except the cross.
            /// </summary>
            public const string FilledTriangleDownSvg = "IxledorIcon.Shape.FilledTriangleDownSvg";
            public const string FilledTriangleUpSvg = "IxledorIcon.Shape.FilledTriangleUpSvg";
            /// <summary>
            /// The Unfilled set mirrors the Filled set one for one, apart from the cross.
            /// </summary>
            public const string UnfilledCircleSvg = "IxledorIcon.Shape.UnfilledCircleSvg";
            public const string UnfilledHexagonSvg = "IxledorIcon.Shape.UnfilledHexagonSvg";
            public const string UnfilledPentagonSvg = "IxledorIcon.Shape.UnfilledPentagonSvg";
            public const string UnfilledSquareSvg = "IxledorIcon.Shape.UnfilledSquareSvg";
            public const string UnfilledTriangleDownSvg = "IxledorIcon.Shape.UnfilledTriangleDownSvg";
            /// <summary>
            /// The Shape group has seven Filled keys and six Unfilled keys, thirteen in all. Code
            /// that paired the two lists by position, rather than by name, would be off by one from
            /// the cross onward. Matching by the name after Filled or Unfilled avoids that.
            /// </summary>
            public const string UnfilledTriangleUpSvg = "IxledorIcon.Shape.UnfilledTriangleUpSvg";
            #endregion
        }
        #endregion
        #region SocialMedia
        /// <summary>
        /// Keys for the SVG brand and site icons, kept in alphabetical order of member name.
        /// </summary>
        public static class SocialMedia {
            #region Svg keys matching Resources/App/Icons/Svg/SocialMedia
            /// <summary>
            /// Names here are words in Pascal case with Svg appended, and some carry capitals
            /// inside the name. A caller mapping a stored site name to a key has to reproduce every
            /// capital exactly, because the group prefix and the name are compared as one
            /// case-sensitive string.
            /// </summary>
            public const string AdzunaSvg = "IxledorIcon.SocialMedia.AdzunaSvg";
            public const string AmazonSvg = "IxledorIcon.SocialMedia.AmazonSvg";
            public const string AppleSvg = "IxledorIcon.SocialMedia.AppleSvg";
            public const string AppleMusicSvg = "IxledorIcon.SocialMedia.AppleMusicSvg";
            public const string BarclayJonesSvg = "IxledorIcon.SocialMedia.BarclayJonesSvg";
            /// <summary>
            /// The abbreviation on this line is written with only its first letter in capitals.
            /// FileTypes writes its abbreviations entirely in capitals. A name therefore cannot be
            /// moved from one group's casing to the other's without changing the key.
            /// </summary>
            public const string BbcSvg = "IxledorIcon.SocialMedia.BbcSvg";
            public const string BehanceSvg = "IxledorIcon.SocialMedia.BehanceSvg";
            public const string BroadbeanSvg = "IxledorIcon.SocialMedia.BroadbeanSvg";
            public const string BusinessInsiderSvg = "IxledorIcon.SocialMedia.BusinessInsiderSvg";
            public const string CnnSvg = "IxledorIcon.SocialMedia.CnnSvg";
            public const string CvLibrarySvg = "IxledorIcon.SocialMedia.CvLibrarySvg";
            public const string DribbbleSvg = "IxledorIcon.SocialMedia.DribbbleSvg";
            public const string DropboxSvg = "IxledorIcon.SocialMedia.DropboxSvg";
            public const string ExecutiveGrapevineSvg = "IxledorIcon.SocialMedia.ExecutiveGrapevineSvg";
            public const string FacebookSvg = "IxledorIcon.SocialMedia.FacebookSvg";
            public const string FaceTimeSvg = "IxledorIcon.SocialMedia.FaceTimeSvg";
            public const string FlickrSvg = "IxledorIcon.SocialMedia.FlickrSvg";
            /// <summary>
            /// The digits here follow letters, so no underscore is needed, and they are copied into
            /// the key unchanged. Photography500pxSvg further down works the same way, with letters
            /// continuing after the number.
            /// </summary>
            public const string Force24Svg = "IxledorIcon.SocialMedia.Force24Svg";
            public const string FoursquareSvg = "IxledorIcon.SocialMedia.FoursquareSvg";
            public const string GitHubSvg = "IxledorIcon.SocialMedia.GitHubSvg";
            public const string GlassdoorSvg = "IxledorIcon.SocialMedia.GlassdoorSvg";
            public const string GlobalRecruiterSvg = "IxledorIcon.SocialMedia.GlobalRecruiterSvg";
            public const string GoldenLineSvg = "IxledorIcon.SocialMedia.GoldenLineSvg";
            public const string GoogleSvg = "IxledorIcon.SocialMedia.GoogleSvg";
            public const string GooglePlusSvg = "IxledorIcon.SocialMedia.GooglePlusSvg";
            public const string GreenUmbrellaSvg = "IxledorIcon.SocialMedia.GreenUmbrellaSvg";
            public const string HuntedSvg = "IxledorIcon.SocialMedia.HuntedSvg";
            public const string IndeedSvg = "IxledorIcon.SocialMedia.IndeedSvg";
            /// <summary>
            /// Several names in this group have related keys in the Svg group that end in Logo,
            /// LogoMini or LogoIcon, such as the Logo and LogoMini members there. Those are
            /// separate resources, so changing the drawing behind a key here leaves them as they
            /// were.
            /// </summary>
            public const string InstagramSvg = "IxledorIcon.SocialMedia.InstagramSvg";
            public const string InVisionSvg = "IxledorIcon.SocialMedia.InVisionSvg";
            /// <summary>
            /// This key's value is fixed only by the group and the member name. Where it sits among
            /// the other members changes nothing at run time, so reordering the list leaves every
            /// lookup working.
            /// </summary>
            public const string DramevioIxledorSystemsSvg = "IxledorIcon.SocialMedia.DramevioIxledorSystemsSvg";
            public const string JustGivingSvg = "IxledorIcon.SocialMedia.JustGivingSvg";
            public const string LinkedInSvg = "IxledorIcon.SocialMedia.LinkedInSvg";
            /// <summary>
            /// Without Svg, this name is the prefix of two PNG keys in the Md5 group. One SVG key
            /// here therefore sits beside two bitmap keys there, and each of the three needs its
            /// own entry.
            /// </summary>
            public const string LogicMelonSvg = "IxledorIcon.SocialMedia.LogicMelonSvg";
            public const string MediumSvg = "IxledorIcon.SocialMedia.MediumSvg";
            public const string MessengerSvg = "IxledorIcon.SocialMedia.MessengerSvg";
            public const string MicrosoftSvg = "IxledorIcon.SocialMedia.MicrosoftSvg";
            public const string MonsterSvg = "IxledorIcon.SocialMedia.MonsterSvg";
            /// <summary>
            /// A C# identifier cannot begin with a digit, so the numeric part comes after the word.
            /// The key string uses this member name as written.
            /// </summary>
            public const string Photography500pxSvg = "IxledorIcon.SocialMedia.Photography500pxSvg";
            public const string PinterestSvg = "IxledorIcon.SocialMedia.PinterestSvg";
            public const string QuoraSvg = "IxledorIcon.SocialMedia.QuoraSvg";
            /// <summary>
            /// A name that begins another name, as this one begins RecruiterTodaySvg, is still a
            /// separate key. Matching keys with StartsWith would return both, so a lookup has to
            /// use the full value.
            /// </summary>
            public const string RecruiterSvg = "IxledorIcon.SocialMedia.RecruiterSvg";
            public const string RecruiterTodaySvg = "IxledorIcon.SocialMedia.RecruiterTodaySvg";
            /// <summary>
            /// The five names beginning Recruiting are five separate keys. Nothing in this class
            /// groups them beyond the shared start of their names, so each must be registered and
            /// looked up on its own.
            /// </summary>
            public const string RecruitingBlogsSvg = "IxledorIcon.SocialMedia.RecruitingBlogsSvg";
            public const string RecruitingConferencesSvg = "IxledorIcon.SocialMedia.RecruitingConferencesSvg";
            public const string RecruitingDailySvg = "IxledorIcon.SocialMedia.RecruitingDailySvg";
            public const string RecruitingToolsSvg = "IxledorIcon.SocialMedia.RecruitingToolsSvg";
            public const string RecruitingWebinarsSvg = "IxledorIcon.SocialMedia.RecruitingWebinarsSvg";
            public const string RecruitmentBuzzSvg = "IxledorIcon.SocialMedia.RecruitmentBuzzSvg";
            public const string RecruitmentJuiceSvg = "IxledorIcon.SocialMedia.RecruitmentJuiceSvg";
            public const string RedditSvg = "IxledorIcon.SocialMedia.RedditSvg";
            public const string ReedSvg = "IxledorIcon.SocialMedia.ReedSvg";
            public const string ReutersSvg = "IxledorIcon.SocialMedia.ReutersSvg";
            public const string SkypeSvg = "IxledorIcon.SocialMedia.SkypeSvg";
            public const string SlackSvg = "IxledorIcon.SocialMedia.SlackSvg";
            public const string SnapchatSvg = "IxledorIcon.SocialMedia.SnapchatSvg";
            public const string SocialTalentSvg = "IxledorIcon.SocialMedia.SocialTalentSvg";
            public const string SoundCloudSvg = "IxledorIcon.SocialMedia.SoundCloudSvg";
            public const string SpotifySvg = "IxledorIcon.SocialMedia.SpotifySvg";
            public const string StackOverflowSvg = "IxledorIcon.SocialMedia.StackOverflowSvg";
            public const string TechCrunchSvg = "IxledorIcon.SocialMedia.TechCrunchSvg";
            public const string TheVergeSvg = "IxledorIcon.SocialMedia.TheVergeSvg";
            public const string TikTokSvg = "IxledorIcon.SocialMedia.TikTokSvg";
            /// <summary>
            /// This name keeps its second word in lower case, and the key copies it that way. A
            /// caller that capitalises each word of a site name produces a different string and
            /// misses the entry.
            /// </summary>
            public const string TotaljobsSvg = "IxledorIcon.SocialMedia.TotaljobsSvg";
            public const string TrelloSvg = "IxledorIcon.SocialMedia.TrelloSvg";
            public const string TripAdvisorSvg = "IxledorIcon.SocialMedia.TripAdvisorSvg";
            public const string TwitchSvg = "IxledorIcon.SocialMedia.TwitchSvg";
            public const string TwitterSvg = "IxledorIcon.SocialMedia.TwitterSvg";
            public const string UnsplashSvg = "IxledorIcon.SocialMedia.UnsplashSvg";
            public const string ViadeoSvg = "IxledorIcon.SocialMedia.ViadeoSvg";
            public const string VimeoSvg = "IxledorIcon.SocialMedia.VimeoSvg";
            public const string VirginMoneySvg = "IxledorIcon.SocialMedia.VirginMoneySvg";
            /// <summary>
            /// WebAddressSvg and WebsiteSvg are two keys with close meanings and no link between
            /// them. Using one where only the other is registered finds no resource.
            /// </summary>
            public const string WebAddressSvg = "IxledorIcon.SocialMedia.WebAddressSvg";
            public const string WebsiteSvg = "IxledorIcon.SocialMedia.WebsiteSvg";
            public const string WhatsAppSvg = "IxledorIcon.SocialMedia.WhatsAppSvg";
            public const string WikipediaSvg = "IxledorIcon.SocialMedia.WikipediaSvg";
            public const string WiredSvg = "IxledorIcon.SocialMedia.WiredSvg";
            public const string XingSvg = "IxledorIcon.SocialMedia.XingSvg";
            public const string YelpSvg = "IxledorIcon.SocialMedia.YelpSvg";
            public const string YouTubeSvg = "IxledorIcon.SocialMedia.YouTubeSvg";
            /// <summary>
            /// The SocialMedia group holds 81 keys, counting Photography500pxSvg. Every value
            /// begins "IxledorIcon.SocialMedia.", so a name repeated in another group does not
            /// clash with these.
            /// </summary>
            public const string ZoomInfoSvg = "IxledorIcon.SocialMedia.ZoomInfoSvg";
            #endregion
        }
        #endregion
        #region Svg
        /// <summary>
        /// Keys for the general action and status SVG icons. Unlike the other groups, the header
        /// names a pack component path for their source. Many icons come in a plain form and a Bold
        /// form, and these are separate keys.
        /// </summary>
        public static class Svg {
            #region Svg keys matching Ixledor.Common.Wpf.Resources;component/App/Icons/Svg
            /// <summary>
            /// A Bold variant exists only where a Bold member is declared. Appending "Bold" to any
            /// name does not guarantee that a key exists.
            /// </summary>
            public const string AccessGroupSvg = "IxledorIcon.Svg.AccessGroupSvg";
            /// <summary>
            /// The Bold form sits directly after its plain form here, as it does for every
            /// plain-and-Bold pair in this group. That placement only helps a reader; the lookup
            /// uses the exact string and ignores where a member is declared.
            /// </summary>
            public const string AccessGroupBoldSvg = "IxledorIcon.Svg.AccessGroupBoldSvg";
            public const string AccountManagementSvg = "IxledorIcon.Svg.AccountManagementSvg";
            public const string AccountsBillingSvg = "IxledorIcon.Svg.AccountsBillingSvg";
            public const string ActionSvg = "IxledorIcon.Svg.ActionSvg";
            public const string ActivityDashboardSvg = "IxledorIcon.Svg.ActivityDashboardSvg";
            public const string AddItemSvg = "IxledorIcon.Svg.AddItemSvg";
            public const string AdminUserSvg = "IxledorIcon.Svg.AdminUserSvg";
            public const string AdminUserBoldSvg = "IxledorIcon.Svg.AdminUserBoldSvg";
            public const string AdvancedFindSvg = "IxledorIcon.Svg.AdvancedFindSvg";
            public const string AgencySvg = "IxledorIcon.Svg.AgencySvg";
            public const string AgendaSvg = "IxledorIcon.Svg.AgendaSvg";
            public const string AgentSettingsSvg = "IxledorIcon.Svg.AgentSettingsSvg";
            /// <summary>
            /// The letters Ai are written with one capital, as in Flags.AiSvg, while
            /// FileTypes.AISvg writes both in capitals. These are unrelated keys, and the casing
            /// must be copied exactly for each.
            /// </summary>
            public const string AiSummarySvg = "IxledorIcon.Svg.AiSummarySvg";
            public const string AlertSvg = "IxledorIcon.Svg.AlertSvg";
            public const string AlertConfigurationSvg = "IxledorIcon.Svg.AlertConfigurationSvg";
            public const string AmendmentUtilitySvg = "IxledorIcon.Svg.AmendmentUtilitySvg";
            public const string AnalyticsViewSvg = "IxledorIcon.Svg.AnalyticsViewSvg";
            public const string AnniversarySvg = "IxledorIcon.Svg.AnniversarySvg";
            public const string AnthemSvg = "IxledorIcon.Svg.AnthemSvg";
            public const string ApiIconSvg = "IxledorIcon.Svg.ApiIconSvg";
            public const string ApiLicenceSvg = "IxledorIcon.Svg.ApiLicenceSvg";
            public const string ApiPostSvg = "IxledorIcon.Svg.ApiPostSvg";
            public const string ApiRegisterSvg = "IxledorIcon.Svg.ApiRegisterSvg";
            public const string ApplicantSvg = "IxledorIcon.Svg.ApplicantSvg";
            public const string ApplicantComplianceSvg = "IxledorIcon.Svg.ApplicantComplianceSvg";
            public const string ApplicantInboxSvg = "IxledorIcon.Svg.ApplicantInboxSvg";
            public const string ApplicationSvg = "IxledorIcon.Svg.ApplicationSvg";
            public const string ApplySvg = "IxledorIcon.Svg.ApplySvg";
            public const string AppointmentSvg = "IxledorIcon.Svg.AppointmentSvg";
            /// <summary>
            /// The Small variant is a separate key beside AppointmentSvg, and ConfigureSmallSvg
            /// sits beside ConfigureSvg in the same way. These are the only two Small names in the
            /// group, so inserting Small into any other name builds a key that nothing answers.
            /// </summary>
            public const string AppointmentSmallSvg = "IxledorIcon.Svg.AppointmentSmallSvg";
            public const string ArchiveSvg = "IxledorIcon.Svg.ArchiveSvg";
            /// <summary>
            /// ArchiveSvg, ArchivedSvg and ArchivedStatusSvg differ by a letter or a word and are
            /// three keys. The same pattern recurs with LockSvg, LockedSvg and LockedStatusSvg
            /// further down. A one-letter slip between these names still compiles and simply
            /// fetches a different icon.
            /// </summary>
            public const string ArchivedSvg = "IxledorIcon.Svg.ArchivedSvg";
            public const string ArchivedStatusSvg = "IxledorIcon.Svg.ArchivedStatusSvg";
            public const string ArrowDownSvg = "IxledorIcon.Svg.ArrowDownSvg";
            public const string ArrowLeftSvg = "IxledorIcon.Svg.ArrowLeftSvg";
            public const string ArrowRightSvg = "IxledorIcon.Svg.ArrowRightSvg";
            /// <summary>
            /// Only the right arrow has a Tail form. No left, up or down tail key is declared, so a
            /// caller that derives arrow keys by direction gets a key for right alone.
            /// </summary>
            public const string ArrowRightTailSvg = "IxledorIcon.Svg.ArrowRightTailSvg";
            public const string ArrowUpSvg = "IxledorIcon.Svg.ArrowUpSvg";
            public const string AssignSvg = "IxledorIcon.Svg.AssignSvg";
            public const string AssigneeSvg = "IxledorIcon.Svg.AssigneeSvg";
            public const string AttachmentSvg = "IxledorIcon.Svg.AttachmentSvg";
            public const string AutoGeneratedComplianceSvg = "IxledorIcon.Svg.AutoGeneratedComplianceSvg";
            public const string AvailabilityUnknownSvg = "IxledorIcon.Svg.AvailabilityUnknownSvg";
            public const string AvailableNowSvg = "IxledorIcon.Svg.AvailableNowSvg";
            public const string AwrPausedSvg = "IxledorIcon.Svg.AwrPausedSvg";
            public const string BackSvg = "IxledorIcon.Svg.BackSvg";
            /// <summary>
            /// BackNavigationSvg pairs with ForwardNavigationSvg further down. The plain BackSvg
            /// has no key named ForwardSvg to pair with, so deriving one name from the other works
            /// only for the Navigation forms.
            /// </summary>
            public const string BackNavigationSvg = "IxledorIcon.Svg.BackNavigationSvg";
            public const string BespokeReportsSvg = "IxledorIcon.Svg.BespokeReportsSvg";
            public const string BirthdaySvg = "IxledorIcon.Svg.BirthdaySvg";
            public const string BooleanSvg = "IxledorIcon.Svg.BooleanSvg";
            public const string BothSvg = "IxledorIcon.Svg.BothSvg";
            public const string BranchSvg = "IxledorIcon.Svg.BranchSvg";
            public const string BroadbeanLogoSvg = "IxledorIcon.Svg.BroadbeanLogoSvg";
            public const string BulkActionSvg = "IxledorIcon.Svg.BulkActionSvg";
            public const string BulkUpdateSvg = "IxledorIcon.Svg.BulkUpdateSvg";
            public const string CalendarSvg = "IxledorIcon.Svg.CalendarSvg";
            public const string CalendarPreferencesSvg = "IxledorIcon.Svg.CalendarPreferencesSvg";
            public const string CallSvg = "IxledorIcon.Svg.CallSvg";
            public const string CancelSvg = "IxledorIcon.Svg.CancelSvg";
            public const string CancelAppointmentSvg = "IxledorIcon.Svg.CancelAppointmentSvg";
            public const string CapsLockOnSvg = "IxledorIcon.Svg.CapsLockOnSvg";
            public const string CategoryViewSvg = "IxledorIcon.Svg.CategoryViewSvg";
            public const string ChangeDateSvg = "IxledorIcon.Svg.ChangeDateSvg";
            public const string ChangePasswordSvg = "IxledorIcon.Svg.ChangePasswordSvg";
            public const string ChangeUsernameSvg = "IxledorIcon.Svg.ChangeUsernameSvg";
            /// <summary>
            /// The four CheckBox keys, Base, Exclude, Indeterminate and Select, are separate
            /// drawings. Showing a different check box state means switching to a different key,
            /// since no single key covers more than one of them.
            /// </summary>
            public const string CheckBoxBaseSvg = "IxledorIcon.Svg.CheckBoxBaseSvg";
            public const string CheckBoxExcludeSvg = "IxledorIcon.Svg.CheckBoxExcludeSvg";
            public const string CheckBoxIndeterminateSvg = "IxledorIcon.Svg.CheckBoxIndeterminateSvg";
            public const string CheckBoxSelectSvg = "IxledorIcon.Svg.CheckBoxSelectSvg";
            public const string ClearSvg = "IxledorIcon.Svg.ClearSvg";
            public const string ClearBoldSvg = "IxledorIcon.Svg.ClearBoldSvg";
            /// <summary>
            /// CloseSvg, CloseFormSvg and WindowCloseSvg here, and ClosePng in ApplicationControls,
            /// are four separate keys. Replacing the image behind one of them leaves the other
            /// three unchanged.
            /// </summary>
            public const string CloseSvg = "IxledorIcon.Svg.CloseSvg";
            public const string CloseFormSvg = "IxledorIcon.Svg.CloseFormSvg";
            /// <summary>
            /// The cloud and local database connection names each have a plain and a Bold form,
            /// giving four keys in all. The PNG ConnectedCloud and ConnectedServer keys in
            /// ApplicationControls are a separate set with their own entries.
            /// </summary>
            public const string CloudDatabaseConnectionSvg = "IxledorIcon.Svg.CloudDatabaseConnectionSvg";
            public const string CloudDatabaseConnectionBoldSvg = "IxledorIcon.Svg.CloudDatabaseConnectionBoldSvg";
            public const string CodeFileSvg = "IxledorIcon.Svg.CodeFileSvg";
            public const string CombineSvg = "IxledorIcon.Svg.CombineSvg";
            public const string CommentSvg = "IxledorIcon.Svg.CommentSvg";
            public const string CommentCategorySvg = "IxledorIcon.Svg.CommentCategorySvg";
            public const string CommunicationsSvg = "IxledorIcon.Svg.CommunicationsSvg";
            public const string CommunitySvg = "IxledorIcon.Svg.CommunitySvg";
            public const string CommunityLikeSvg = "IxledorIcon.Svg.CommunityLikeSvg";
            public const string CommunityPostSvg = "IxledorIcon.Svg.CommunityPostSvg";
            public const string CompanySvg = "IxledorIcon.Svg.CompanySvg";
            public const string CompanyAvatarSvg = "IxledorIcon.Svg.CompanyAvatarSvg";
            public const string CompanyTermsSvg = "IxledorIcon.Svg.CompanyTermsSvg";
            public const string CompetitorSvg = "IxledorIcon.Svg.CompetitorSvg";
            public const string ComplianceSvg = "IxledorIcon.Svg.ComplianceSvg";
            public const string ComplianceGroupSvg = "IxledorIcon.Svg.ComplianceGroupSvg";
            public const string ComplianceTemplatesSvg = "IxledorIcon.Svg.ComplianceTemplatesSvg";
            public const string ComposeEmailSvg = "IxledorIcon.Svg.ComposeEmailSvg";
            public const string ConfigurationSvg = "IxledorIcon.Svg.ConfigurationSvg";
            public const string ConfigureSvg = "IxledorIcon.Svg.ConfigureSvg";
            public const string ConfigureSmallSvg = "IxledorIcon.Svg.ConfigureSmallSvg";
            public const string ContactSvg = "IxledorIcon.Svg.ContactSvg";
            public const string ContactMadeSvg = "IxledorIcon.Svg.ContactMadeSvg";
            public const string ContactMoveSvg = "IxledorIcon.Svg.ContactMoveSvg";
            /// <summary>
            /// This name exists only in its Bold form. Removing Bold gives "ContinueSvg", which is
            /// not declared. The same holds for several other Bold-only names in this group,
            /// including ReminderBoldSvg, SendBoldSvg and NotificationBoldSvg.
            /// </summary>
            public const string ContinueBoldSvg = "IxledorIcon.Svg.ContinueBoldSvg";
            public const string ContractSvg = "IxledorIcon.Svg.ContractSvg";
            public const string ConversationSvg = "IxledorIcon.Svg.ConversationSvg";
            public const string ConvertSvg = "IxledorIcon.Svg.ConvertSvg";
            public const string CopySvg = "IxledorIcon.Svg.CopySvg";
            public const string CopyDataSvg = "IxledorIcon.Svg.CopyDataSvg";
            public const string CoverAvatarSvg = "IxledorIcon.Svg.CoverAvatarSvg";
            public const string CrossSvg = "IxledorIcon.Svg.CrossSvg";
            public const string CurrenciesSvg = "IxledorIcon.Svg.CurrenciesSvg";
            /// <summary>
            /// Its Bold form follows, and the CvSubmission, FormattedCv and MarketedCvBold names
            /// also write Cv with one capital. MarketedCVSvg is the one name in the group that
            /// writes the letters as CV.
            /// </summary>
            public const string CvSvg = "IxledorIcon.Svg.CvSvg";
            public const string CvBoldSvg = "IxledorIcon.Svg.CvBoldSvg";
            public const string CvSubmissionSvg = "IxledorIcon.Svg.CvSubmissionSvg";
            public const string CvSubmissionBoldSvg = "IxledorIcon.Svg.CvSubmissionBoldSvg";
            public const string DashboardSvg = "IxledorIcon.Svg.DashboardSvg";
            public const string DataSvg = "IxledorIcon.Svg.DataSvg";
            public const string DataAccessGroupsSvg = "IxledorIcon.Svg.DataAccessGroupsSvg";
            public const string DataAccessGroupsBoldSvg = "IxledorIcon.Svg.DataAccessGroupsBoldSvg";
            public const string DatePickerSvg = "IxledorIcon.Svg.DatePickerSvg";
            public const string DateRangeSvg = "IxledorIcon.Svg.DateRangeSvg";
            public const string DateTimeSvg = "IxledorIcon.Svg.DateTimeSvg";
            public const string DayViewSvg = "IxledorIcon.Svg.DayViewSvg";
            public const string DefaultSvg = "IxledorIcon.Svg.DefaultSvg";
            public const string DefaultStatusSvg = "IxledorIcon.Svg.DefaultStatusSvg";
            public const string DeleteSvg = "IxledorIcon.Svg.DeleteSvg";
            public const string DepartmentSvg = "IxledorIcon.Svg.DepartmentSvg";
            public const string DidNotStartSvg = "IxledorIcon.Svg.DidNotStartSvg";
            public const string DiscardSvg = "IxledorIcon.Svg.DiscardSvg";
            public const string DiscardBoldSvg = "IxledorIcon.Svg.DiscardBoldSvg";
            public const string DockSvg = "IxledorIcon.Svg.DockSvg";
            public const string DocumentLibrarySvg = "IxledorIcon.Svg.DocumentLibrarySvg";
            public const string DoneSvg = "IxledorIcon.Svg.DoneSvg";
            public const string DownloadSvg = "IxledorIcon.Svg.DownloadSvg";
            public const string DraftSvg = "IxledorIcon.Svg.DraftSvg";
            public const string DragDropSvg = "IxledorIcon.Svg.DragDropSvg";
            public const string DragHandleSvg = "IxledorIcon.Svg.DragHandleSvg";
            public const string DuplicateCheckerSvg = "IxledorIcon.Svg.DuplicateCheckerSvg";
            public const string DurationSvg = "IxledorIcon.Svg.DurationSvg";
            public const string EditSvg = "IxledorIcon.Svg.EditSvg";
            public const string EitherSvg = "IxledorIcon.Svg.EitherSvg";
            public const string EmailForwardSvg = "IxledorIcon.Svg.EmailForwardSvg";
            public const string EmailNotificationsSvg = "IxledorIcon.Svg.EmailNotificationsSvg";
            public const string EmailPreferencesSvg = "IxledorIcon.Svg.EmailPreferencesSvg";
            public const string EmailReplySvg = "IxledorIcon.Svg.EmailReplySvg";
            public const string EmailReplyAllSvg = "IxledorIcon.Svg.EmailReplyAllSvg";
            public const string EmailSendSvg = "IxledorIcon.Svg.EmailSendSvg";
            public const string EmailSettingsSvg = "IxledorIcon.Svg.EmailSettingsSvg";
            public const string EmailTemplatesSvg = "IxledorIcon.Svg.EmailTemplatesSvg";
            public const string EndedContactBoldSvg = "IxledorIcon.Svg.EndedContactBoldSvg";
            public const string ErrorSvg = "IxledorIcon.Svg.ErrorSvg";
            public const string ErrorLogsSvg = "IxledorIcon.Svg.ErrorLogsSvg";
            public const string ExceptionSvg = "IxledorIcon.Svg.ExceptionSvg";
            public const string ExclamationBoldSvg = "IxledorIcon.Svg.ExclamationBoldSvg";
            public const string ExcludeSvg = "IxledorIcon.Svg.ExcludeSvg";
            public const string ExcludeAllSvg = "IxledorIcon.Svg.ExcludeAllSvg";
            public const string ExclusionSvg = "IxledorIcon.Svg.ExclusionSvg";
            public const string ExpenseSvg = "IxledorIcon.Svg.ExpenseSvg";
            public const string ExportSvg = "IxledorIcon.Svg.ExportSvg";
            public const string ExtendSvg = "IxledorIcon.Svg.ExtendSvg";
            /// <summary>
            /// The Mini suffix appears on this name, on the next Mini logo name and on
            /// DramevioMiniSvg. None of the three has a counterpart without Mini in this group, so
            /// removing the suffix gives a key that is not declared.
            /// </summary>
            public const string FacebookLogoMiniSvg = "IxledorIcon.Svg.FacebookLogoMiniSvg";
            public const string FavouriteOffSvg = "IxledorIcon.Svg.FavouriteOffSvg";
            public const string FavouriteOnSvg = "IxledorIcon.Svg.FavouriteOnSvg";
            public const string FeatureManagementSvg = "IxledorIcon.Svg.FeatureManagementSvg";
            public const string FeedbackSvg = "IxledorIcon.Svg.FeedbackSvg";
            public const string FileSvg = "IxledorIcon.Svg.FileSvg";
            public const string FileCheckInSvg = "IxledorIcon.Svg.FileCheckInSvg";
            public const string FileCheckOutSvg = "IxledorIcon.Svg.FileCheckOutSvg";
            public const string FilterSvg = "IxledorIcon.Svg.FilterSvg";
            public const string Filter1TestSvg = "IxledorIcon.Svg.Filter1TestSvg";
            public const string FinancialExportsSvg = "IxledorIcon.Svg.FinancialExportsSvg";
            public const string FinancialReportsSvg = "IxledorIcon.Svg.FinancialReportsSvg";
            public const string FinancialSettingsSvg = "IxledorIcon.Svg.FinancialSettingsSvg";
            public const string FindSvg = "IxledorIcon.Svg.FindSvg";
            public const string FindBoldSvg = "IxledorIcon.Svg.FindBoldSvg";
            public const string FindLocationSvg = "IxledorIcon.Svg.FindLocationSvg";
            public const string FirstPageSvg = "IxledorIcon.Svg.FirstPageSvg";
            public const string FirstRateSvg = "IxledorIcon.Svg.FirstRateSvg";
            public const string FlagSvg = "IxledorIcon.Svg.FlagSvg";
            public const string FlagBoldSvg = "IxledorIcon.Svg.FlagBoldSvg";
            public const string FocusBoldSvg = "IxledorIcon.Svg.FocusBoldSvg";
            /// <summary>
            /// The Bold name above is FocusBoldSvg, while this one is FocusedSvg. Removing Bold
            /// from the first gives "FocusSvg", which is not declared. The two do not form a
            /// plain-and-Bold pair by name, though they share a stem.
            /// </summary>
            public const string FocusedSvg = "IxledorIcon.Svg.FocusedSvg";
            public const string FormattedCvSvg = "IxledorIcon.Svg.FormattedCvSvg";
            public const string FormattedCvBoldSvg = "IxledorIcon.Svg.FormattedCvBoldSvg";
            public const string ForwardNavigationSvg = "IxledorIcon.Svg.ForwardNavigationSvg";
            public const string FrequentlyAssignedKeywordsSvg = "IxledorIcon.Svg.FrequentlyAssignedKeywordsSvg";
            public const string FrequentlyAssignedKeywordsBoldSvg = "IxledorIcon.Svg.FrequentlyAssignedKeywordsBoldSvg";
            public const string FrequentlyUsedKeywordsSvg = "IxledorIcon.Svg.FrequentlyUsedKeywordsSvg";
            public const string FutureRateSvg = "IxledorIcon.Svg.FutureRateSvg";
            public const string GeneralPreferencesSvg = "IxledorIcon.Svg.GeneralPreferencesSvg";
            public const string GetAppSvg = "IxledorIcon.Svg.GetAppSvg";
            public const string GlobalBoldSvg = "IxledorIcon.Svg.GlobalBoldSvg";
            public const string GlobalRatesSvg = "IxledorIcon.Svg.GlobalRatesSvg";
            public const string GoToSvg = "IxledorIcon.Svg.GoToSvg";
            public const string GroupsTeamsSvg = "IxledorIcon.Svg.GroupsTeamsSvg";
            public const string HeadOfficeSvg = "IxledorIcon.Svg.HeadOfficeSvg";
            public const string HelpCentreSvg = "IxledorIcon.Svg.HelpCentreSvg";
            public const string HideBoldSvg = "IxledorIcon.Svg.HideBoldSvg";
            public const string HintSvg = "IxledorIcon.Svg.HintSvg";
            public const string HistoricalSvg = "IxledorIcon.Svg.HistoricalSvg";
            public const string HistorySvg = "IxledorIcon.Svg.HistorySvg";
            public const string HomeSvg = "IxledorIcon.Svg.HomeSvg";
            public const string HotJobStatusSvg = "IxledorIcon.Svg.HotJobStatusSvg";
            public const string IgnoreSvg = "IxledorIcon.Svg.IgnoreSvg";
            public const string InboxSvg = "IxledorIcon.Svg.InboxSvg";
            public const string IndustriesSvg = "IxledorIcon.Svg.IndustriesSvg";
            public const string InformationSvg = "IxledorIcon.Svg.InformationSvg";
            public const string InformationBoldSvg = "IxledorIcon.Svg.InformationBoldSvg";
            public const string InstagramLogoMiniSvg = "IxledorIcon.Svg.InstagramLogoMiniSvg";
            public const string IntegrationsSvg = "IxledorIcon.Svg.IntegrationsSvg";
            public const string InternalReportsSvg = "IxledorIcon.Svg.InternalReportsSvg";
            public const string InterviewSvg = "IxledorIcon.Svg.InterviewSvg";
            public const string InvoiceSvg = "IxledorIcon.Svg.InvoiceSvg";
            /// <summary>
            /// White is part of this single name, not a variant of another key here. No member
            /// declares the same name without White, so dropping the word builds a key with nothing
            /// behind it.
            /// </summary>
            public const string Dramevio9LogoWhiteSvg = "IxledorIcon.Svg.Dramevio9LogoWhiteSvg";
            public const string DramevioIdSvg = "IxledorIcon.Svg.DramevioIdSvg";
            public const string DramevioMiniSvg = "IxledorIcon.Svg.DramevioMiniSvg";
            public const string DramevioPreferencesSvg = "IxledorIcon.Svg.DramevioPreferencesSvg";
            public const string DramevioUpdatesSvg = "IxledorIcon.Svg.DramevioUpdatesSvg";
            public const string JobAvatarSvg = "IxledorIcon.Svg.JobAvatarSvg";
            public const string JobBoardSvg = "IxledorIcon.Svg.JobBoardSvg";
            public const string JobOfferSvg = "IxledorIcon.Svg.JobOfferSvg";
            public const string JobsSvg = "IxledorIcon.Svg.JobsSvg";
            public const string KeyContactSvg = "IxledorIcon.Svg.KeyContactSvg";
            public const string KeywordsSvg = "IxledorIcon.Svg.KeywordsSvg";
            public const string KeywordsBoldSvg = "IxledorIcon.Svg.KeywordsBoldSvg";
            public const string KnowledgebaseBoldSvg = "IxledorIcon.Svg.KnowledgebaseBoldSvg";
            public const string KpisSvg = "IxledorIcon.Svg.KpisSvg";
            public const string KpiTargetsSvg = "IxledorIcon.Svg.KpiTargetsSvg";
            public const string KpiTrendDownSvg = "IxledorIcon.Svg.KpiTrendDownSvg";
            public const string KpiTrendUpSvg = "IxledorIcon.Svg.KpiTrendUpSvg";
            public const string LastPageSvg = "IxledorIcon.Svg.LastPageSvg";
            public const string LaunchExternalSvg = "IxledorIcon.Svg.LaunchExternalSvg";
            public const string LeadOpportunitySvg = "IxledorIcon.Svg.LeadOpportunitySvg";
            public const string LeftCompanySvg = "IxledorIcon.Svg.LeftCompanySvg";
            public const string LetterSendSvg = "IxledorIcon.Svg.LetterSendSvg";
            public const string LicencesSvg = "IxledorIcon.Svg.LicencesSvg";
            public const string LifetimeSvg = "IxledorIcon.Svg.LifetimeSvg";
            public const string LinkSvg = "IxledorIcon.Svg.LinkSvg";
            public const string LinkedInLogoSvg = "IxledorIcon.Svg.LinkedInLogoSvg";
            public const string LinkedRecordStatusSvg = "IxledorIcon.Svg.LinkedRecordStatusSvg";
            public const string ListItemsSvg = "IxledorIcon.Svg.ListItemsSvg";
            public const string ListSortViewSvg = "IxledorIcon.Svg.ListSortViewSvg";
            public const string ListViewSvg = "IxledorIcon.Svg.ListViewSvg";
            public const string LiveActivitySvg = "IxledorIcon.Svg.LiveActivitySvg";
            public const string LiveJobsSvg = "IxledorIcon.Svg.LiveJobsSvg";
            public const string LiveJobsNewSvg = "IxledorIcon.Svg.LiveJobsNewSvg";
            public const string LivePlacementsSvg = "IxledorIcon.Svg.LivePlacementsSvg";
            public const string LoadSvg = "IxledorIcon.Svg.LoadSvg";
            public const string LocalDatabaseConnectionSvg = "IxledorIcon.Svg.LocalDatabaseConnectionSvg";
            public const string LocalDatabaseConnectionBoldSvg = "IxledorIcon.Svg.LocalDatabaseConnectionBoldSvg";
            public const string LocateSvg = "IxledorIcon.Svg.LocateSvg";
            public const string LocationsSvg = "IxledorIcon.Svg.LocationsSvg";
            public const string LockSvg = "IxledorIcon.Svg.LockSvg";
            public const string LockedSvg = "IxledorIcon.Svg.LockedSvg";
            public const string LockedStatusSvg = "IxledorIcon.Svg.LockedStatusSvg";
            public const string LogicMelonLogoSvg = "IxledorIcon.Svg.LogicMelonLogoSvg";
            public const string LogicMelonLogoIconSvg = "IxledorIcon.Svg.LogicMelonLogoIconSvg";
            public const string LoginHistorySvg = "IxledorIcon.Svg.LoginHistorySvg";
            public const string LogoutSvg = "IxledorIcon.Svg.LogoutSvg";
            public const string LonglistSvg = "IxledorIcon.Svg.LonglistSvg";
            public const string LowLevelSvg = "IxledorIcon.Svg.LowLevelSvg";
            public const string MainRecordsSvg = "IxledorIcon.Svg.MainRecordsSvg";
            public const string ManageSvg = "IxledorIcon.Svg.ManageSvg";
            public const string ManagementUtilitySvg = "IxledorIcon.Svg.ManagementUtilitySvg";
            /// <summary>
            /// Alt is another variant suffix, used here and in UserPreferencesAltSvg. Each Alt key
            /// is separate from its plain name above it, and each needs its own entry.
            /// </summary>
            public const string ManagementUtilityAltSvg = "IxledorIcon.Svg.ManagementUtilityAltSvg";
            public const string MandatoryDataSvg = "IxledorIcon.Svg.MandatoryDataSvg";
            public const string ManualsUserGuidesSvg = "IxledorIcon.Svg.ManualsUserGuidesSvg";
            /// <summary>
            /// This member writes "CV" in capitals, while the Bold variant on the next line writes
            /// "Cv". Each key string copies its own member name, so the two differ in more than the
            /// Bold suffix.
            /// </summary>
            public const string MarketedCVSvg = "IxledorIcon.Svg.MarketedCVSvg";
            /// <summary>
            /// Removing Bold from this name gives "MarketedCvSvg", which is not declared. The plain
            /// key is "IxledorIcon.Svg.MarketedCVSvg" on the line above, so code that derives one
            /// form from the other by adding or removing Bold misses here.
            /// </summary>
            public const string MarketedCvBoldSvg = "IxledorIcon.Svg.MarketedCvBoldSvg";
            public const string MasterCurrencyBoldSvg = "IxledorIcon.Svg.MasterCurrencyBoldSvg";
            public const string MediaSvg = "IxledorIcon.Svg.MediaSvg";
            public const string MeetingSvg = "IxledorIcon.Svg.MeetingSvg";
            public const string MenuSvg = "IxledorIcon.Svg.MenuSvg";
            public const string MergeFieldSvg = "IxledorIcon.Svg.MergeFieldSvg";
            public const string MicrosoftTeamsSvg = "IxledorIcon.Svg.MicrosoftTeamsSvg";
            public const string MissingDataSvg = "IxledorIcon.Svg.MissingDataSvg";
            public const string MobileAppAdvertSvg = "IxledorIcon.Svg.MobileAppAdvertSvg";
            public const string MobileInfoSvg = "IxledorIcon.Svg.MobileInfoSvg";
            public const string MonthViewSvg = "IxledorIcon.Svg.MonthViewSvg";
            public const string MoreOptionsSvg = "IxledorIcon.Svg.MoreOptionsSvg";
            public const string MoreOptionsBoldSvg = "IxledorIcon.Svg.MoreOptionsBoldSvg";
            public const string MostRelevantSvg = "IxledorIcon.Svg.MostRelevantSvg";
            public const string NewSvg = "IxledorIcon.Svg.NewSvg";
            public const string NewAppointmentSvg = "IxledorIcon.Svg.NewAppointmentSvg";
            public const string NewCalendarSvg = "IxledorIcon.Svg.NewCalendarSvg";
            public const string NewEmailSvg = "IxledorIcon.Svg.NewEmailSvg";
            public const string NewPlusSvg = "IxledorIcon.Svg.NewPlusSvg";
            public const string NewPostSvg = "IxledorIcon.Svg.NewPostSvg";
            public const string NextSvg = "IxledorIcon.Svg.NextSvg";
            /// <summary>
            /// The paging keys are FirstPageSvg, PreviousPageSvg, NextPageSvg and LastPageSvg.
            /// NextSvg and PreviousSvg, without the Page word, are separate keys, so a pager that
            /// builds names from one set cannot swap in the other by dropping Page.
            /// </summary>
            public const string NextPageSvg = "IxledorIcon.Svg.NextPageSvg";
            /// <summary>
            /// The member name NoSvg also appears in Flags, but the values differ because the key
            /// includes the class segment. Both can live in the same resource dictionary without
            /// clashing.
            /// </summary>
            public const string NoSvg = "IxledorIcon.Svg.NoSvg";
            public const string NoHostPortSvg = "IxledorIcon.Svg.NoHostPortSvg";
            /// <summary>
            /// Both this name and ReminderBoldSvg exist only in their Bold form. Neither has a
            /// plain counterpart in the group, so removing Bold from either one builds an
            /// undeclared key.
            /// </summary>
            public const string NoReminderBoldSvg = "IxledorIcon.Svg.NoReminderBoldSvg";
            public const string NotApplicableSvg = "IxledorIcon.Svg.NotApplicableSvg";
            public const string NotesSvg = "IxledorIcon.Svg.NotesSvg";
            public const string NotesBoldSvg = "IxledorIcon.Svg.NotesBoldSvg";
            public const string NoticeBoardPostSvg = "IxledorIcon.Svg.NoticeBoardPostSvg";
            public const string NotificationBoldSvg = "IxledorIcon.Svg.NotificationBoldSvg";
            public const string NumberDecimalSvg = "IxledorIcon.Svg.NumberDecimalSvg";
            public const string OkSvg = "IxledorIcon.Svg.OkSvg";
            public const string OmitSvg = "IxledorIcon.Svg.OmitSvg";
            public const string OpenSvg = "IxledorIcon.Svg.OpenSvg";
            public const string OpenAiLogoSvg = "IxledorIcon.Svg.OpenAiLogoSvg";
            /// <summary>
            /// Full marks a variant of the logo key on the line above, and it is the only Full name
            /// in the group. Each of the two needs its own resource entry.
            /// </summary>
            public const string OpenAiLogoFullSvg = "IxledorIcon.Svg.OpenAiLogoFullSvg";
            public const string OpenFileSvg = "IxledorIcon.Svg.OpenFileSvg";
            public const string OpenFromRecordSvg = "IxledorIcon.Svg.OpenFromRecordSvg";
            public const string OpenInBrowserSvg = "IxledorIcon.Svg.OpenInBrowserSvg";
            public const string OpenSidebarSvg = "IxledorIcon.Svg.OpenSidebarSvg";
            public const string OrganisationSvg = "IxledorIcon.Svg.OrganisationSvg";
            public const string OrphanedSvg = "IxledorIcon.Svg.OrphanedSvg";
            public const string OrphanedBoldSvg = "IxledorIcon.Svg.OrphanedBoldSvg";
            public const string OtherAddressSvg = "IxledorIcon.Svg.OtherAddressSvg";
            public const string OtherReportsSvg = "IxledorIcon.Svg.OtherReportsSvg";
            public const string OutlookLogoSvg = "IxledorIcon.Svg.OutlookLogoSvg";
            /// <summary>
            /// The Grey variant is spelt with an e and appears only on this line. A key built with
            /// another spelling of the word, or a Grey form of any other name, is not declared.
            /// </summary>
            public const string OutlookLogoGreySvg = "IxledorIcon.Svg.OutlookLogoGreySvg";
            public const string OwnerSvg = "IxledorIcon.Svg.OwnerSvg";
            public const string PassiveWarningSvg = "IxledorIcon.Svg.PassiveWarningSvg";
            public const string PendingSvg = "IxledorIcon.Svg.PendingSvg";
            public const string PerformanceTuningSvg = "IxledorIcon.Svg.PerformanceTuningSvg";
            public const string PermissionsSvg = "IxledorIcon.Svg.PermissionsSvg";
            public const string PermissionsBoldSvg = "IxledorIcon.Svg.PermissionsBoldSvg";
            public const string PersonSvg = "IxledorIcon.Svg.PersonSvg";
            public const string PersonalDetailsSvg = "IxledorIcon.Svg.PersonalDetailsSvg";
            /// <summary>
            /// Avatar keys exist for company, cover, job, person, placement and record posting.
            /// Each is its own entry, and none falls back to another when a kind has no avatar.
            /// </summary>
            public const string PersonAvatarSvg = "IxledorIcon.Svg.PersonAvatarSvg";
            public const string PinSvg = "IxledorIcon.Svg.PinSvg";
            public const string PinnedSvg = "IxledorIcon.Svg.PinnedSvg";
            public const string PlacementSvg = "IxledorIcon.Svg.PlacementSvg";
            public const string PlacementAvatarSvg = "IxledorIcon.Svg.PlacementAvatarSvg";
            public const string PopOutSvg = "IxledorIcon.Svg.PopOutSvg";
            public const string PortalConfigurationSvg = "IxledorIcon.Svg.PortalConfigurationSvg";
            public const string PostSvg = "IxledorIcon.Svg.PostSvg";
            public const string PreRegisteredSvg = "IxledorIcon.Svg.PreRegisteredSvg";
            public const string PreviousSvg = "IxledorIcon.Svg.PreviousSvg";
            public const string PreviousPageSvg = "IxledorIcon.Svg.PreviousPageSvg";
            public const string PrimarySvg = "IxledorIcon.Svg.PrimarySvg";
            public const string PrimaryLinkSvg = "IxledorIcon.Svg.PrimaryLinkSvg";
            public const string PrivacyPolicySvg = "IxledorIcon.Svg.PrivacyPolicySvg";
            public const string ProfileConfigurationSvg = "IxledorIcon.Svg.ProfileConfigurationSvg";
            public const string ProfileDetailSvg = "IxledorIcon.Svg.ProfileDetailSvg";
            public const string ProfitSvg = "IxledorIcon.Svg.ProfitSvg";
            public const string ProgressedSvg = "IxledorIcon.Svg.ProgressedSvg";
            public const string PromoteSvg = "IxledorIcon.Svg.PromoteSvg";
            public const string PurgeSvg = "IxledorIcon.Svg.PurgeSvg";
            public const string QrCodeSvg = "IxledorIcon.Svg.QrCodeSvg";
            public const string QuickCommentSvg = "IxledorIcon.Svg.QuickCommentSvg";
            public const string QuickPlaceSvg = "IxledorIcon.Svg.QuickPlaceSvg";
            public const string QuickPlaceBoldSvg = "IxledorIcon.Svg.QuickPlaceBoldSvg";
            public const string RadarSvg = "IxledorIcon.Svg.RadarSvg";
            public const string RateSvg = "IxledorIcon.Svg.RateSvg";
            public const string RateBoldSvg = "IxledorIcon.Svg.RateBoldSvg";
            public const string RateFolderSvg = "IxledorIcon.Svg.RateFolderSvg";
            /// <summary>
            /// RateSwitcherBoldSvg and SwitchRateBoldSvg are two different Bold keys whose words
            /// come in reverse order. Only SwitchRate also has a plain form, so reversing the words
            /// of one name does not give the other's key.
            /// </summary>
            public const string RateSwitcherBoldSvg = "IxledorIcon.Svg.RateSwitcherBoldSvg";
            public const string RebateSvg = "IxledorIcon.Svg.RebateSvg";
            public const string RecordCreationSvg = "IxledorIcon.Svg.RecordCreationSvg";
            public const string RecordGroupsSvg = "IxledorIcon.Svg.RecordGroupsSvg";
            public const string RecordGroupsBoldSvg = "IxledorIcon.Svg.RecordGroupsBoldSvg";
            public const string RecordPostingSvg = "IxledorIcon.Svg.RecordPostingSvg";
            public const string RecordPostingAvatarSvg = "IxledorIcon.Svg.RecordPostingAvatarSvg";
            public const string RecordSettingsSvg = "IxledorIcon.Svg.RecordSettingsSvg";
            public const string RecordSourceSvg = "IxledorIcon.Svg.RecordSourceSvg";
            public const string ReferenceSvg = "IxledorIcon.Svg.ReferenceSvg";
            public const string RefreshSvg = "IxledorIcon.Svg.RefreshSvg";
            public const string RegisterSvg = "IxledorIcon.Svg.RegisterSvg";
            public const string RegisteredAddressSvg = "IxledorIcon.Svg.RegisteredAddressSvg";
            public const string ReleaseNotesSvg = "IxledorIcon.Svg.ReleaseNotesSvg";
            public const string ReminderBoldSvg = "IxledorIcon.Svg.ReminderBoldSvg";
            public const string RemoveSvg = "IxledorIcon.Svg.RemoveSvg";
            public const string RemoveBoldSvg = "IxledorIcon.Svg.RemoveBoldSvg";
            public const string ReporterSvg = "IxledorIcon.Svg.ReporterSvg";
            public const string RequestSvg = "IxledorIcon.Svg.RequestSvg";
            public const string RequestedBySvg = "IxledorIcon.Svg.RequestedBySvg";
            public const string ResetSvg = "IxledorIcon.Svg.ResetSvg";
            public const string RestoreSvg = "IxledorIcon.Svg.RestoreSvg";
            public const string RestoreBoldSvg = "IxledorIcon.Svg.RestoreBoldSvg";
            public const string RetainedFeeSvg = "IxledorIcon.Svg.RetainedFeeSvg";
            public const string RetainedInvoicesSvg = "IxledorIcon.Svg.RetainedInvoicesSvg";
            public const string RunSvg = "IxledorIcon.Svg.RunSvg";
            public const string SaveSvg = "IxledorIcon.Svg.SaveSvg";
            public const string SavedSearchSvg = "IxledorIcon.Svg.SavedSearchSvg";
            public const string ScanSvg = "IxledorIcon.Svg.ScanSvg";
            public const string ScheduledCallsSvg = "IxledorIcon.Svg.ScheduledCallsSvg";
            public const string SearchSvg = "IxledorIcon.Svg.SearchSvg";
            public const string SearchBoldSvg = "IxledorIcon.Svg.SearchBoldSvg";
            public const string SearchlightSvg = "IxledorIcon.Svg.SearchlightSvg";
            public const string SearchlightGraphicSvg = "IxledorIcon.Svg.SearchlightGraphicSvg";
            public const string SearchPreferenceSvg = "IxledorIcon.Svg.SearchPreferenceSvg";
            public const string SearchTemplateSvg = "IxledorIcon.Svg.SearchTemplateSvg";
            public const string SecondaryLinkSvg = "IxledorIcon.Svg.SecondaryLinkSvg";
            public const string SelectSvg = "IxledorIcon.Svg.SelectSvg";
            public const string SelectAllSvg = "IxledorIcon.Svg.SelectAllSvg";
            public const string SendBoldSvg = "IxledorIcon.Svg.SendBoldSvg";
            public const string SendSmsSvg = "IxledorIcon.Svg.SendSmsSvg";
            public const string SettingsSvg = "IxledorIcon.Svg.SettingsSvg";
            public const string ShareSvg = "IxledorIcon.Svg.ShareSvg";
            public const string ShareBoldSvg = "IxledorIcon.Svg.ShareBoldSvg";
            public const string ShiftSvg = "IxledorIcon.Svg.ShiftSvg";
            public const string ShortcutSvg = "IxledorIcon.Svg.ShortcutSvg";
            public const string ShortlistSvg = "IxledorIcon.Svg.ShortlistSvg";
            public const string ShowHideMenuSvg = "IxledorIcon.Svg.ShowHideMenuSvg";
            public const string ShowMeLaterSvg = "IxledorIcon.Svg.ShowMeLaterSvg";
            public const string ShowSelectedSvg = "IxledorIcon.Svg.ShowSelectedSvg";
            public const string SidebarPreferencesSvg = "IxledorIcon.Svg.SidebarPreferencesSvg";
            public const string SiteSvg = "IxledorIcon.Svg.SiteSvg";
            public const string SmartRoutingSvg = "IxledorIcon.Svg.SmartRoutingSvg";
            public const string SmsConfigurationSvg = "IxledorIcon.Svg.SmsConfigurationSvg";
            public const string SmsErrorSvg = "IxledorIcon.Svg.SmsErrorSvg";
            public const string SmsInOutSvg = "IxledorIcon.Svg.SmsInOutSvg";
            public const string SmsOutSvg = "IxledorIcon.Svg.SmsOutSvg";
            public const string SmsSendSvg = "IxledorIcon.Svg.SmsSendSvg";
            public const string SmtpDetailsSvg = "IxledorIcon.Svg.SmtpDetailsSvg";
            public const string SnippetSvg = "IxledorIcon.Svg.SnippetSvg";
            public const string SortSvg = "IxledorIcon.Svg.SortSvg";
            public const string SortArrowDownSvg = "IxledorIcon.Svg.SortArrowDownSvg";
            /// <summary>
            /// SortArrowDownSvg and SortArrowUpSvg are separate from ArrowDownSvg and ArrowUpSvg
            /// near the top of the group. The prefix Sort makes them different keys, so each pair
            /// can show a different drawing.
            /// </summary>
            public const string SortArrowUpSvg = "IxledorIcon.Svg.SortArrowUpSvg";
            public const string SourceActivitySvg = "IxledorIcon.Svg.SourceActivitySvg";
            public const string SourcePerformanceSvg = "IxledorIcon.Svg.SourcePerformanceSvg";
            public const string SpeedTestSvg = "IxledorIcon.Svg.SpeedTestSvg";
            public const string SplitFeeSvg = "IxledorIcon.Svg.SplitFeeSvg";
            public const string SqlTraceSvg = "IxledorIcon.Svg.SqlTraceSvg";
            public const string StarSvg = "IxledorIcon.Svg.StarSvg";
            public const string StarredSvg = "IxledorIcon.Svg.StarredSvg";
            public const string StartingBaseRateSvg = "IxledorIcon.Svg.StartingBaseRateSvg";
            public const string StartingBaseRateBoldSvg = "IxledorIcon.Svg.StartingBaseRateBoldSvg";
            public const string SubmissionSvg = "IxledorIcon.Svg.SubmissionSvg";
            public const string SubmissionStatusSvg = "IxledorIcon.Svg.SubmissionStatusSvg";
            public const string SubmitSvg = "IxledorIcon.Svg.SubmitSvg";
            public const string SuggestionSvg = "IxledorIcon.Svg.SuggestionSvg";
            public const string SummarySvg = "IxledorIcon.Svg.SummarySvg";
            public const string SupplierSvg = "IxledorIcon.Svg.SupplierSvg";
            public const string SupportSvg = "IxledorIcon.Svg.SupportSvg";
            public const string SwitchRateSvg = "IxledorIcon.Svg.SwitchRateSvg";
            public const string SwitchRateBoldSvg = "IxledorIcon.Svg.SwitchRateBoldSvg";
            public const string SynchroniseSvg = "IxledorIcon.Svg.SynchroniseSvg";
            public const string SystemInformationSvg = "IxledorIcon.Svg.SystemInformationSvg";
            public const string SystemSettingsSvg = "IxledorIcon.Svg.SystemSettingsSvg";
            public const string TemplateManagementSvg = "IxledorIcon.Svg.TemplateManagementSvg";
            public const string TempScheduleSvg = "IxledorIcon.Svg.TempScheduleSvg";
            public const string TermsNotificationsSvg = "IxledorIcon.Svg.TermsNotificationsSvg";
            public const string TextSvg = "IxledorIcon.Svg.TextSvg";
            public const string ThemesSvg = "IxledorIcon.Svg.ThemesSvg";
            public const string ThreeStateNullSvg = "IxledorIcon.Svg.ThreeStateNullSvg";
            public const string TickSvg = "IxledorIcon.Svg.TickSvg";
            public const string TikTokLogoSvg = "IxledorIcon.Svg.TikTokLogoSvg";
            public const string TimeOffSvg = "IxledorIcon.Svg.TimeOffSvg";
            public const string TimesheetSvg = "IxledorIcon.Svg.TimesheetSvg";
            public const string TimesheetDetailSvg = "IxledorIcon.Svg.TimesheetDetailSvg";
            public const string TimesheetHubSvg = "IxledorIcon.Svg.TimesheetHubSvg";
            public const string TimesheetManagerSvg = "IxledorIcon.Svg.TimesheetManagerSvg";
            public const string TimesheetReportSvg = "IxledorIcon.Svg.TimesheetReportSvg";
            public const string ToolsAndExtensionsSvg = "IxledorIcon.Svg.ToolsAndExtensionsSvg";
            public const string ToolsAndUtilitiesSvg = "IxledorIcon.Svg.ToolsAndUtilitiesSvg";
            /// <summary>
            /// Shape is part of this name only. The key belongs to the Svg group, not the Shape
            /// group, so it is not one of the Filled or Unfilled shape keys and follows none of
            /// their pairing.
            /// </summary>
            public const string ToolTipShapeSvg = "IxledorIcon.Svg.ToolTipShapeSvg";
            public const string TrainingSvg = "IxledorIcon.Svg.TrainingSvg";
            public const string TwitterLogoSvg = "IxledorIcon.Svg.TwitterLogoSvg";
            public const string UmbrellaCompanySvg = "IxledorIcon.Svg.UmbrellaCompanySvg";
            public const string UnassignedUsersSvg = "IxledorIcon.Svg.UnassignedUsersSvg";
            public const string UnitEntrySvg = "IxledorIcon.Svg.UnitEntrySvg";
            public const string UnlinkSvg = "IxledorIcon.Svg.UnlinkSvg";
            public const string UnlockSvg = "IxledorIcon.Svg.UnlockSvg";
            public const string UnsentEmailSvg = "IxledorIcon.Svg.UnsentEmailSvg";
            public const string UploadLogoSvg = "IxledorIcon.Svg.UploadLogoSvg";
            public const string UploadPhotoSvg = "IxledorIcon.Svg.UploadPhotoSvg";
            public const string UserSvg = "IxledorIcon.Svg.UserSvg";
            public const string UserCredentialsSvg = "IxledorIcon.Svg.UserCredentialsSvg";
            public const string UserFieldsSvg = "IxledorIcon.Svg.UserFieldsSvg";
            public const string UserGroupsAndTeamsSvg = "IxledorIcon.Svg.UserGroupsAndTeamsSvg";
            public const string UserManagementSvg = "IxledorIcon.Svg.UserManagementSvg";
            public const string UserPreferencesSvg = "IxledorIcon.Svg.UserPreferencesSvg";
            public const string UserPreferencesAltSvg = "IxledorIcon.Svg.UserPreferencesAltSvg";
            public const string UtilitiesSvg = "IxledorIcon.Svg.UtilitiesSvg";
            public const string ValidationWarningSvg = "IxledorIcon.Svg.ValidationWarningSvg";
            public const string ViewSvg = "IxledorIcon.Svg.ViewSvg";
            public const string ViewBoldSvg = "IxledorIcon.Svg.ViewBoldSvg";
            public const string ViewDeniedSvg = "IxledorIcon.Svg.ViewDeniedSvg";
            public const string ViewMapSvg = "IxledorIcon.Svg.ViewMapSvg";
            /// <summary>
            /// WarningSvg and WarningBoldSvg sit beside PassiveWarningSvg and ValidationWarningSvg,
            /// which have no Bold form. The word Warning alone does not say which of the four keys
            /// is meant.
            /// </summary>
            public const string WarningSvg = "IxledorIcon.Svg.WarningSvg";
            public const string WarningBoldSvg = "IxledorIcon.Svg.WarningBoldSvg";
            public const string WeekViewSvg = "IxledorIcon.Svg.WeekViewSvg";
            public const string WhatsNewSvg = "IxledorIcon.Svg.WhatsNewSvg";
            public const string WhatsNewBannerSvg = "IxledorIcon.Svg.WhatsNewBannerSvg";
            /// <summary>
            /// These window-control keys are SVG drawings. The PNG keys in ApplicationControls are
            /// separate resources, so changing one set leaves the other as it was.
            /// </summary>
            public const string WindowCloseSvg = "IxledorIcon.Svg.WindowCloseSvg";
            public const string WindowMaximiseSvg = "IxledorIcon.Svg.WindowMaximiseSvg";
            public const string WindowMinimiseSvg = "IxledorIcon.Svg.WindowMinimiseSvg";
            public const string WindowRestoreSvg = "IxledorIcon.Svg.WindowRestoreSvg";
            public const string WordLogoSvg = "IxledorIcon.Svg.WordLogoSvg";
            public const string YesSvg = "IxledorIcon.Svg.YesSvg";
            public const string YouTubeLogoSvg = "IxledorIcon.Svg.YouTubeLogoSvg";
            public const string ZoomInSvg = "IxledorIcon.Svg.ZoomInSvg";
            /// <summary>
            /// This ends the Svg group. A new key added here needs a value of "IxledorIcon.Svg."
            /// followed by its member name, and an SVG drawing registered under that same value.
            /// </summary>
            public const string ZoomOutSvg = "IxledorIcon.Svg.ZoomOutSvg";
            #endregion
        }
        #endregion
        #region TriggeredNotifications
        /// <summary>
        /// Keys for the PNG icons in this group. Every member name here starts with "Icon", and the
        /// key string keeps that prefix.
        /// </summary>
        public static class TriggeredNotifications {
            #region BitmapImage keys matching IxledorIcon.TriggeredNotifications
            /// <summary>
            /// This PNG key is unrelated to Svg.CompanySvg. The two name different resources of
            /// different kinds, so swapping one for the other changes both the image and the type
            /// of object the lookup returns.
            /// </summary>
            public const string IconCompanyPng = "IxledorIcon.TriggeredNotifications.IconCompanyPng";
            /// <summary>
            /// Likewise, this bitmap key has no link to InformationSvg or InformationBoldSvg in the
            /// Svg group. Each of the three is a separate entry.
            /// </summary>
            public const string IconInformationPng = "IxledorIcon.TriggeredNotifications.IconInformationPng";
            /// <summary>
            /// The three Terms keys differ only in their last word, Cleared, Created and Modified.
            /// No other Terms key is declared, so a caller that picks a key from a state has to
            /// supply one of these exact words.
            /// </summary>
            public const string IconTermsClearedPng = "IxledorIcon.TriggeredNotifications.IconTermsClearedPng";
            public const string IconTermsCreatedPng = "IxledorIcon.TriggeredNotifications.IconTermsCreatedPng";
            /// <summary>
            /// Removing the group prefix from this value gives "IconTermsModifiedPng", and removing
            /// Png as well gives "IconTermsModified". The Icon prefix stays in the name, so code
            /// that strips only the suffix still sees it.
            /// </summary>
            public const string IconTermsModifiedPng = "IxledorIcon.TriggeredNotifications.IconTermsModifiedPng";
            #endregion
        }
        #endregion
    }
}
