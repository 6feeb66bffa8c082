/*
 * Converts Chinese text between simplified and traditional script. Each static method hands the
 * input string to the Visual Basic runtime's Strings.StrConv, and the two methods differ only in
 * the conversion flag they pass.
 */
using Microsoft.VisualBasic;
namespace AlleNex.Utility
{
    /// <summary>
    /// strConvert ªºGªºæ≥¶¢≤zæ‡≤z {zh-cn, zh-tw, zh-sg, zh-hk, zh-mo}
    /// </summary>
    public class StrConvert
    {
        public StrConvert()
        {

        }

        public static string Simp2Trid(string str)
        {
            return Strings.StrConv(str, VbStrConv.TraditionalChinese);
        }

        public static string Trid2Simp(string str)
        {
            return Strings.StrConv(str, VbStrConv.SimplifiedChinese);
        }
    }
}
