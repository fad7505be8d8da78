using System;

namespace PvfEdit.App.PvfHelp
{
    /// <summary>
    /// Script text is not known here (only the binary records are), so scripts are not turned
    /// into text or back.
    /// </summary>
    public class ScriptFilePraser
    {
        public ScriptFilePraser(PvfFile file, PvfPack pack)
        {
        }

        public string PraseText()
        {
            throw new NotSupportedException("不支持脚本文件转为文本：脚本文本格式未知");
        }
    }

    public class ScriptFileCompiler
    {
        public ScriptFileCompiler(PvfPack pack)
        {
        }

        public string Decompile(PvfFile file)
        {
            throw new NotSupportedException("不支持脚本文件反编译：脚本文本格式未知");
        }

        public byte[] Compile(PvfFile file, string text)
        {
            throw new NotSupportedException("不支持脚本文件编译：脚本文本格式未知");
        }
    }
}

namespace PvfEdit.App.PvfHelp.AniDir
{
    /// <summary>The binary .ani layout is not known here.</summary>
    public static class BinaryAniCompiler
    {
        public static bool DecompileBinaryAni(PvfFile file, out string text)
        {
            throw new NotSupportedException("不支持二进制ani文件：其格式未知");
        }

        public static bool CompileBinaryAni(string text, string fileName, out byte[] data)
        {
            throw new NotSupportedException("不支持二进制ani文件：其格式未知");
        }
    }
}
