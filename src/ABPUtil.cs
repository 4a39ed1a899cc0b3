using System.Collections.Generic;

namespace appbox
{
    /// <summary>
    /// Keeps links by key for the app's life; a later save under the same key replaces the link.
    /// </summary>
    public static class ABPUtil
    {
        static readonly Dictionary<string, string> links = new Dictionary<string, string>();

        public static void SaveABPLink(string key, string link)
        {
            links[key] = link;
        }

        public static string GetABPLink(string key)
        {
            return links.TryGetValue(key, out var link) ? link : null;
        }
    }
}
