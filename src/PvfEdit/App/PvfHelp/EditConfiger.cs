/*
 * Holds the editor's settings and fills in their defaults. Init(false) sets the editor and decoder
 * flags and the default encoding to TW. Every call to Init, including Init(true), resets
 * CurrentPvfAlgorithm to the name of PvfAlgorithmEnum.Origin and StringLstFileName to
 * "n_string.lst". The class is marked Serializable, and EditorEnableDirectDraw is a public field
 * rather than a property. Dispose does nothing.
 */
using System;

namespace PvfEdit.App.PvfHelp
{
    [Serializable]

    internal class EditConfiger : IDisposable
    {
        public bool EditorEnableDirectDraw;

        public bool EditorShowSpaces { get; set; }

        public bool EditorConvertChinese { get; set; }

        public bool AutoConvertStringLink { get; set; }

        public bool UseCompatibleDecompiler { get; set; }

        public bool CustomEditorShading { get; set; }

        public bool TreeListToSimplifiedChinese { get; set; }

        public bool NowPraseSectionFold { get; set; }

        public EncodingType DefaultEncoding { get; set; }

        public string CurrentPvfAlgorithm { get; set; }

        public string StringLstFileName { get; set; }

        public bool OpenTreeListExpandall { get; set; }

        public void Init(bool isReading)
        {
            if (!isReading)
            {
                AutoConvertStringLink = true;
                CustomEditorShading = false;
                EditorConvertChinese = true;
                EditorShowSpaces = true;
                UseCompatibleDecompiler = false;
                EditorEnableDirectDraw = true;
                DefaultEncoding = EncodingType.TW;
            }
            // These two lines sit outside the if, so they run for isReading true as well.
            CurrentPvfAlgorithm = nameof(PvfAlgorithmEnum.Origin);
            StringLstFileName = "n_string.lst";
        }

        public void Dispose()
        {
        }
    }
}
