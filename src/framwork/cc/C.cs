/*
 * Localization lookup. Init reads a text asset of key/value lines into a dictionary. The c
 * extension then translates a string through it, returning the input unchanged before Init or when
 * there is no entry. F is shorthand for string.Format.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using managers;

namespace framwork.cc
{
    public static class C
    {
        private static Dictionary<string, string> langDict;
        /// <summary>
        /// The separator between key and value is the control character with code 3.
        /// </summary>
        private static string sep = new string(new char[] { Convert.ToChar(3) });
        private static string wrap = "\n\r";

        public static string c(this string v)
        {
            if (langDict == null)
            {
                return v;
            }
            return langDict.ContainsKey(v) ? langDict[v] : v;
        }

        public static string F(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        public static void Init()
        {
            TextAsset asset = Proxies.res.Load<TextAsset>("UI/lang/lang");
            string text = UnityEngine.Object.Instantiate<TextAsset>(asset).text;
            char[] wrapChars = wrap.ToCharArray();
            char[] sepChars = sep.ToCharArray();
            // Splitting on '\n' and '\r' separately leaves empty entries between them, which the
            // loop skips.
            string[] lines = text.Split(wrapChars);
            langDict = new Dictionary<string, string>(lines.Length);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }
                string[] pair = line.Split(sepChars);
                // A line without the separator throws here, and a repeated key overwrites the
                // earlier value.
                langDict[pair[0]] = pair[1];
            }
        }
    }
}
