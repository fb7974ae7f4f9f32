/*
 * Encoding kinds a filter can use; GetEncoding(EncodeKind) maps all but the -1 member.
 */
namespace Velvotec.Applications.ProxEditor.Filters
{
    public enum EncodeKind : int
    {
        None       = 0,
        Shift_JIS  = 932,
        ISO_2022_JP= 50220,
        EUC_JP     = 20932,
        UTF_8      = 65001,
        全マッチ文一致方式_Proxo = -1,
    }
}
