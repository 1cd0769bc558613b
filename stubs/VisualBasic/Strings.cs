// Stand-in for Microsoft.VisualBasic (not in Debian's Mono): Strings.StrConv with VbStrConv.Wide,
// converting ASCII and half-width katakana (voiced marks joined) to full-width for real.
using System.Text;

namespace Microsoft.VisualBasic
{
    public enum VbStrConv
    {
        None = 0,
        Wide = 4,
    }

    public static class Strings
    {
        const string 半角カナ = "｡｢｣､･ｦｧｨｩｪｫｬｭｮｯｰｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜﾝﾞﾟ";
        const string 全角カナ = "。「」、・ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜";

        /// <summary>
        /// The localeID argument is ignored and any conversion but Wide returns the string
        /// unchanged, whereas the library's StrConv uses the locale and performs the other
        /// conversions.
        /// </summary>
        public static string StrConv(string str, VbStrConv conversion, int localeID = 0)
        {
            if (str == null || conversion != VbStrConv.Wide) return str;
            var sb = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                int k = 半角カナ.IndexOf(c);
                if (c == ' ') sb.Append('\u3000');
                else if (c > ' ' && c < 0x7f) sb.Append((char)(c + 0xFEE0));
                else if (k >= 0)
                {
                    char w = 全角カナ[k];
                    char next = i + 1 < str.Length ? str[i + 1] : '\0';
                    if (next == 'ﾞ' && (w == 'ウ' || "カキクケコサシスセソタチツテトハヒフヘホ".IndexOf(w) >= 0))
                    {
                        w = w == 'ウ' ? 'ヴ' : (char)(w + 1); i++;
                    }
                    else if (next == 'ﾟ' && "ハヒフヘホ".IndexOf(w) >= 0)
                    {
                        w = (char)(w + 2); i++;
                    }
                    sb.Append(w);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
