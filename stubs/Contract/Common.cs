// Stand-in for the maker's common library (Xparts.VCS_SAAS.Common): the launch-parameter cipher.
// The real cipher is not known; the stand-in reads it as the XFrame stand-in's Coder does (Base64 of UTF-8 text).
using XFrame.Util;

namespace Xparts.VCS_SAAS.Common
{
    public class Security
    {
        public string DecryptQueryString(string text)
        {
            return Coder.Decrypt(text);
        }

        public object Decode(string text)
        {
            return DecryptQueryString(text);
        }
    }
}
