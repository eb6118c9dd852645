// Stand-in for the MSScriptControl COM library (ScriptControlClass): AddCode checks the VBScript block structure and string literals, and reports the first fault through Error.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace MSScriptControl
{
    public class Error
    {
        public int Number { get; internal set; }
        public string Description { get; internal set; }
        public int Column { get; internal set; }
        public int Line { get; internal set; }
        public string Text { get; internal set; }
        public string Source { get; internal set; }
    }

    public class ScriptControlClass
    {
        private static readonly string[][] Blocks =
        {
            new[] { @"^(public\s+|private\s+)?function\b", @"^end\s+function\b", "Function" },
            new[] { @"^(public\s+|private\s+)?sub\b", @"^end\s+sub\b", "Sub" },
            new[] { @"^if\b.*\bthen$", @"^end\s+if\b", "If" },
            new[] { @"^select\s+case\b", @"^end\s+select\b", "Select" },
            new[] { @"^for\b", @"^next\b", "For" },
            new[] { @"^do\b", @"^loop\b", "Do" },
            new[] { @"^while\b", @"^wend\b", "While" },
        };

        public ScriptControlClass()
        {
            Error = new Error();
        }

        public string Language { get; set; }

        public Error Error { get; private set; }

        /// <summary>
        /// Only block nesting and string quotes are checked here, while the real script control
        /// compiles the whole code and raises any VBScript syntax error it finds.
        /// </summary>
        public void AddCode(string Code)
        {
            Stack<string[]> oOpen = new Stack<string[]>();
            string[] aLines = Code.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < aLines.Length; i++)
            {
                string szLine = aLines[i];
                if (Regex.Matches(szLine.Split('\'')[0], "\"").Count % 2 != 0)
                    Fail(1033, "Unterminated string constant", i + 1, szLine);
                foreach (string szPart in Regex.Replace(szLine, "\"[^\"]*\"", "\"\"").Split('\'')[0].Split(':'))
                {
                    string szStatement = szPart.Trim().ToLowerInvariant();
                    if (szStatement.Length == 0) continue;
                    bool bHandled = false;
                    foreach (string[] aBlock in Blocks)
                    {
                        if (Regex.IsMatch(szStatement, aBlock[1]))
                        {
                            if (oOpen.Count == 0 || oOpen.Peek() != aBlock)
                                Fail(1024, "Expected statement", i + 1, szLine);
                            oOpen.Pop();
                            bHandled = true;
                            break;
                        }
                    }
                    if (bHandled) continue;
                    foreach (string[] aBlock in Blocks)
                    {
                        if (Regex.IsMatch(szStatement, aBlock[0]) && !szStatement.StartsWith("exit"))
                        {
                            oOpen.Push(aBlock);
                            break;
                        }
                    }
                }
            }
            if (oOpen.Count > 0)
                Fail(1010, "Expected 'End " + oOpen.Peek()[2] + "'", aLines.Length, aLines[aLines.Length - 1]);
        }

        private void Fail(int piNumber, string pszDescription, int piLine, string pszText)
        {
            // Column is always 0 here, while the script control reports the column at which
            // compilation failed.
            Error = new Error { Number = piNumber, Description = pszDescription, Line = piLine, Column = 0, Text = pszText, Source = "Microsoft VBScript compilation error" };
            throw new COMException(pszDescription);
        }
    }
}
