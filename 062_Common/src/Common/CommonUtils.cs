/*
 * Shared helpers that split a formula-like string into Expression pieces, evaluate arithmetic
 * text, read settings from a config file with a registry fallback, show a small input dialog,
 * slice strings on a separator, deserialize XML and build the base data folder path.
 * GetExpressionList reads the input once, writing into one of three buffers chosen by the current
 * parsing type. It hands operators and closing braces to ManipulateExpressionData, which closes
 * the current Expression and resets the state. GetValueFromAppSettingsOrReg asks the config file
 * first and the registry only when that gives nothing. Sbr2BaseDirectory builds on it and is also
 * called by the loggers when they start.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace Common
{
    /// <summary>
    /// Holds one piece of a split string: text up to an open parenthesis, the operand, and the
    /// trailing operator or call tail. ToString joins the three back together.
    /// </summary>
    public class Expression
    {
        //ParsingType constants
        public const int ParsingPrefix = 0;
        /// <summary>
        /// State and buffer index used while reading operand text; GetExpressionList starts in this
        /// state and returns to it after every finished piece.
        /// </summary>
        public const int ParsingData = 1;
        /// <summary>
        /// State entered after an operator or a call's comma; its buffer collects text up to the
        /// closing parenthesis.
        /// </summary>
        public const int ParsingSuffix = 2;

        /// <summary>
        /// A backslash makes the next special character literal; the backslash itself is not kept.
        /// </summary>
        public const char EscChar = '\\';

        /// <summary>
        /// Text up to and including an unescaped '(' read as operand text, e.g. "f(" for "f(x,y)".
        /// </summary>
        public string PrefixPart;
        /// <summary>
        /// Operand text; it is an empty string when an operator comes first, as in "+a".
        /// </summary>
        public string DataPart;
        /// <summary>
        /// The operator, the "{/}" marker, or a call tail such as ",y)".
        /// </summary>
        public string SuffixPart;

        public override string ToString()
        {
            // Only the suffix has "{/}" replaced, so operand "a" with suffix "{/}" prints "a/";
            // null parts add nothing.
            return PrefixPart + DataPart + SuffixPart?.Replace("{/}", "/");
        }
    }

    public class CommonUtils
    {
        /// <summary>
        /// Copies the buffer into the part chosen by parsingType and empties it, so the same
        /// builder can be reused for the next piece; any other value only clears the buffer.
        /// </summary>
        static void SetExpressionProperty(Expression expression, StringBuilder sb, int parsingType)
        {
            switch (parsingType)
            {
                case Expression.ParsingPrefix:
                    expression.PrefixPart = sb.ToString();
                    break;
                case Expression.ParsingData:
                    expression.DataPart = sb.ToString();
                    break;
                case Expression.ParsingSuffix:
                    expression.SuffixPart = sb.ToString();
                    break;                
            }
            sb.Clear();
        }

        /// <summary>
        /// Splits at unescaped *, + and - and at the "{/}" marker, keeping each as the piece's
        /// suffix, and keeps "name(arg,rest)" as one piece. In the suffix state those characters
        /// are plain text. Example "a+b": '+' closes {DataPart "a", SuffixPart "+"}, and the final
        /// flush adds {DataPart "b"}. Example "f(x,y)": '(' moves "f(" to PrefixPart, ',' sets
        /// DataPart "x", and ')' closes SuffixPart ",y)". Null or empty input gives an empty list.
        /// </summary>
        public static IEnumerable<Expression> GetExpressionList(string str)
        {
            List<Expression> result = new List<Expression>();
            if (string.IsNullOrEmpty(str))
                return result;

            Expression expression = new Expression();
            // One buffer per parsing type, indexed by the current state; each is emptied when its
            // text is copied into a part.
            List<StringBuilder> SBs = new List<StringBuilder>{new StringBuilder(), new StringBuilder(), new StringBuilder()};
            int parsingType = Expression.ParsingData; //Data only first time

            bool isEscChar = false;
            foreach (char aChar in str)
            {
                switch (aChar)
                {
                    case Expression.EscChar:                                            
                        if (isEscChar)
                        {                            
                            SBs[parsingType].Append(aChar);
                        }
                        else
                        {
                            isEscChar = true;
                        }
                        break;
                    // In the operand state these end the current piece; in the suffix state
                    // ManipulateExpressionData just appends them.
                    case '*':
                    case '+':
                    case '-':
                    case '}':
                        if (isEscChar)
                        {
                            isEscChar = false;
                            SBs[parsingType].Append(aChar);
                        }
                        else
                        {
                            parsingType = ManipulateExpressionData(parsingType, aChar, SBs, result, ref expression, false);
                        }
                        break;  
                    case '(':
                        if (isEscChar)
                        {
                            isEscChar = false;
                            SBs[parsingType].Append(aChar);
                        }
                        else
                        {
                            // The '(' stays with the text before it. In the operand state that
                            // text, e.g. "f(", becomes the prefix, and operand reading starts
                            // again; in the suffix state the '(' is only appended.
                            SBs[parsingType].Append(aChar);
                            if (parsingType == Expression.ParsingData)
                            {
                                SetExpressionProperty(expression, SBs[parsingType], parsingType);
                                expression.PrefixPart = expression.DataPart;
                                expression.DataPart = null;
                                parsingType = Expression.ParsingData; //Data only first time                                
                            }
                        }
                        break;
                    case ',':
                        if (isEscChar)
                        {
                            isEscChar = false;
                            SBs[parsingType].Append(aChar);
                        }
                        else
                        {
                            // A comma splits a call only when a prefix exists and some operand
                            // text was read; otherwise it is not stored, so "a,b" gives the single
                            // piece "ab".
                            if (parsingType == Expression.ParsingData)
                            {
                                if(string.IsNullOrEmpty(expression.PrefixPart) || SBs[parsingType].Length < 1)
                                {
                                    break;
                                }
                                SetExpressionProperty(expression, SBs[parsingType], parsingType);
                                // Switches from operand to suffix; the comma opens the suffix
                                // text, so ToString puts it back.
                                parsingType++;
                                SBs[parsingType].Append(aChar);                                
                            }
                            else
                            {
                                SBs[parsingType].Append(aChar);
                            }
                        }
                        break;
                    case ')':
                        if (isEscChar)
                        {
                            isEscChar = false;
                            SBs[parsingType].Append(aChar);
                        }
                        else
                        {
                            // Only ')' in the suffix state finishes a call piece; an unescaped ')'
                            // in the operand state is not stored.
                            if (parsingType == Expression.ParsingSuffix)
                            {
                                SBs[parsingType].Append(aChar);
                                SetExpressionProperty(expression, SBs[parsingType], parsingType);                                
                                result.Add(expression);
                                expression = new Expression();
                                parsingType = Expression.ParsingData; //Data only first time
                            }
                        }
                        break;
                    // Any other character, or one that follows a backslash, is plain text; the
                    // backslash is not stored.
                    default:
                        if (isEscChar)
                            isEscChar = false;
                        SBs[parsingType].Append(aChar);
                        break;
                }
            }

            // Flushes trailing operand text as a last piece; an empty tail after a finished piece
            // adds nothing. Text still in the suffix state, as in an unclosed "f(x,y", is not
            // added.
            ManipulateExpressionData(parsingType, '\0', SBs, result, ref expression, true);

            return result;
        }

        /// <summary>
        /// return new parsing type
        /// </summary>        
        private static int ManipulateExpressionData(int parsingType, char aChar, List<StringBuilder> SBs, List<Expression> result, ref Expression expression, bool addIfNotEmptyOnly)
        {
            // Only the operand state ends a piece here; in the suffix state the character, or the
            // '\0' end marker, is appended to the suffix buffer.
            if (parsingType == Expression.ParsingData)
            {
                // A '}' only counts as the end of a "{/}" marker. The operand buffer must end with
                // "{/"; otherwise the call returns with the brace dropped and the state unchanged.
                if (aChar == '}')
                {
                    if (SBs[parsingType].Length < 2 || SBs[parsingType][SBs[parsingType].Length - 1] != '/' ||
                        SBs[parsingType][SBs[parsingType].Length - 2] != '{')
                    {
                        return parsingType;
                    }

                    // Moves "{" and "/" to the suffix buffer, so for "a{/}" the operand becomes
                    // "a" and, once the brace is added below, the suffix is "{/}".
                    SBs[Expression.ParsingSuffix].Append(SBs[parsingType][SBs[parsingType].Length - 2]);
                    SBs[Expression.ParsingSuffix].Append(SBs[parsingType][SBs[parsingType].Length - 1]);
                    SBs[parsingType].Remove(SBs[parsingType].Length - 2, 2);
                }

                SetExpressionProperty(expression, SBs[parsingType], parsingType);
                // ParsingData (1) plus one is ParsingSuffix (2), the buffer for the operator.
                parsingType++;
                // The '\0' end marker is never stored, so a piece made by the final flush has no
                // suffix.
                if (aChar != '\0')
                {
                    SBs[parsingType].Append(aChar);
                    SetExpressionProperty(expression, SBs[parsingType], parsingType);
                }

                // On the final flush a piece is added only if it has a prefix or operand text;
                // operator-driven calls always add one, even with an empty operand.
                if (!addIfNotEmptyOnly || expression.PrefixPart != null || !string.IsNullOrEmpty(expression.DataPart) ||
                    expression.SuffixPart != null)
                {
                    result.Add(expression);
                }

                // The caller's variable is replaced through ref, so the characters that follow
                // fill a new piece.
                expression = new Expression();
                parsingType = Expression.ParsingData; //Data only first time
            }
            else
            {
                SBs[parsingType].Append(aChar);
            }

            return parsingType;
        }

        /// <summary>
        /// Computes the text as the Expression of a DataTable column; a row must be added before
        /// the value is available. "2*3" gives "6". A value that converts to a number is returned
        /// in invariant format; anything else comes back as stored.
        /// </summary>
        public static string Evaluate(string expression)
        {
            var dataTable = new DataTable
            {
                Columns = { { "expression", typeof(string), expression } }
            };

            var row = dataTable.NewRow();
            dataTable.Rows.Add(row); //We need to Add Row so that Evaluation takes place
            try
            {
                // The column type is string, so the computed value is stored as text and converted
                // back to double here.
                var retVal = Convert.ToDouble(row["expression"]);
                return retVal.ToString(CultureInfo.InvariantCulture);
            }
            catch
            {
                return (string) row["expression"];
            }
        }

        public static string AssemblyPath
        {
            get
            {
                // Local file path of the executing assembly, taken from its CodeBase URI with
                // escapes such as %20 decoded.
                UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                return Uri.UnescapeDataString(uri.Path);
            }
        }

        /// <summary>
        /// Reads key from the given config, or else from the configuration of assemblyPath, which
        /// defaults to this assembly's file. When that file does not exist, the machine
        /// configuration is used. A missing or empty value yields defaultValue.
        /// </summary>
        static string GetValueFromAppSettings(string key, string defaultValue = "", Configuration config = null, string assemblyPath = "")
        {
            string keyValue = string.Empty;
            if (config == null)
            {
                string cfgFile = string.IsNullOrEmpty(assemblyPath) ? AssemblyPath : assemblyPath;
                if (File.Exists(cfgFile))
                {
                    config = ConfigurationManager.OpenExeConfiguration(cfgFile);
                }
                else
                {
                    config = ConfigurationManager.OpenMachineConfiguration();
                }
            }
            
            if (config != null)
            {
                var element = config.AppSettings.Settings[key];
                if (element != null)
                {
                    keyValue = element.Value;
                }
            }
            if (string.IsNullOrEmpty(keyValue))
            {
                keyValue = defaultValue;
            }

            return keyValue;
        }

        /// <summary>
        /// Looks under the Wow6432Node copy of the application key first, then under the plain key,
        /// whether the first key is missing or only lacks the value. Returns "" when neither has
        /// it; any value type comes back through ToString.
        /// </summary>
        public static string GetRegistryKeyValue(string key)
        {
            RegistryKey _RegistryKey = Registry.LocalMachine
                .OpenSubKey(@"SOFTWARE\Wow6432Node\Software Assistant\Assistant"); //for x32 app's key value when app is 64bits
            if (_RegistryKey == null)
            {
                _RegistryKey = Registry.LocalMachine
                    .OpenSubKey(@"SOFTWARE\Software Assistant\Assistant"); //for x32 app's key value when app is 32bits ONLY
                if (_RegistryKey != null)
                {
                    if (_RegistryKey.GetValue(key) != null)
                    {
                        return _RegistryKey.GetValue(key).ToString();
                    }
                }
            }
            else
            {
                if (_RegistryKey.GetValue(key) == null)
                {
                    _RegistryKey = Registry.LocalMachine
                        .OpenSubKey(@"SOFTWARE\Software Assistant\Assistant"); //for x32 app's key value when app is 32bits ONLY
                    if (_RegistryKey != null)
                    {
                        if (_RegistryKey.GetValue(key) != null)
                        {
                            return _RegistryKey.GetValue(key).ToString();
                        }
                    }
                }
                else
                {
                    return _RegistryKey.GetValue(key).ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Priority from app.config to registry
        /// </summary>
        public static string GetValueFromAppSettingsOrReg(string key, bool decodeValueInAppSettings = false, string defaultValue = "", Configuration config = null, string assemblyPath = "")
        {
            // defaultValue is already applied here, so the registry is read only when both the
            // setting and defaultValue are empty.
            string keyValue = GetValueFromAppSettings(key, defaultValue, config, assemblyPath);
            if (string.IsNullOrEmpty(keyValue))
            {
                keyValue = GetRegistryKeyValue(key);                
            }
            else if (decodeValueInAppSettings && !string.IsNullOrEmpty(keyValue))
            {
                // Only a value taken from the config file is decoded from Base64 to UTF-8 text;
                // invalid Base64 throws FormatException.
                keyValue = Encoding.UTF8.GetString(Convert.FromBase64String(keyValue));
            }

            if (string.IsNullOrEmpty(keyValue))
            {
                keyValue = defaultValue;
            }

            // Expands %NAME% references such as %ProgramData% in every outcome, including registry
            // values and defaults.
            keyValue = Environment.ExpandEnvironmentVariables(keyValue);
            return keyValue;
        }

        /// <summary>
        /// Returns the year in which the current July-to-June financial year began: days up to the
        /// 30 June cut-off give the previous year, later days give the current one.
        /// </summary>
        public static int CurrentFinancialYear()
        {
            DateTime currentDate = DateTime.Now;

            if (DateTime.Compare(DateTime.Today, new DateTime(currentDate.Year, 6, 30)) <= 0)
            {
                return currentDate.Year - 1;
            }
            return currentDate.Year;
        }

        /// <summary>
        /// Shows a modal 300x140 prompt with a caption, a text box prefilled from input and masked
        /// if requested, an explanatory label, and OK and Cancel buttons. input receives the box
        /// text on both OK and Cancel, so callers must check the returned DialogResult.
        /// </summary>
        public static DialogResult ShowInputDialog(IWin32Window owner, string inputText, string labelAboveText, bool textBoxIsPassword, string labelAfterText, ref string input)
        {
            System.Drawing.Size size = new System.Drawing.Size(300, 140);
            Form inputBox = new Form
                            { StartPosition = FormStartPosition.CenterParent ,FormBorderStyle = FormBorderStyle.FixedDialog , ClientSize = size, MaximizeBox = false, Text = inputText };

            var labelAbove = new Label();
            labelAbove.Size = new System.Drawing.Size(size.Width - 10, 23);
            labelAbove.Location = new System.Drawing.Point(2, 5);
            labelAbove.Text = labelAboveText;
            inputBox.Controls.Add(labelAbove);

            TextBox textBox = new TextBox();
            textBox.Size = new System.Drawing.Size(size.Width - 10, 23);
            textBox.Location = new System.Drawing.Point(5, 28);
            textBox.Text = input;
            if (textBoxIsPassword)
            {
                textBox.PasswordChar = '*';
            }
            inputBox.Controls.Add(textBox);

            var labelAfter = new Label()
            {
                Location = new System.Drawing.Point(2, 53),
                Name = "label2",
                Size = new System.Drawing.Size(size.Width - 10, 51),
                TabIndex = 4,
                Text = labelAfterText
            };
            inputBox.Controls.Add(labelAfter);
            
            Button okButton = new Button();
            okButton.DialogResult = DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = @"&OK";
            // OK sits at x 140 and Cancel at x 220, each 75 wide, leaving a 5-pixel gap between
            // them and 5 pixels to the right edge.
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 111);
            inputBox.Controls.Add(okButton);

            Button cancelButton = new Button();
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = @"&Cancel";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 111);
            inputBox.Controls.Add(cancelButton);
            
            // Enter presses OK and Escape presses Cancel; each button's DialogResult closes the
            // form with that result.
            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;            
            
            textBox.Focus();
            DialogResult result = inputBox.ShowDialog(owner);
            input = textBox.Text;
            
            return result;
        }

        /// <summary>
        /// Splits on the whole separator string, keeping empty parts, and returns the part at
        /// partNum. Negative numbers count from the end: "a.b.c" with "." and -1 gives index 3-1=2,
        /// so "c". An index past the end, or a null or empty str, returns null.
        /// </summary>
        public static string GetStringPart(string str, string seperator, int partNum)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            var stringSeparators = new[] { seperator };
            var strings = str.Split(stringSeparators, StringSplitOptions.None);
            if (partNum < 0 /* for -1, -2 */ )
            {
                partNum = strings.Length + partNum;
            }
            
            if ((strings.Length - 1) >= partNum)
            {
                return strings[partNum];
            }
            
            return null;
        }

        public static string GetStringParts(string str, string seperator, int fromPartNum)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            var stringSeparators = new[] {seperator};
            var strings = str.Split(stringSeparators, StringSplitOptions.None);
            if (fromPartNum < 0 /* for -1, -2 */)
            {
                fromPartNum = strings.Length + fromPartNum;
            }

            if ((strings.Length - 1) >= fromPartNum)
            {
                var stringParts = string.Empty;
                for (var i = fromPartNum; i < strings.Length; i++)
                {
                    // Parts are joined without the separator: "a.b.c", ".", 1 gives "bc", not
                    // "b.c".
                    stringParts += strings[i];
                }
                return stringParts;
            }

            return null;
        }

        /// <summary>
        /// Indexes the same way as GetStringParts but returns the parts as a list, e.g. ["b","c"]
        /// for "a.b.c", ".", 1.
        /// </summary>
        public static List<string> GetStringPartList(string str, string seperator, int fromPartNum)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            var stringSeparators = new[] { seperator };
            var strings = str.Split(stringSeparators, StringSplitOptions.None);
            if (fromPartNum < 0 /* for -1, -2 */)
            {
                fromPartNum = strings.Length + fromPartNum;
            }

            if ((strings.Length - 1) >= fromPartNum)
            {
                var stringList = new List<string>();
                for (var i = fromPartNum; i < strings.Length; i++)
                {
                    stringList.Add(strings[i]);
                }

                return stringList;
            }

            return null;
        }

        public static object GetObjectFromXmlFile(string xmlFileName, Type type)
        {
            // File read errors are not caught here; only deserialization errors are caught, in
            // GetObjectFromXml.
            return GetObjectFromXml(type, File.ReadAllText(xmlFileName));
        }

        public static object GetObjectFromXml(Type type, string xmlContent)
        {
            object unwrappedResponse;            
            var serializer = new XmlSerializer(type);

            // The reader refuses DTDs and resolves no external resources; such a document, like
            // any other deserialization error, is logged and yields null.
            using (var sr = new StringReader(xmlContent))
            using (var reader = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                try
                {
                    unwrappedResponse = serializer.Deserialize(reader);
                }
                catch (Exception ex)
                {
                    unwrappedResponse = null;
                    Logger.Log.Error("Error in GetObjectFromXml", ex);
                }
            }
            return unwrappedResponse;
        }

        /// <summary>
        /// Returns the number formed by the trailing digits: "Step12" gives 12 and "A1B" gives 0
        /// because it ends in a letter. Digits that overflow int also give 0. context must not be
        /// null.
        /// </summary>
        public static int GetContextSeq(string context)
        {
            var numStr = string.Empty;
            for (int i = context.Length - 1; i >= 0; i--)
            {
                if (context[i] >= '0' && context[i] <= '9')
                {
                    numStr = context[i] + numStr;
                }
                else
                {
                    break;
                }
            }

            int num;
            int.TryParse(numStr, out num);
            return num;
        }

        /// <summary>
        /// Takes the DataDir setting, removes one trailing backslash and appends "_SBR", so
        /// "C:\Data\" becomes "C:\Data\_SBR" on Windows. An empty setting yields just the separator
        /// and "_SBR".
        /// </summary>
        public static string Sbr2BaseDirectory()
        {
            string path = GetValueFromAppSettingsOrReg("DataDir", false, "");
            if (!string.IsNullOrEmpty(path) && path.EndsWith("\\"))
            {
                path = path.Substring(0, path.Length - 1);
            }
            return path + Path.DirectorySeparatorChar + "_SBR";
        }
    }
}
