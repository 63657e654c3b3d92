// Stand-in for the maker's language resource library, which can't be had here. The host loads the
// current language's strings into Strings; no file format or loader is rebuilt.
using System.Collections.Generic;

namespace LangStrResource
{
    public class ModeBase
    {
        public static Dictionary<string, string> Strings { get; } = new Dictionary<string, string>();

        public static string GetLangStrEx(string defaultText, string key)
        {
            string text;
            return Strings.TryGetValue(key, out text) ? text : defaultText;
        }
    }
}
