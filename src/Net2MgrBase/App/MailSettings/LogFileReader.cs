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
            string[] array = new string[lineCount];
            int num = -1;
            bool flag = false;
            string text;
            using (TextReader textReader = File.OpenText(path))
            {
                for (text = textReader.ReadLine(); text != null; text = textReader.ReadLine())
                {
                    num = ++num;
                    array[num] = text;
                    if (num == array.Length - 1)
                    {
                        num = -1;
                        flag = true;
                    }
                }
            }
            if (!flag && num < 0)
            {
                return string.Empty;
            }
            int num2 = 0;
            List<string> list = new List<string>();
            if (flag)
            {
                num2 = num + 1;
                if (num2 >= lineCount)
                {
                    num2 = 0;
                }
                if (num < 0)
                {
                    num = array.Length - 1;
                }
            }
            int i = num2;
            while (true)
            {
                list.Add(array[i]);
                if (i == num)
                {
                    break;
                }
                i++;
                if (i >= lineCount)
                {
                    i = 0;
                }
            }
            return string.Join(Localization.StringResources.Text75(), list);
        }

        public LogFileReader()
        {
        }
    }
}
