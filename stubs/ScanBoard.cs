// Stand-in for the maker's device layer, which can't be had here: the receiving-card program and
// its ini info, with the members that ProgramInfo.Entity reads.
using System.Collections.Generic;

namespace Nova.DMLayer.Object.ScanBoard
{
    public class Program
    {
        public string ProgramName { get; set; }
        public string FileModel { get; set; }
        public string Version { get; set; }
        public string PrograTime { get; set; }
        public ScanCardIni IniInfo { get; set; }
    }

    public class ScanCardIni
    {
        public string version { get; set; }
        public ScanCardIniData data { get; set; }
        public List<string> functionSupport { get; set; }
        public List<Function> functions { get; set; }
    }

    public class ScanCardIniData
    {
        public string dataNote { get; set; }
    }

    public class Function
    {
        public string Byte { get; set; }
        public int Bit { get; set; }
        public string NameEn { get; set; }
        public bool Enable { get; set; }
    }

    public class IniChipInfo
    {
    }
}
