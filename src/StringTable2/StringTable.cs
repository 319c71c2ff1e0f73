// The program's string table: the obfuscated sources read every literal through it by id.
// Its two data files ship as embedded resources: StringTable.txt (Lookup2) and Literals.txt
// (Literals), one entry a line, the id, a tab, the text, with \n \r \t \\ escaped.
global using StringTable2;

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace StringTable2
{
    /// <summary>
    /// Each table is a dictionary from id to text, filled once from its embedded resource when its
    /// class is first used.
    /// </summary>
    public static class StringTable
    {
        private static readonly Dictionary<int, string> _entries = Read("StringTable2.StringTable.txt");

        /// <summary>
        /// An id absent from the table throws KeyNotFoundException instead of returning null.
        /// </summary>
        public static string Lookup2(int id)
        {
            return Find(_entries, id, "StringTable");
        }

        public static class Literals
        {
            /// <summary>
            /// A separate dictionary from the outer one, so the same id can give different text in
            /// each table.
            /// </summary>
            private static readonly Dictionary<int, string> _entries = Read("StringTable2.Literals.txt");

            /// <summary>
            /// nKvTua4y7B8 and Get do the same lookup in this table.
            /// </summary>
            public static string nKvTua4y7B8(int id)
            {
                return Find(_entries, id, "Literals");
            }

            public static string Get(int id)
            {
                return Find(_entries, id, "Literals");
            }
        }

        /// <summary>
        /// The table name goes only into the exception message, e.g. "Literals has no entry for id
        /// 7".
        /// </summary>
        private static string Find(Dictionary<int, string> entries, int id, string table)
        {
            if (entries.TryGetValue(id, out string text))
                return text;
            throw new KeyNotFoundException(table + " has no entry for id " + id);
        }

        /// <summary>
        /// A later line with an id already read overwrites the earlier text.
        /// </summary>
        private static Dictionary<int, string> Read(string resource)
        {
            var entries = new Dictionary<int, string>();
            using (Stream stream = typeof(StringTable).Assembly.GetManifestResourceStream(resource))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int tab = line.IndexOf('\t');
                    // A line with no tab (−1) or beginning with one (0) has no id and is skipped,
                    // so blank lines pass; a non-numeric id makes int.Parse throw.
                    if (tab <= 0)
                        continue;
                    entries[int.Parse(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                }
            }
            return entries;
        }

        private static string Unescape(string text)
        {
            // Text with no backslash is returned as it stands, with no copy built.
            if (text.IndexOf('\\') < 0)
                return text;
            var result = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // A backslash takes the next character: n, r and t become newline, return and tab,
                // any other is kept itself, so a doubled backslash gives one; a backslash at the
                // very end is kept.
                if (c == '\\' && i + 1 < text.Length)
                {
                    char next = text[++i];
                    result.Append(next == 'n' ? '\n' : next == 'r' ? '\r' : next == 't' ? '\t' : next);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
    }
}
