/*
 * Turns command-line words into a name-to-value table. A word starting with "-", "--" or "/" names
 * a parameter, whose value follows "=" or ":" in the same word or is the next word. A name with no
 * value is stored as "true", and only the first value given for a name is kept.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace Obrotro.LSPostConfigTool
{
    public class ArgumentsParser
    {
        /// <summary>
        /// StringDictionary compares keys case-insensitively, so "-lsport" and "LSPORT" reach the
        /// same entry.
        /// </summary>
        private StringDictionary CmdLineParams;

        public ArgumentsParser(string[] arguments)
        {
            CmdLineParams = new StringDictionary();
            // The split is limited to three pieces: "-LSPORT=27000" gives "", "LSPORT", "27000";
            // "-LSPORT" gives "", "LSPORT"; a bare "27000" stays one piece; in "-a=b=c" the value
            // is "b=c".
            Regex Spliter = new Regex(@"^-{1,2}|^/|=|:", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Strips at most one quote character from each end, so "'abc'" becomes abc.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Holds a name still waiting for its value from the next word; null when none is
            // pending.
            string Parameter = null;
            string[] Parts;
            foreach (string Txt in arguments)
            {
                Parts = Spliter.Split(Txt, 3);
                // A word with no leading name marker after a pending name is that name's value,
                // even when it holds a ':' or '=' (such as "C:\dir").
                if (Parameter != null && Parts[0].Length > 0)
                {
                    Parts = new string[] { Txt };
                }
                switch (Parts.Length)
                {
                    case 1:
                        if (Parameter != null)
                        {
                            if (!CmdLineParams.ContainsKey(Parameter))
                            {
                                Parts[0] = Remover.Replace(Parts[0], "$1");
                                CmdLineParams.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        break;
                    case 2:
                        if (Parameter != null)
                        {
                            // The pending name was followed by another name instead of a value, so
                            // it becomes a switch set to "true".
                            if (!CmdLineParams.ContainsKey(Parameter))
                            {
                                CmdLineParams.Add(Parameter, "true");
                            }
                        }
                        Parameter = Parts[1];
                        break;
                    case 3:
                        if (Parameter != null)
                        {
                            if (!CmdLineParams.ContainsKey(Parameter))
                            {
                                CmdLineParams.Add(Parameter, "true");
                            }
                        }
                        Parameter = Parts[1];

                        if (!CmdLineParams.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            CmdLineParams.Add(Parameter, Parts[2]);
                        }

                        Parameter = null;
                        break;
                    default:
                        break;
                }
            }
            // A name still pending after the last word is also a "true" switch.
            if (Parameter != null)
            {
                if (!CmdLineParams.ContainsKey(Parameter))
                {
                    CmdLineParams.Add(Parameter, "true");
                }
            }
        }
        public string this[string Param]
        {
            get
            {
                return (CmdLineParams[Param]);
            }
        }
        public int Count
        {
            get
            {
                return CmdLineParams.Count;
            }
        }
    }
}
