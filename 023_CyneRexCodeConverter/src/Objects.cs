/*
 * Defines the data types used during code generation. They include small holders for resource
 * entries and reference files, a variable-name and comment pair, and GenerationSettings, which
 * maps each GenerationVariable to a name and comment and saves it to XML. CodesLexics carries the
 * syntax tokens for one language plus per-run state. GenerationSettings starts from built-in
 * defaults and then overrides them from a file, so a missing or partial file still leaves every
 * default variable defined. CodesLexics records variable names already added and the last command,
 * so callers can check what was produced earlier in the same run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CyneRex.CodeConverter
    {
    /// <summary>
    /// Pairs a resource name with its value. Both are set by the constructor and remain writable.
    /// </summary>
    public class AddToResourceArgs
        {
        public string Name
            {
            get;
            set;
            }

        public string Value
            {
            get;
            set;
            }

        public AddToResourceArgs(string name, string value)
            {
            Name = name;
            Value = value;
            }
        }

    /// <summary>
    /// Describes a reference file by its name, folder and extension.
    /// </summary>
    public class ReferenceInfo
        {
        public string Name
            {
            get;
            set;
            }

        public string Path
            {
            get;
            set;
            }

        public string Type
            {
            get;
            set;
            }

        /// <summary>
        /// Joins the parts with a backslash and a dot. For example, Path "lib", Name "Global" and
        /// Type "dll" give "lib\Global.dll". Nothing is trimmed, so a Path ending in a backslash
        /// produces two in a row.
        /// </summary>
        public string FullPath => string.Format("{0}\\{1}.{2}", Path, Name, Type);

        public ReferenceInfo(string name, string path, string type)
            {
            this.Name = name;
            this.Path = path;
            this.Type = type;
            }
        }

    /// <summary>
    /// information about variable name and comment from generation settings
    /// </summary>
    public class CommentedVariable
        {
        public string Variable
            {
            get;
            set;
            }

        public string Comment
            {
            get;
            set;
            }

        /// <summary>
        /// Starts with empty strings rather than null for both fields.
        /// </summary>
        public CommentedVariable()
            {
            this.Variable = string.Empty;
            this.Comment = string.Empty;
            }

        public CommentedVariable(string variable, string comment)
            {
            this.Variable = variable;
            this.Comment = comment;
            }

        /// <summary>
        /// Joins variable and comment with the separator "-|-". For example, Variable "he" and
        /// Comment "x" give "he-|-x".
        /// </summary>
        public string ToString()
            {
            return string.Format("{0}-|-{1}", this.Variable, this.Comment);
            }
        }

    /// <summary>
    /// all about generation settings
    /// </summary>
    public class GenerationSettings
        {
        /// <summary>
        /// Maps each generation variable to its name and comment. Default replaces the whole
        /// dictionary, while LoadFromFile only updates keys that already exist, so loading never
        /// adds new keys.
        /// </summary>
        private Dictionary<GenerationVariable, CommentedVariable> _variables;

        public bool UseSpliter
            {
            get;
            set;
            }

        public string Spliter
            {
            get;
            set;
            }

        public bool UseStdComments
            {
            get;
            set;
            }

        /// <summary>
        /// Returns the configured variable name for a key, or an empty string when the key is not
        /// in the dictionary.
        /// </summary>
        public string this[GenerationVariable type]
            {
            get
                {
                string var = string.Empty;
                if(_variables.ContainsKey(type))
                    var = _variables[type].Variable;
                return var;
                }
            }

        /// <summary>
        /// Exposes the live dictionary rather than a copy. Changes made through it alter these
        /// settings and are written out by SaveToFile.
        /// </summary>
        public Dictionary<GenerationVariable, CommentedVariable> Variables => _variables;

        /// <summary>
        /// Defaults are applied first, so the object is complete even when path is blank, the file
        /// is missing or loading stops part-way.
        /// </summary>
        public GenerationSettings(string path)
            {
            Default();
            if(!string.IsNullOrWhiteSpace(path))
                LoadFromFile(path);
            }

        /// <summary>
        /// Reads the layout that SaveToFile writes. The document's first node is the root, holding
        /// a Variables element with one child per variable (each with Name and Comment) and a
        /// CommentsAndBlock element with UseSpliter/Use, UseSpliter/Spliter and UseComment. Missing
        /// elements keep the current values. Any exception is caught and ignored, so values read
        /// before a failure stay applied.
        /// </summary>
        public void LoadFromFile(string path)
            {
            try
                {
                if(File.Exists(path))
                    {
                    XmlDocument xmlDocument = new XmlDocument();
                    // With XmlResolver set to null, Load does not fetch external entities or DTDs
                    // referenced by the file.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(path);
                    XmlNode settingsNode = xmlDocument.FirstChild;
                    if(settingsNode != null)
                        {
                        //variables
                        XmlElement variablesNode = settingsNode["Variables"] as XmlElement;
                        if(variablesNode != null)
                            {
                            //variables check for new node
                            foreach(XmlNode variable in variablesNode)
                                {
                                // The element name is the GenerationVariable member name, matching
                                // how SaveToFile names each variable node.
                                string name = variable.Name;
                                GenerationVariable key;
                                try
                                    {
                                    Enum.TryParse<GenerationVariable>(name, out key);
                                    }
                                catch(Exception)
                                    {
                                    continue;
                                    }

                                //variable name and comment
                                XmlElement varNode = variable["Name"] as XmlElement;
                                string varValue = string.Empty;
                                if(varNode != null)
                                    {
                                    varValue = varNode.InnerText;
                                    }

                                XmlElement varComment = variable["Comment"] as XmlElement;
                                string commentValue = string.Empty;
                                if(varComment != null)
                                    {
                                    commentValue = varComment.InnerText;
                                    }

                                // Only keys already present are updated. Both Variable and Comment
                                // are overwritten, and each becomes an empty string when its child
                                // element is absent.
                                if(_variables.ContainsKey(key))
                                    {
                                    _variables[key].Variable = varValue;
                                    _variables[key].Comment = commentValue;
                                    }
                                }
                            }

                        //generation dots
                        variablesNode = settingsNode["CommentsAndBlock"] as XmlElement;
                        if(variablesNode != null)
                            {
                            XmlElement spliterNode = variablesNode["UseSpliter"] as XmlElement;
                            if(spliterNode != null)
                                {
                                XmlElement useNode = spliterNode["Use"] as XmlElement;
                                if(useNode != null)
                                    {
                                    // Compares lower-cased text, so "True" and "TRUE" both count
                                    // as true and any other text gives false.
                                    UseSpliter = useNode.InnerText.ToLower() == "true";
                                    }

                                XmlElement valueNode = spliterNode["Spliter"] as XmlElement;
                                if(valueNode != null)
                                    {
                                    Spliter = valueNode.InnerText;
                                    }
                                }

                            XmlElement useCommentNode = variablesNode["UseComment"] as XmlElement;
                            if(useCommentNode != null)
                                {
                                UseStdComments = useCommentNode.InnerText.ToLower() == "true";
                                }
                            }
                        }
                    }
                }
            catch(Exception)
                {
                }
            }

        /// <summary>
        /// Writes a Settings root with Variables and CommentsAndBlock, the layout LoadFromFile
        /// reads. The argument goes straight to XmlDocument.Save, so it is used as the full file
        /// path. Any exception is caught and ignored.
        /// </summary>
        public void SaveToFile(string directory)
            {
            try
                {
                XmlDocument document = new XmlDocument();
                XmlNode settingsNode = document.CreateNode(XmlNodeType.Element, "Settings", string.Empty);

                //variables
                XmlNode variablesNode = document.CreateNode(XmlNodeType.Element, "Variables", string.Empty);
                foreach(KeyValuePair<GenerationVariable, CommentedVariable> settings in _variables)
                    {
                    // Each element is named after the enum member, for example <HtmlElement>,
                    // which LoadFromFile maps back to the key.
                    XmlNode variableNode = document.CreateNode(XmlNodeType.Element, settings.Key.ToString(), string.Empty);
                    //variable name
                    XmlNode varNode = document.CreateNode(XmlNodeType.Element, "Name", string.Empty);
                    varNode.InnerText = settings.Value.Variable;
                    variableNode.AppendChild(varNode);
                    //variable comment
                    XmlNode varCommntNode = document.CreateNode(XmlNodeType.Element, "Comment", string.Empty);
                    varCommntNode.InnerText = settings.Value.Comment;
                    variableNode.AppendChild(varCommntNode);

                    variablesNode.AppendChild(variableNode);
                    }
                settingsNode.AppendChild(variablesNode);

                //comments
                variablesNode = document.CreateNode(XmlNodeType.Element, "CommentsAndBlock", string.Empty);

                //dots
                XmlNode spliterNode = document.CreateNode(XmlNodeType.Element, "UseSpliter", string.Empty);
                XmlNode useNode = document.CreateNode(XmlNodeType.Element, "Use", string.Empty);
                // Booleans are written as lower-case "true" or "false".
                useNode.InnerText = UseSpliter.ToString().ToLower();
                spliterNode.AppendChild(useNode);

                XmlNode valueNode = document.CreateNode(XmlNodeType.Element, "Spliter", string.Empty);
                valueNode.InnerText = Spliter;
                spliterNode.AppendChild(valueNode);

                variablesNode.AppendChild(spliterNode);

                //use comment node
                XmlNode useCommentNode = document.CreateNode(XmlNodeType.Element, "UseComment", string.Empty);
                useCommentNode.InnerText = UseStdComments.ToString().ToLower();
                variablesNode.AppendChild(useCommentNode);

                settingsNode.AppendChild(variablesNode);

                document.AppendChild(settingsNode);
                document.Save(directory);
                }
            catch(Exception)
                {
                }
            }

        /// <summary>
        /// Resets every variable to its built-in name and its comment from the string resources,
        /// turns the splitter off with an empty value, and turns standard comments on. SourceText,
        /// DomText and PageText all default to the name "text", so the names are not unique across
        /// keys.
        /// </summary>
        public void Default()
            {
            _variables = new Dictionary<GenerationVariable, CommentedVariable>
            {
                { GenerationVariable.Instance, new CommentedVariable("instance", Properties.CyneRex_CodeConverterStringResources.параметр_объекта_инстанса) },
                { GenerationVariable.Project, new CommentedVariable("project", Properties.CyneRex_CodeConverterStringResources.параметр_объекта_проекта) },
                { GenerationVariable.Tab, new CommentedVariable("tab", Properties.CyneRex_CodeConverterStringResources.переменная_главной_вкладки_инстан) },
                { GenerationVariable.MainDocument, new CommentedVariable("mainDocument", Properties.CyneRex_CodeConverterStringResources.переменная_главного_документа_стр) },
                { GenerationVariable.Document, new CommentedVariable("document", Properties.CyneRex_CodeConverterStringResources.переменная_документа_страницы) },
                { GenerationVariable.Documents, new CommentedVariable("documents", Properties.CyneRex_CodeConverterStringResources.переменная_документов_страницы) },
                { GenerationVariable.HtmlElement, new CommentedVariable("he", Properties.CyneRex_CodeConverterStringResources.переменная_html_элемента) },
                { GenerationVariable.HtmlElementCollection, new CommentedVariable("heCol", Properties.CyneRex_CodeConverterStringResources.переменная_коллекции_html_элемент) },
                { GenerationVariable.RecognitionResult, new CommentedVariable("recognition", Properties.CyneRex_CodeConverterStringResources.переменная_результата_распознован) },
                { GenerationVariable.RecognitionID, new CommentedVariable("recognitionID", Properties.CyneRex_CodeConverterStringResources.переменная_для_id_результата_расп) },
                { GenerationVariable.SourceText, new CommentedVariable("text", Properties.CyneRex_CodeConverterStringResources.переменная_получения_source_text) },
                { GenerationVariable.DomText, new CommentedVariable("text", Properties.CyneRex_CodeConverterStringResources.переменная_получения_dom_text) },
                { GenerationVariable.PageText, new CommentedVariable("text", Properties.CyneRex_CodeConverterStringResources.переменная_получения_текста_стран) },
                { GenerationVariable.Url, new CommentedVariable("url", Properties.CyneRex_CodeConverterStringResources.переменная_получения_url) },
                { GenerationVariable.MailConfirm, new CommentedVariable("result", Properties.CyneRex_CodeConverterStringResources.переменная_результата_работы_с_по) },
                { GenerationVariable.Attribute, new CommentedVariable("attribute", Properties.CyneRex_CodeConverterStringResources.переменная_получения_аттрибута_ht) },
                { GenerationVariable.PresenceText, new CommentedVariable("present", Properties.CyneRex_CodeConverterStringResources.переменная_наличие_текста) },
                { GenerationVariable.DragX, new CommentedVariable("dragX", Properties.CyneRex_CodeConverterStringResources.переменная_координаты_по_x_для_dr) },
                { GenerationVariable.DragY, new CommentedVariable("dragY", Properties.CyneRex_CodeConverterStringResources.переменная_координаты_по_y_для_dr) },
                { GenerationVariable.ResourceManager, new CommentedVariable("rm", Properties.CyneRex_CodeConverterStringResources.переменная_объекта_ресурсов) },
                { GenerationVariable.SplitString, new CommentedVariable("split", Properties.CyneRex_CodeConverterStringResources.переменная_разбора_строк) },
                { GenerationVariable.Rectangle, new CommentedVariable("rectangle", Properties.CyneRex_CodeConverterStringResources.переменная_координатной_области) },
                { GenerationVariable.Regex, new CommentedVariable("regex", Properties.CyneRex_CodeConverterStringResources.переменная_регулярного_выражения) },
                { GenerationVariable.Match, new CommentedVariable("match", Properties.CyneRex_CodeConverterStringResources.переменная_совпадений_регулярного) },
                { GenerationVariable.MatchCollection, new CommentedVariable("matchCollection", Properties.CyneRex_CodeConverterStringResources.переменная_коллекции_совпадений_р) },
                { GenerationVariable.Point, new CommentedVariable("point", Properties.CyneRex_CodeConverterStringResources.переменная_координатной_области) }
            };

            UseSpliter = false;
            Spliter = string.Empty;
            UseStdComments = true;
            }
        }

    /// <summary>
    /// Lexics units for PHP and C# codes
    /// </summary>
    public class CodesLexics
        {
        #region Fileds

        /// <summary>
        /// Fixed at construction and read through the CodeType property.
        /// </summary>
        private readonly CodeType _codeType;
        /// <summary>
        /// Names recorded by AddImplementation, with no duplicates and in the order they were
        /// added.
        /// </summary>
        private readonly List<string> _implementedAutoGenerationVariables;

        #endregion

        #region Properties

        /// <summary>
        /// Using in code to call method (pint method)
        /// </summary>
        public string MethodPoint
            {
            get;
            set;
            }

        /// <summary>
        /// Using in code to use namespace (point namespace). All, in which there is a point could be used
        /// </summary>
        public string UsingPoint
            {
            get;
            set;
            }

        /// <summary>
        /// Lexic filed for using block in codes
        /// </summary>
        public string Usings
            {
            get;
            set;
            }

        /// <summary>
        /// Show that code have to use namespaces ether not
        /// </summary>
        public bool UseNamespace
            {
            get;
            set;
            }

        /// <summary>
        /// Current code tabulation
        /// </summary>
        public string Tabulation
            {
            get;
            set;
            }

        /// <summary>
        /// Use prefix for variables if it necessary
        /// </summary>
        public string VariablePreff
            {
            get;
            set;
            }

        /// <summary>
        /// Define static class method call...
        /// </summary>
        public string StaticPoint
            {
            get;
            set;
            }

        /// <summary>
        /// Current code type
        /// </summary>
        public CodeType CodeType => _codeType;

        /// <summary>
        /// Last command name
        /// </summary>
        public LastCommand LastCommand
            {
            get;
            set;
            }

        /// <summary>
        /// Parameters of last command like regex options or drag point y
        /// </summary>
        public string ParametersOfLastCommand
            {
            get;
            set;
            }

        /// <summary>
        /// code for foreach iteration operation ++ or --
        /// </summary>
        public string ForeachOperation
            {
            get;
            set;
            }

        /// <summary>
        /// DragX coordinate
        /// </summary>
        public int DragX
            {
            get;
            set;
            }

        /// <summary>
        /// DragY coordinate
        /// </summary>
        public int DragY
            {
            get;
            set;
            }

        /// <summary>
        /// all about generation settings
        /// </summary>
        public GenerationSettings Settings
            {
            get;
            set;
            }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public CodesLexics(CodeType codeType)
            {
            // Every string property starts empty rather than null and no variable names are
            // recorded. Settings and ParametersOfLastCommand stay null until a caller assigns them
            // or ResetCommand runs.
            _codeType = codeType;
            MethodPoint = string.Empty;
            UsingPoint = string.Empty;
            Usings = string.Empty;
            UseNamespace = false;
            Tabulation = string.Empty;
            VariablePreff = string.Empty;
            StaticPoint = string.Empty;
            _implementedAutoGenerationVariables = new List<string>();
            LastCommand = LastCommand.None;
            ForeachOperation = string.Empty;
            }

        /// <summary>
        /// Parameters constructor
        /// </summary>
        public CodesLexics(CodeType codeType, string methodPoint, string usingPoint, string staticPoint, string usings, bool useNamespace, string tabulation, string variableSuff, string foreachOperation, GenerationSettings settings)
            : this(codeType)
            {
            // Runs this(codeType) first, so anything not assigned here keeps that constructor's
            // defaults. The variableSuff argument is stored in VariablePreff.
            MethodPoint = methodPoint;
            UsingPoint = usingPoint;
            Usings = usings;
            UseNamespace = useNamespace;
            Tabulation = tabulation;
            VariablePreff = variableSuff;
            StaticPoint = staticPoint;
            _implementedAutoGenerationVariables = new List<string>();
            LastCommand = LastCommand.None;
            ForeachOperation = foreachOperation;
            Settings = settings;
            }

        #endregion

        #region Methods

        /// <summary>
        /// Check is this variable was created in this context on generation
        /// </summary>
        /// <param name="variableName">variable for check</param>
        /// <returns></returns>
        public bool ContainsVariableImplementation(string variableName)
            {
            // List.Contains matches names ordinally and case-sensitively, so "Tab" and "tab" are
            // different entries.
            return _implementedAutoGenerationVariables.Contains(variableName);
            }

        /// <summary>
        /// Add new variable into list of variables to initialize on generation
        /// </summary>
        /// <param name="variableName">variable name</param>
        public void AddImplementation(string variableName)
            {
            // A repeated name is skipped, so recording one name twice leaves a single entry. Each
            // check scans the list linearly.
            if(!ContainsVariableImplementation(variableName))
                {
                _implementedAutoGenerationVariables.Add(variableName);
                }
            }

        /// <summary>
        /// reset current command information
        /// </summary>
        public void ResetCommand()
            {
            // Clears the last command and its parameters together. Afterwards
            // ParametersOfLastCommand is an empty string, not the null a new instance starts with.
            LastCommand = LastCommand.None;
            ParametersOfLastCommand = string.Empty;
            }

        #endregion
        }
    }
