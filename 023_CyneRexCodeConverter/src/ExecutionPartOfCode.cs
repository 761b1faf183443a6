/*
 * Builds the source text that wraps a user's code fragment into a complete C# or PHP unit, and
 * lists the namespaces and assemblies such a unit imports and references. InitCodeType supplies
 * the per-language tokens (namespace separator, import keyword, braced or semicolon namespace)
 * that the text builders read. A header holds the imports, a namespace, a class named from an
 * action ID and a method left open with a brace. The user code follows, and FooterOfCode then
 * closes the method, the class and the namespace. FullCode joins these pieces and can insert a
 * //ZP:UserCode= marker recording how many lines come before the user code, which
 * GetHeaderTextLinesCount later reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CyneRex.CodeConverter
    {
    public class ExecutionPartOfCode
        {
        /// <summary>
        /// Framework namespaces imported by every generated header, always before
        /// DefaultUsingsOfZP; each builder rewrites the dots with the target language's separator.
        /// </summary>
        public static readonly string[] DefaultUsingsFormGAC = new string[]
        {
        "System" , "System.Collections.Generic" , "System.ComponentModel" , "System.Data" ,
        "System.Drawing" , "System.Linq" , "System.Text" , "System.Threading", "System.IO", "System.Text.RegularExpressions"
        };

        /// <summary>
        /// Product namespaces imported after the framework ones; the array order is the order of
        /// the import lines in the generated text.
        /// </summary>
        public static readonly string[] DefaultUsingsOfZP = new string[]
        {
        "CyneRex.CommandCenter", "CyneRex.InterfacesLibrary", "CyneRex.InterfacesLibrary.ProjectModel" ,
        "CyneRex.InterfacesLibrary.ProjectModel.Collections", "CyneRex.InterfacesLibrary.ProjectModel.Enums",
        "CyneRex.Macros", "Global.ZennoExtensions", "CyneRex.Emulation", "CyneRex.CommandCenter.TouchEvents",
        "CyneRex.CommandCenter.FullEmulation", "CyneRex.InterfacesLibrary.Enums", "CyneRex.InterfacesLibrary.ZennoDroid", "CyneRex.InterfacesLibrary.ZennoDroid.Enums"
        };
        
        public static List<string> AssembliesFormGAC
            {
                get
                {
                // A fresh list is built on every get, so callers such as Assemblies can append to
                // the result without changing what the next caller receives.
                return new List<string>()
                                {
                                "System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                                "System.Core, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                                "System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
                                "System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                                "mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                                "System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                                "Microsoft.CSharp, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"
                                };

                }
            }

        public static List<string> AssembliesFormGACWithShortName
            {
            get
                {
                return AssembliesFormGAC.Select(s =>
                        {
                        return s.Split(new string[] { ","}, StringSplitOptions.RemoveEmptyEntries);
                        })
                     .Select(split =>
                     {
                     return split[0];
                     }
                     ).ToList();
                }
            }
        
        public static List<string> AssembliesFormGACForPHP
            {
                get
                {
                // Holds the same seven framework names as AssembliesFormGAC plus one library path
                // beside the running executable; it is also a fresh list on each get.
                List<string> assembliesFormGACPHP = new List<string>()
                                {
                                "System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                                "System.Core, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                                "System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
                                "System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                                "mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                                "System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                                "Microsoft.CSharp, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
                                string.Format("{0}\\{1}.dll", Application.StartupPath, "PhpNetClassLibrary")
                                };

                return assembliesFormGACPHP;
                }
            }
        
        public static List<string> AssembliesOfZP
            {
            get
                {
                    // Each path is built from Application.StartupPath, so it points at a DLL in
                    // the folder that holds the running executable, e.g. <that
                    // folder>\CyneRex.Macros.dll.
                    List<string> assembliesOfZP = new List<string>(){   string.Format("{0}\\{1}.dll", Application.StartupPath, "CyneRex.CommandCenter"),
                    string.Format("{0}\\{1}.dll", Application.StartupPath, "CyneRex.InterfacesLibrary"),
                    string.Format("{0}\\{1}.dll", Application.StartupPath, "CyneRex.Macros"),
                    string.Format("{0}\\{1}.dll", Application.StartupPath, "Global"),
                    string.Format("{0}\\{1}.dll", Application.StartupPath, "CyneRex.Emulation"),
                    string.Format("{0}\\{1}.dll", Application.StartupPath, "ZennoDroid.Interface")};
 
                    return assembliesOfZP;
                }
            }
        
        public static List<string> Assemblies
            {
                get
                {
                // AssembliesFormGAC returns a new list, so the AddRange below leaves later reads
                // untouched; the result is the 7 framework names followed by the 6 DLL paths, 13
                // entries.
                List<string> assemblies = AssembliesFormGAC;
                assemblies.AddRange(AssembliesOfZP);

                return assemblies;
                }
            }

            public static List<string> AssembliesPHP
            {
                get
                {
                // Holds the 8 entries from AssembliesFormGACForPHP followed by the 6 DLL paths, 14
                // entries in all.
                List<string> assemblies = AssembliesFormGACForPHP;
                assemblies.AddRange(AssembliesOfZP);

                return assemblies;
                }
            }

        public static string DefaultUsingsText
            {
                get
                {
                StringBuilder sb = new StringBuilder();
                // The lexics are fixed to C#, so each line reads like "using
                // System.Collections.Generic;" and the dot replacement leaves the names unchanged.
                CodesLexics codesLexics = InitCodeType(CodeType.CSharp);
                foreach(string s in DefaultUsingsFormGAC)
                    {
                    sb.AppendLine(string.Format("{0} {1};", codesLexics.Usings, s.Replace(".", codesLexics.UsingPoint)));
                    }
                foreach(string s in DefaultUsingsOfZP)
                    {
                    sb.AppendLine(string.Format("{0} {1};", codesLexics.Usings, s.Replace(".", codesLexics.UsingPoint)));
                    }
                return sb.ToString();
                }
            }
        
        /// <summary>
        /// Fills a CodesLexics with the tokens the builders splice in: dots, "using" and a braced
        /// namespace for C#, or "-&gt;", backslashes, "use" and a semicolon namespace for PHP. Any
        /// other CodeType gets the object as its constructor leaves it.
        /// </summary>
        private static CodesLexics InitCodeType(CodeType codeType)
            {
            CodesLexics codesLexics = new CodesLexics(codeType);
            switch (codeType)
                {
            case CodeType.CSharp:
                codesLexics.MethodPoint = ".";
                codesLexics.UsingPoint = ".";
                codesLexics.Usings = "using";
                codesLexics.UseNamespace = true;
                break;

            case CodeType.PHP:
                codesLexics.MethodPoint = "->";
                codesLexics.UsingPoint = "\\";
                codesLexics.Usings = "use";
                codesLexics.UseNamespace = false;
                break;
                }

            return codesLexics;
            }
        
        public static string GetHeaderText(string usings, string id, CodeType type)
            {
            // With non-blank usings the result is the import block, the caller's usings, a line
            // break and CodeAfterUsings. Otherwise it is HeaderOfCode, which is the import block
            // and CodeAfterUsings with nothing between them. Usings made only of whitespace count
            // as blank.
            if (!string.IsNullOrWhiteSpace(usings))
                return string.Format("{0}{1}\r\n{2}", HeaderOfUsingsCode(type), usings, CodeAfterUsings(id, type));
            else
                return HeaderOfCode(id, type);
            }

        public static int GetHeaderTextLinesCount(string usings, string id, CodeType type, bool isProjectMaker = false)
            {
            // Builds the full text with empty user code and the line-count marker, then parses
            // that marker, so the result is the number of lines FullCode places before the user
            // code for this header.
            return GetHeaderTextLinesCount(!string.IsNullOrWhiteSpace(usings) ? FullCode(
              HeaderOfUsingsCode(type), usings, CodeAfterUsings(id, type),
              string.Empty, FooterOfCode(type), true) : FullCode(HeaderOfCode(id, type),
              string.Empty, FooterOfCode(type), true));
            }

        /// <summary>
        /// Returns the first number of the first //ZP:UserCode= marker, e.g.
        /// "//ZP:UserCode=31:1:16" gives 31. It returns 0 when there is no marker, when the marker
        /// has a single field, or when that field is not an integer.
        /// </summary>
        public static int GetHeaderTextLinesCount(string text)
            {
            int headerRows = 0;

            // The lookbehind keeps the prefix out of the match and . stops at '\n', so only the
            // rest of that line is captured; Trim then drops a trailing '\r' or spaces.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(text, @"(?<=//ZP:UserCode=).*");
            if (m.Success)
                {
                string[] splited = m.Value.Trim().Split(new char[] { ':' });

                // A marker with one field, such as "=31", fails this check; both marker forms
                // written by FullCode carry at least two fields.
                if(splited.Length > 1)
                    {
                    int firstPart;
                    if(int.TryParse(splited[0], out firstPart))
                        {
                        headerRows = firstPart;
                        }
                    }
                }

            return headerRows;
            }
        
        public static int HeaderRowsCount = 27;
        
        /// <summary>
        /// Builds the starter text for the shared CommonCode class: the default imports, the
        /// caller's usings on their own line when not blank, then namespace CyneRex.OwnCode holding
        /// a tab-indented class with a public static SyncObject and an insertion placeholder.
        /// </summary>
        public static string DefaultCommonCode(string userUsings)
            {
            StringBuilder sb = new StringBuilder();
            // The lexics are fixed to C#, so the imports keep their dots and the namespace is
            // opened with a brace.
            CodesLexics codesLexics = InitCodeType(CodeType.CSharp);
            // Tabulation is set only here; the other builders write their lines unindented.
            codesLexics.Tabulation = "\t";

            //open PHP
            if (!codesLexics.UseNamespace)
                sb.AppendLine("<?php");

            //Using all assemblies
            foreach(string s in DefaultUsingsFormGAC)
                {
                sb.AppendLine(string.Format("{0} {1};", codesLexics.Usings, s.Replace(".", codesLexics.UsingPoint)));
                }
            foreach(string s in DefaultUsingsOfZP)
                {
                sb.AppendLine(string.Format("{0} {1};", codesLexics.Usings, s.Replace(".", codesLexics.UsingPoint)));
                }
            if (!string.IsNullOrWhiteSpace(userUsings))
                sb.AppendLine(userUsings);

            //Default for ZP
            sb.AppendLine();
            sb.AppendLine(string.Format("namespace CyneRex{0}OwnCode",codesLexics.UsingPoint));

            if(codesLexics.UseNamespace)
                sb.AppendLine("{");
            else
                {
                sb.Append(";");
                sb.AppendLine();
                }
            sb.AppendLine(string.Format("{0}/// <summary>", codesLexics.Tabulation));
            sb.AppendLine(string.Format("{0}/// A simple class of the common code", codesLexics.Tabulation));
            sb.AppendLine(string.Format("{0}/// </summary>", codesLexics.Tabulation));
            sb.AppendLine(string.Format("{0}public class CommonCode", codesLexics.Tabulation));
            sb.AppendLine(codesLexics.Tabulation + "{");

            //Sync object
            sb.AppendLine(string.Format("{0}{0}/// <summary>", codesLexics.Tabulation));
            sb.AppendLine(string.Format("{0}{0}/// Lock this object to mark part of code for single thread execution", codesLexics.Tabulation));
            sb.AppendLine(string.Format("{0}{0}/// </summary>", codesLexics.Tabulation));
            sb.AppendLine(string.Format("{0}{0}public static object SyncObject = new object();", codesLexics.Tabulation));
            sb.AppendLine();

            //CodeArea
            sb.AppendLine(string.Format("{0}{0}// Insert your code here", codesLexics.Tabulation));
            sb.AppendLine(codesLexics.Tabulation + "}");
            sb.AppendLine("}");

            return sb.ToString();

            }
        
        /// <summary>
        /// Maps an action ID to a class name. "CommonCode" passes through unchanged; any other ID
        /// loses its hyphens and gains a "C" prefix, e.g. "1a2b-3c" becomes "C1a2b3c", which starts
        /// with a letter even when the ID starts with a digit. A null ID throws at Equals.
        /// </summary>
        public static string GetClassName(string actionID)
            {
            if (actionID.Equals("CommonCode"))
                return actionID;

            actionID = actionID.Replace("-", string.Empty);
            return string.Format("C{0}", actionID);
            }
        
        /// <summary>
        /// Applies the same hyphen stripping with an "M" prefix, so the class and method generated
        /// for one action differ only in the first letter.
        /// </summary>
        public static string GetMethodName(string actionID)
            {
            actionID = actionID.Replace("-", string.Empty);
            return string.Format("M{0}", actionID);
            }
        
        /// <summary>
        /// Strips hyphens and adds a "D" prefix, e.g. "ab-cd" gives "Dabcd"; a null ID throws at
        /// Replace.
        /// </summary>
        public static string GetProjectName(string projectID)
            {
            projectID = projectID.Replace("-", string.Empty);
            return string.Format("D{0}", projectID);
            }
        
        /// <summary>
        /// Writes only the import block: "&lt;?php" first for PHP, then one line per default
        /// namespace, e.g. "using System.IO;" in C# or "use System\IO;" in PHP.
        /// </summary>
        public static string HeaderOfUsingsCode(CodeType codeType)
            {
            StringBuilder sb = new StringBuilder(string.Empty);
            CodesLexics codesLexics = InitCodeType(codeType);

            //open PHP
            if(!codesLexics.UseNamespace)
                sb.AppendLine("<?php");

            //Using all assemblies
            foreach(string s in DefaultUsingsFormGAC)
                {
                sb.AppendLine(string.Format("{0} {1};", codesLexics.Usings, s.Replace(".", codesLexics.UsingPoint)));
                }
            foreach(string s in DefaultUsingsOfZP)
                {
                sb.AppendLine(string.Format("{0} {1};", codesLexics.Usings, s.Replace(".", codesLexics.UsingPoint)));
                }

            return sb.ToString();
            }
        
        /// <summary>
        /// Writes everything after the imports, up to the open method body. For PHP the namespace
        /// line is followed by a line holding only ";". The final "{" leaves the method open, and
        /// FooterOfCode supplies the matching closes.
        /// </summary>
        public static string CodeAfterUsings(string actionID, CodeType codeType)
            {
            StringBuilder sb = new StringBuilder(string.Empty);
            CodesLexics codesLexics = InitCodeType(codeType);

            sb.AppendLine();
            sb.AppendLine(string.Format("namespace CyneRex{0}OwnCode", codesLexics.UsingPoint));

            if(codesLexics.UseNamespace)
                sb.AppendLine("{");
            else
                {
                sb.Append(";");
                sb.AppendLine();
                }

            // The class and method names come from the same action ID, e.g. ID "ab-cd" gives class
            // Cabcd containing method Mabcd.
            sb.AppendLine(codeType == CodeType.CSharp ? string.Format("public class {0}", GetClassName(actionID)) : string.Format("class {0}", GetClassName(actionID)));
            sb.AppendLine("{");

            //Sync object
            if (codeType == CodeType.CSharp)
                {
                sb.AppendLine("/// <summary> lock this object to mark part of code for single thread execution </summary>");
                sb.AppendLine("private static object SyncObject = new object();");
                }

            //Start method
            sb.AppendLine(codeType == CodeType.CSharp ? string.Format("public object {0}(IZennoPosterProjectModel project, Instance instance)", GetMethodName(actionID)) : string.Format("public function {0}($project, $instance)", GetMethodName(actionID)));
            sb.AppendLine("{");

            return sb.ToString();
            }
        
        /// <summary>
        /// Produces the same text as HeaderOfUsingsCode followed directly by CodeAfterUsings, and
        /// GetHeaderText uses it when there are no user usings. A change to one path must be copied
        /// to the other to keep the two header forms alike.
        /// </summary>
        public static string HeaderOfCode(string actionID, CodeType codeType)
            {
            StringBuilder sb = new StringBuilder(string.Empty);
            CodesLexics codesLexics = InitCodeType(codeType);

            //open PHP
            if(!codesLexics.UseNamespace)
                sb.AppendLine("<?php");

            //Using all assemblies
            foreach(string s in DefaultUsingsFormGAC)
                {
                sb.AppendLine(string.Format("{0} {1};", codesLexics.Usings, s.Replace(".", codesLexics.UsingPoint)));
                }
            foreach(string s in DefaultUsingsOfZP)
                {
                sb.AppendLine(string.Format("{0} {1};", codesLexics.Usings, s.Replace(".", codesLexics.UsingPoint)));
                }
            sb.AppendLine();
            sb.AppendLine(string.Format("namespace CyneRex{0}OwnCode", codesLexics.UsingPoint));

            if(codesLexics.UseNamespace)
                sb.AppendLine("{");
            else
                {
                sb.Append(";");
                sb.AppendLine();
                }

            sb.AppendLine(codeType == CodeType.CSharp ? string.Format("public class {0}", GetClassName(actionID)) : string.Format("class {0}", GetClassName(actionID)));
            sb.AppendLine("{");

            //Sync object
            if(codeType == CodeType.CSharp)
                {
                sb.AppendLine("/// <summary> lock this object to mark part of code for single thread execution </summary>");
                sb.AppendLine("private static object SyncObject = new object();");
                }

            //Start method
            sb.AppendLine(codeType == CodeType.CSharp ? string.Format("public object {0}(IZennoPosterProjectModel project, Instance instance)", GetMethodName(actionID)) : string.Format("public function {0}($project, $instance)", GetMethodName(actionID)));
            sb.AppendLine("{");

            return sb.ToString();
            }
        
        /// <summary>
        /// Writes a namespace declaration and closes it at once: an empty braced namespace for C#,
        /// or the semicolon form followed by "?&gt;" for PHP.
        /// </summary>
        public static string FooterOfUsings(CodeType codeType)
            {
            StringBuilder sb = new StringBuilder(string.Empty);
            CodesLexics codesLexics = InitCodeType(codeType);

            sb.AppendLine();
            sb.AppendLine(string.Format("namespace CyneRex{0}OwnCode", codesLexics.UsingPoint));

            if(codesLexics.UseNamespace)
                sb.AppendLine("{");
            else
                {
                sb.Append(";");
                sb.AppendLine();
                }

            sb.AppendLine(!codesLexics.UseNamespace ? "?>" : "}");
            return sb.ToString();
            }
        
        /// <summary>
        /// Closes what the headers open. A blank line and return "ok" end the method body, then one
        /// brace closes the method and one the class. The last line is "}" for the C# namespace, or
        /// "?&gt;" for PHP, whose semicolon namespace has no brace to close.
        /// </summary>
        public static string FooterOfCode(CodeType codeType)
            {
            StringBuilder sb = new StringBuilder(string.Empty);
            CodesLexics codesLexics = InitCodeType(codeType);

            //end method
            sb.AppendLine();
            sb.AppendLine("return \"ok\";");
            sb.AppendLine("}");

            //end class
            sb.AppendLine("}");

            //end namespace
            sb.AppendLine(!codesLexics.UseNamespace ? "?>" : "}");
            return sb.ToString();
            }
        
        /// <summary>
        /// Joins head, user code and footer with "\n". With addLinesCountInfo, a marker line
        /// "//ZP:UserCode=L:C" goes between head and code. L is the head's line count plus one,
        /// which is the marker's own line number, so the user code starts at line L+1. C is the
        /// line count of the code.
        /// </summary>
        public static string FullCode(string head, string code, string footer, bool addLinesCountInfo = false)
            {
            string fullCode = head;

            if (!addLinesCountInfo)
                return fullCode + "\n" + code + "\n" + footer;

            long lineCount = LinesCount(fullCode) + 1;
            // Empty code still counts as 1 line, so the empty code used by GetHeaderTextLinesCount
            // yields C = 1.
            long codeCount = LinesCount(code);

            return string.Format("{0}\n//ZP:UserCode={1}:{2}\n{3}\n{4}", fullCode, lineCount, codeCount, code, footer);
            }

        /// <summary>
        /// Works like the other overload, with the header given as three parts joined with no
        /// separator. Its marker adds a third field: the line count of head alone, before usings
        /// and after.
        /// </summary>
        public static string FullCode(string head, string usings, string after, string code, string footer, bool addLinesCountInfo = false)
            {
            string fullCode = head + usings + after;

            if (!addLinesCountInfo)
                return fullCode + "\n" + code + "\n" + footer;

            long lineCount = LinesCount(fullCode) + 1;
            long codeCount = LinesCount(code);
            long headCount = LinesCount(head);

            return string.Format("{0}\n//ZP:UserCode={1}:{2}:{3}\n{4}\n{5}", fullCode, lineCount, codeCount, headCount, code, footer);
            }

        /// <summary>
        /// Counts '\n' characters plus one, so "" gives 1, "a\r\nb" gives 2, and text ending in a
        /// newline also counts the empty line after it. A lone '\r' is not treated as a line break.
        /// </summary>
        private static long LinesCount(string s)
            {
            long count = 1;
            int position = 0;
            while((position = s.IndexOf('\n', position)) != -1)
                {
                count++;
                // Moves past the '\n' just found, so the next IndexOf search starts after it
                // instead of finding it again.
                position++;
                }
            return count;
            }
        }
    }
