using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GMTool;
using PvfEdit.App.PvfHelp.MyHelper;

namespace PvfEdit.App.PvfHelp
{
    /// <summary>
    /// A pack opened from a folder it was unpacked into. The layout of the .pvf container itself is
    /// not known here, so this reader takes the unpacked form, laid out as follows:
    /// <list type="bullet">
    /// <item>every file below the folder is one pack file; its pack path (FileName) is its path
    /// relative to the folder, lowercase, with '/' separators;</item>
    /// <item><c>stringtable.txt</c> at the top is the string table: one string per line, in the
    /// pack's text encoding; line i (from 0) is string index i;</item>
    /// <item>a script file starts with the 2-byte header <see cref="PvfFile.ScriptHeader"/> ("#P"),
    /// followed by 5-byte records [type: ScriptType byte][value: int32 little endian];</item>
    /// <item>a .lst file is a script file of 10-byte entries [Int][code][String][string index of the
    /// path below the list's folder];</item>
    /// <item>an item file names its item by a Section record for "[name]" followed by a String
    /// record.</item>
    /// </list>
    /// Text held in string-link (.str) files is not read.
    /// </summary>
    public class PvfPack
    {
        public const string StringTableFileName = "stringtable.txt";

        private ListFileTable fileTable;

        public PvfPack(string folder, EncodingType encoding)
        {
            FileList = new Dictionary<string, PvfFile>();
            LstFileList = new Dictionary<string, string>();
            foreach (string path in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                string fileName = path.Substring(folder.Length).TrimStart('/', '\\').Replace('\\', '/').ToLower();
                FileList[fileName] = new PvfFile(fileName, path);
            }
            PvfFile table = GetFile(StringTableFileName);
            string text = table == null ? "" : Encoding.GetEncoding((int)encoding).GetString(table.Data);
            Strtable = new Stringtable(text.Replace("\r", "").Split('\n'));
            Strview = new Strview();
        }

        /// <summary>Key: FileName.</summary>
        public Dictionary<string, PvfFile> FileList { get; }

        /// <summary>List folder (PathName) to list file (ShortName), filled by ListFileTable.</summary>
        public Dictionary<string, string> LstFileList { get; }

        public Stringtable Strtable { get; }

        public Strview Strview { get; }

        /// <summary>False once a file was changed in memory; nothing here writes a pack back.</summary>
        public bool IsSave { get; set; } = true;

        /// <summary>
        /// The code/path tables of every list; built on first use through AppCore.CurrentPvfPack,
        /// which must be this pack by then.
        /// </summary>
        internal ListFileTable FileTable
        {
            get
            {
                if (fileTable == null)
                {
                    fileTable = new ListFileTable();
                    fileTable.Init(this);
                }
                return fileTable;
            }
        }

        /// <summary>Null if the pack has no such file.</summary>
        public PvfFile GetFile(string path)
        {
            PvfFile file;
            return FileList.TryGetValue(path.Replace('\\', '/').ToLower(), out file) ? file : null;
        }

        /// <summary>Code to path of a .lst file; a duplicate code keeps its first path.</summary>
        public Dictionary<int, string> GetLstCodePaths(PvfFile file)
        {
            var result = new Dictionary<int, string>();
            for (var i = 2; file.IsScriptFile && i + 10 <= file.DataLen; i += 10)
            {
                var code = BitConverter.ToInt32(file.Data, i + 1);
                if (!result.ContainsKey(code))
                {
                    result.Add(code, (PathsHelper.PathFix(file.PathName) + Strtable.GetStringItem(BitConverter.ToInt32(file.Data, i + 6))).Replace('\\', '/').ToLower());
                }
            }
            return result;
        }

        public string ItemCodeGetPath(int code, PvfLstHeader header)
        {
            return FileTable.CodeGetPath(code, header.ToString());
        }

        /// <summary>
        /// The text after the file's [name] section; null if the file, the section or its string is
        /// missing. With <paramref name="toDbText"/> the name comes as the tool's database stores
        /// names: GBK bytes carried in latin1.
        /// </summary>
        public string GetName(string path, bool toDbText = false)
        {
            PvfFile file = GetFile(path);
            string name = null;
            for (int i = 2; file != null && file.IsScriptFile && i + 10 <= file.DataLen; i += 5)
            {
                if ((ScriptType)file.Data[i] == ScriptType.Section && Strtable.GetStringItem(BitConverter.ToInt32(file.Data, i + 1)) == "[name]")
                {
                    if ((ScriptType)file.Data[i + 5] == ScriptType.String)
                    {
                        name = Strtable.GetStringItem(BitConverter.ToInt32(file.Data, i + 6));
                    }
                    break;
                }
            }
            return toDbText ? name.GbkToLatin1New() : name;
        }
    }

    public class PvfFile
    {
        /// <summary>The 2-byte header that marks a script file in an unpacked pack ("#P").</summary>
        public static readonly byte[] ScriptHeader = { (byte)'#', (byte)'P' };

        private readonly string diskPath;

        private byte[] data;

        /// <summary>The data is read from <paramref name="diskPath"/> when first asked for.</summary>
        public PvfFile(string fileName, string diskPath)
        {
            FileName = fileName;
            this.diskPath = diskPath;
        }

        /// <summary>Full pack path, lowercase, '/' separated.</summary>
        public string FileName { get; }

        /// <summary>The folder part of FileName ("" at the top).</summary>
        public string PathName
        {
            get
            {
                int index = FileName.LastIndexOf('/');
                return index < 0 ? "" : FileName.Substring(0, index);
            }
        }

        /// <summary>The last segment of FileName.</summary>
        public string ShortName
        {
            get { return FileName.Substring(FileName.LastIndexOf('/') + 1); }
        }

        public byte[] Data
        {
            get { return data ?? (data = File.ReadAllBytes(diskPath)); }
        }

        public int DataLen
        {
            get { return Data == null ? 0 : Data.Length; }
        }

        public bool IsScriptFile
        {
            get { return DataLen >= 2 && Data[0] == ScriptHeader[0] && Data[1] == ScriptHeader[1]; }
        }

        public bool IsBinaryAniFile
        {
            get { return !IsScriptFile && FileName.EndsWith(".ani"); }
        }

        /// <summary>Replaces the data in memory.</summary>
        public void WriteFileData(byte[] data)
        {
            this.data = data;
        }
    }

    public class Stringtable
    {
        private readonly string[] items;

        public Stringtable(string[] items)
        {
            this.items = items;
        }

        /// <summary>Null for an index outside the table.</summary>
        public string GetStringItem(int index)
        {
            return index >= 0 && index < items.Length ? items[index] : null;
        }
    }

    /// <summary>The string-link (.str) texts. Their layout is not known here.</summary>
    public class Strview
    {
        public void ReloadstrFile(string fileName, string text)
        {
            throw new NotSupportedException("不支持.str文件：其格式未知");
        }
    }

    /// <summary>
    /// Record types of a script file. Int and Section are the values the code reads; the other
    /// values are this reader's own.
    /// </summary>
    public enum ScriptType : byte
    {
        Int = 2,
        Section = 5,
        String = 7,
        CommandSeparator = 8,
        StringLinkIndex = 9,
        StringLink = 10
    }

    public static class PathsHelper
    {
        /// <summary>'\' becomes '/', and a path not ending in '/' gets one; empty stays empty.</summary>
        public static string PathFix(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            path = path.Replace('\\', '/');
            return path.EndsWith("/") ? path : path + "/";
        }

        /// <summary>The segment before the first '/'.</summary>
        public static string GetPathHead(string path)
        {
            string fixedPath = path.Replace('\\', '/');
            int index = fixedPath.IndexOf('/');
            return index < 0 ? fixedPath : fixedPath.Substring(0, index);
        }
    }
}
