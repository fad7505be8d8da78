using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GMTool;
using PvfEdit.App.PvfHelp.AniDir;

namespace PvfEdit.App.PvfHelp
{
    internal static class EditorManager
    {

        /// <summary>
        /// A non-null SaveMode forces the output format in SaveFileText. Null lets the file's own
        /// kind decide.
        /// </summary>
        public enum SaveMode
        {
            TextFileGb2312,

            TextFileBig5,

            TextFileUtf8,

            ScriptFile,

            BinaryAniFile
        }

        public static string[] ExViewFormat = new[] { ".map", ".act" };

        public const string BinaryAniParseError = "BinaryAni Parse Error";

        public static string GetFileTextOrNull(PvfFile file, EncodingType encoding)
        {
            if (file.Data==null)
            { return ""; }
            if (file.IsScriptFile)
            {
                if (!AppCore.Setting.UseCompatibleDecompiler)
                {
                    return new ScriptFilePraser(file, AppCore.CurrentPvfPack).PraseText();
                }
                else
                {
                    return new ScriptFileCompiler(AppCore.CurrentPvfPack).Decompile(file);

                }
            }

            if (file.IsBinaryAniFile)
            {
                if (BinaryAniCompiler.DecompileBinaryAni(file, out string resultStr))
                {
                    return resultStr;
                }
                else
                {
                    return null;
                }
            }

            // The EncodingType value is cast to int and used as a code page. TrimEnd removes
            // trailing NUL padding from the decoded text.
            return Encoding.GetEncoding((int)encoding).GetString(file.Data).TrimEnd('\0');
        }

        public static string GetFileText(PvfFile file, EncodingType encoding, int UseCompatibleDecompiler = -1)
        {
            if (file.Data == null)
            { return ""; }
            if (file.IsScriptFile)
            {
                if (UseCompatibleDecompiler == -1)
                {
                    return AppCore.Setting.UseCompatibleDecompiler ?
                       new ScriptFileCompiler(AppCore.CurrentPvfPack).Decompile(file)
                       : new ScriptFilePraser(file, AppCore.CurrentPvfPack).PraseText();
                }
                else
                {
                    return UseCompatibleDecompiler == 0 ?
                   new ScriptFileCompiler(AppCore.CurrentPvfPack).Decompile(file) :
                   new ScriptFilePraser(file, AppCore.CurrentPvfPack).PraseText();
                }
            }

            if (file.IsBinaryAniFile)
            {
                if (BinaryAniCompiler.DecompileBinaryAni(file, out var resultStr))
                {
                    return resultStr;
                }
                else
                {
                    return "二进制分析错误";
                }
            }

            return Encoding.GetEncoding((int)encoding).GetString(file.Data).TrimEnd('\0');
        }


        /// <summary>
        /// Empty text writes nothing and leaves IsSave untouched. An explicit mode chooses the
        /// format. Otherwise the file's script or ani kind decides, then the #PVF_File header.
        /// After a write, .str files are reloaded and the pack is flagged unsaved.
        /// </summary>
        public static void SaveFileText(PvfFile file, string fileText, EncodingType encoding, SaveMode? mode)
        {
            if (fileText.Length > 0)
            {
                // When the setting is on, every branch below starts from Traditional text unless
                // it converts again.
                if (AppCore.Setting.EditorConvertChinese)
                {
                    fileText = ChineseHelper.ToTraditional(fileText);
                }

                if (mode != null)
                {
                    switch (mode.Value)
                    {
                        // GB2312 always converts to Simplified, whatever the setting, before
                        // encoding with the CN code page.
                        case SaveMode.TextFileGb2312:
                            {
                                fileText = ChineseHelper.ToSimplified(fileText);

                                byte[] data = Encoding.GetEncoding((int)EncodingType.CN).GetBytes(fileText);
                                file.WriteFileData(data);
                                break;
                            }

                        case SaveMode.TextFileBig5:
                            {
                                fileText = ChineseHelper.ToTraditional(fileText);
                                byte[] data = Encoding.GetEncoding((int)EncodingType.TW).GetBytes(fileText);
                                file.WriteFileData(data);
                                break;
                            }

                        // With the setting on, this undoes the Traditional conversion above. With
                        // it off, the text is encoded unchanged.
                        case SaveMode.TextFileUtf8:
                            {
                                if (AppCore.Setting.EditorConvertChinese)
                                {
                                    fileText = ChineseHelper.ToSimplified(fileText);
                                }
                                byte[] data = Encoding.UTF8.GetBytes(fileText);
                                file.WriteFileData(data);
                                break;
                            }
                        case SaveMode.ScriptFile:
                            file.WriteFileData(new ScriptFileCompiler(AppCore.CurrentPvfPack).Compile(file, fileText));
                            break;

                        case SaveMode.BinaryAniFile:
                            {
                                // A failed compile returns early, which also skips the .str reload
                                // and the IsSave change.
                                if (!BinaryAniCompiler.CompileBinaryAni(fileText, file.FileName, out var fixedBinaryAni))
                                {
                                    return;
                                }
                                file.WriteFileData(fixedBinaryAni);
                                break;
                            }
                        default:
                            {
                                throw new ArgumentOutOfRangeException();
                            }
                    }
                }
                else if (file.IsScriptFile)
                {
                    // Both the first nine characters and a length over 10 are needed. "#PVF_File"
                    // plus at least two more characters passes. Text of exactly "#PVF_File\r" does
                    // not, and falls to the prompt.
                    if (fileText.Length > 10 && fileText.Substring(0, 9) == "#PVF_File")
                    {
                        file.WriteFileData(new ScriptFileCompiler(AppCore.CurrentPvfPack).Compile(file, fileText));
                    }
                    else
                    {
                        // Answering No leaves the data as it was. The .str reload and IsSave =
                        // false below still run.
                        if (XtraMessageBox.Show("源文件显示它属于脚本文件，但未能找到标识符 #PVF_File ,是否仍保存为脚本文件？", "PVF_Edit", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            file.WriteFileData(new ScriptFileCompiler(AppCore.CurrentPvfPack).Compile(file, fileText));
                        }
                    }
                }
                else if (file.IsBinaryAniFile)
                {
                    if (!BinaryAniCompiler.CompileBinaryAni(fileText, file.FileName, out var fixedBinaryAni))
                    {
                        return;
                    }
                    file.WriteFileData(fixedBinaryAni);
                }
                else
                {
                    // A non-script, non-ani file whose text starts with the header is compiled as
                    // a script. Any other text is encoded with the passed encoding.
                    if (fileText.Length > 10 && fileText.Substring(0, 9) == "#PVF_File")
                    {
                        file.WriteFileData(new ScriptFileCompiler(AppCore.CurrentPvfPack).Compile(file, fileText));
                    }
                    else
                    {
                        file.WriteFileData(Encoding.GetEncoding((int)encoding).GetBytes(fileText));
                    }
                }

                // The check is a case-insensitive substring match at any position after index 0.
                // So "n_string/a.str" reloads, and ".str" at index 0 does not.
                if (file.FileName.IndexOf(".str", StringComparison.OrdinalIgnoreCase) > 0)
                {
                    AppCore.CurrentPvfPack.Strview.ReloadstrFile(file.FileName, fileText);
                }
                // False marks the pack as having unsaved changes.
                AppCore.CurrentPvfPack.IsSave = false;
            }
        }
    }

    /// <summary>
    /// Per top-level folder, FileCodeDictionary maps path to code and CodeFileDictionary maps code
    /// to path. Paths are stored lowercase with '/' separators.
    /// </summary>
    internal class ListFileTable
    {
        /// <summary>
        /// The outer key is the folder name, such as "equipment". The inner map goes from a
        /// lowercase '/'-separated path to its code, and the first code seen for a path is kept.
        /// </summary>
        public Dictionary<string, Dictionary<string, int>> FileCodeDictionary;

        /// <summary>
        /// This is the inverse map per folder, and the first path seen for a code is kept.
        /// </summary>
        public Dictionary<string, Dictionary<int, string>> CodeFileDictionary;

        /// <summary>
        /// Rebuilds the whole table. It empties the old maps and pack.LstFileList. It then creates
        /// an entry for each file whose key equals its folder's list-file name built from PathName,
        /// and parses that file. The quest list is loaded last.
        /// </summary>
        public void Init(PvfPack pack)
        {
            //Clean Last Time Cached Info
            if (FileCodeDictionary != null)
            {
                FileCodeDictionary.Clear();
                CodeFileDictionary.Clear();
            }
            if (pack.LstFileList != null)
            {
                pack.LstFileList.Clear();
            }

            FileCodeDictionary = new Dictionary<string, Dictionary<string, int>>();
            CodeFileDictionary = new Dictionary<string, Dictionary<int, string>>();

            //Init
            foreach (var kvpFile in pack.FileList.Where(item => item.Key == PathsHelper.PathFix(item.Value.PathName) + item.Value.PathName + ".lst"))
            {
                var currentPvfFile = kvpFile.Value;
                var pathHead = currentPvfFile.PathName;
                // Dictionary.Add throws if two matching files share one PathName.
                FileCodeDictionary.Add(pathHead, new Dictionary<string, int>());
                CodeFileDictionary.Add(pathHead, new Dictionary<int, string>());
                SetFileTable(pathHead, currentPvfFile, pack.Strtable);
            }
            LoadQuestCodeFile();
        }

        /// <summary>
        /// Ensures n_quest entries exist in both maps. When quest.lst is present, its code-to-path
        /// map replaces the n_quest reverse map wholesale. The path map is built by inverting it,
        /// keeping the first code for each path. That path map is stored only when n_quest had no
        /// entry before this call.
        /// </summary>
        private void LoadQuestCodeFile()
        {
            var exceptionHeader = new Dictionary<string, int>();
            if (!FileCodeDictionary.ContainsKey("n_quest"))
            {
                FileCodeDictionary.Add("n_quest", exceptionHeader);
            }
            if (!CodeFileDictionary.ContainsKey("n_quest"))
            {
                CodeFileDictionary.Add("n_quest", new Dictionary<int, string>());
            }
            var lstFileList = AppCore.CurrentPvfPack.GetFile("n_quest/quest.lst");
            if (lstFileList != null)
            {
                var dic = AppCore.CurrentPvfPack.GetLstCodePaths(lstFileList);
                foreach (var codePath in dic)
                {
                    if (!exceptionHeader.ContainsKey(codePath.Value))
                    {
                        exceptionHeader.Add(codePath.Value, codePath.Key);
                    }
                }
                CodeFileDictionary["n_quest"] = dic;
            }
        }

        /// <summary>
        /// Code -1 means "no code" and is rejected. A path is added only when its folder is already
        /// known and the path is new. It still returns true when the code already maps to another
        /// path, because the reverse map keeps the older path.
        /// </summary>
        internal bool SetCodePathMapping(string filePath, int code)
        {
            if (code == -1)
            {
                return false;
            }
            var basePath = PathsHelper.GetPathHead(filePath);
            if (FileCodeDictionary.ContainsKey(basePath) && !FileCodeDictionary[basePath].ContainsKey(filePath))
            {
                FileCodeDictionary[basePath].Add(filePath, code);

                if (!CodeFileDictionary[basePath].ContainsKey(code))
                {
                    CodeFileDictionary[basePath].Add(code, filePath);
                }

                return true;
            }
            return false; //找不到基底目录[base path]前提下，不操作
        }

        /// <summary>
        /// Both maps for basePath must already exist, or the indexers throw. They are cleared
        /// before rebuilding, so reparsing a list file does not mix old and new entries.
        /// </summary>
        internal void SetFileTable(string basePath, PvfFile file, Stringtable stringtable)
        {
            var pathToCode = FileCodeDictionary[basePath];
            var codeToPath = CodeFileDictionary[basePath];
            pathToCode.Clear();
            codeToPath.Clear();

            // Parses only when basePath is not blank and the file's ShortName contains it. The
            // list file is then recorded in LstFileList under its PathName.
            if (!(string.IsNullOrWhiteSpace(basePath) || !file.ShortName.Contains(basePath))) //检测文件是否为列表文件
            {
                if (!AppCore.CurrentPvfPack.LstFileList.ContainsKey(file.PathName))
                {
                    AppCore.CurrentPvfPack.LstFileList.Add(file.PathName, file.ShortName);
                }

                var dataLen = file.DataLen;

                // Records are 10 bytes long and start at offset 2. The code is the Int32 at i+1,
                // and a string-table index is the Int32 at i+6. For the first record, the code is
                // bytes 3–6 and the index is bytes 8–11, so at least 12 bytes are needed. The path
                // is the folder prefix plus the looked-up string, with '\' changed to '/' and
                // lowercased.
                if (file.IsScriptFile && dataLen >= 12)
                {
                    for (var i = 2; i < dataLen - 5; i += 10)
                    {
                        var code = BitConverter.ToInt32(file.Data, i + 1);
                        var str = (PathsHelper.PathFix(basePath)
                                   + stringtable.GetStringItem(BitConverter.ToInt32(file.Data, i + 1 + 5
                                   ))).Replace('\\', '/').ToLower();
                        if (!pathToCode.ContainsKey(str))
                        {
                            pathToCode.Add(str, code);
                        }
                        if (!codeToPath.ContainsKey(code))
                        {
                            codeToPath.Add(code, str);
                        }
                    }
                }
            }
        }

        internal void RemoveFileTable(string pathName)
        {
        }

        /// <summary>
        /// Returns -1 when the tables are unbuilt, the file is null, PathFix(PathName) has no '/',
        /// the folder is unknown, or FileName is not a key. The folder is the text before the first
        /// '/'.
        /// </summary>
        internal int GetFileCode(PvfFile file)
        {
            if (FileCodeDictionary == null || file == null)
            {
                return -1;
            }

            var fixedPath = PathsHelper.PathFix(file.PathName);

            if (string.IsNullOrEmpty(fixedPath) || fixedPath.IndexOf('/') < 0)
            {
                return -1;
            }

            var basePath = fixedPath.Substring(0, fixedPath.IndexOf('/'));
            if (!FileCodeDictionary.ContainsKey(basePath))
            {
                return -1;
            }

            var itemPath = file.FileName;
            if (FileCodeDictionary[basePath].ContainsKey(itemPath))
            {
                return FileCodeDictionary[basePath][itemPath];
            }

            return -1;
        }

        /// <summary>
        /// Checks folders in order, by default "equipment" then "stackable". It returns GetName of
        /// the first path mapped to the code and prints that path to the console. It returns null
        /// when no folder has the code.
        /// </summary>
        internal string GetPathInCodeDictionary(int code, string[] headerStrs = null)
        {
            if (headerStrs == null)
            {
                headerStrs = new string[] { "equipment", "stackable" };
            }
            foreach (var str in headerStrs)
            {
                if (CodeFileDictionary.ContainsKey(str) && CodeFileDictionary[str].ContainsKey(code))
                {
                    var basePath = CodeFileDictionary[str][code];
                    Console.WriteLine(basePath);
                    return AppCore.CurrentPvfPack.GetName(basePath);
                }
            }

            return null;
        }

        /// <summary>
        /// Reverse lookup by scanning the path-to-code map. It returns the first path in
        /// enumeration order whose code matches. It returns null for code -1, an empty or null key,
        /// an unknown folder, or a code that is absent.
        /// </summary>
        public string CodeGetPath(int itemCode, string key)
        {
            if (itemCode == -1)
            {
                return null;
            }

            if (key == null || key.Length == 0)
                return null;

            string fomateedPath = null;
            if (FileCodeDictionary.ContainsKey(key))
            {
                if (!FileCodeDictionary[key].ContainsValue(itemCode))
                {
                    return null;
                }

                foreach (var pathCode in FileCodeDictionary[key])
                {
                    if (pathCode.Value == itemCode)
                    {
                        fomateedPath = pathCode.Key;
                        break;
                    }
                }
            }

            return fomateedPath;
        }
    }
}
