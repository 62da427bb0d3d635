/*
 * Returns the tail of a text file by reading it once through a ring buffer of lineCount slots, so
 * memory stays bounded however long the file is. It then unrolls the buffer oldest-first and joins
 * the lines with a separator taken from resources.
 */
using System.IO;
using System.Collections.Generic;

namespace App.MailSettings
{
    public class LogFileReader
    {
        /// <summary>
        /// Returns the last lines of a text file, at most lineCount of them.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="lineCount"></param>
        /// <returns></returns>
        public static string ReadLastLines(string path, int lineCount)
        {
            // lineCount must be at least 1, since the first line read is stored in lines[0].
            string[] lines = new string[lineCount];
            int last = -1;
            bool wrapped = false;
            string line;
            using (TextReader textReader = File.OpenText(path))
            {
                for (line = textReader.ReadLine(); line != null; line = textReader.ReadLine())
                {
                    ++last;
                    lines[last] = line;
                    // When the last slot is filled, last drops back to -1 so the next line
                    // overwrites slot 0. For example, with lineCount 3 and five lines, the slots
                    // end as L4, L5, L3 with last = 1.
                    if (last == lines.Length - 1)
                    {
                        last = -1;
                        wrapped = true;
                    }
                }
            }
            if (!wrapped && last < 0)
            {
                return string.Empty;
            }
            int first = 0;
            List<string> result = new List<string>();
            if (wrapped)
            {
                // The oldest line sits just after the newest one. In the example first = 2, which
                // gives L3, L4, L5.
                first = last + 1;
                if (first >= lineCount)
                {
                    first = 0;
                }
                // When the number of lines is an exact multiple of lineCount, last is left at -1.
                // That means the buffer is full and already in order from slot 0.
                if (last < 0)
                {
                    last = lines.Length - 1;
                }
            }
            int i = first;
            while (true)
            {
                result.Add(lines[i]);
                if (i == last)
                {
                    break;
                }
                i++;
                if (i >= lineCount)
                {
                    i = 0;
                }
            }
            return string.Join(Localization.StringResources.Text75(), result);
        }
    }
}
