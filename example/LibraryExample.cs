/*
 * Runs the library view end to end on the console. It fills the shared ModeBase string table,
 * builds two library rows and one card program, and prints the DetailInfo that
 * DetailsOperation.GetDetails makes from each. It then copies a row with CopyTo and writes the
 * ProgramFiles library as XML. The strings are written first, before any details are built.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LangStrResource;
using Nova.DMLayer.Object.ScanBoard;
using ProgramInfo.Entity;

namespace ProgramInfo.Example
{
    // Does the WPF host's part: loads its language, builds library rows, shows their details and
    // saves the library.
    public static class LibraryExample
    {
        public static void Main()
        {
            ModeBase.Strings["CabinetStr_ReceiveCarePro"] = "Receiving card program";
            ModeBase.Strings["CabinetStr_FrameFre"] = "Frame rate";
            ModeBase.Strings["CabinetStr_Corre"] = "Correction";
            // The tests expect this key for byte 0x1234 and bit 3, so newRow's first function
            // resolves to this text rather than its NameEn.
            ModeBase.Strings["FunctionList_234_3"] = "18-bit gray";

            // This older row lists support as plain strings in functionSupport; as the tests show,
            // entry i lands in bucket i mod 8, so these four fill the first four buckets.
            var oldRow = new ProgramFile { Number = 1, FileName = "A8s_V1.rbf", FileModel = "A8s", Version = "4.6.1.0",
                ModifyTime = "2026-03-01 10:00", FileType = ProgramFileType.ScanBord,
                IniInfo = new ScanCardIni { version = "V1.0.0", data = new ScanCardIniData { dataNote = "" },
                    functionSupport = new List<string> { "Gamma 16", "120 Hz", "Point correction", "HDR" } } };
            // On a library row the disabled 240 Hz entry is still listed, with an underscore in
            // front.
            var functions = new List<Function> {
                new Function { Byte = "0x1234", Bit = 3, NameEn = "18-bit gray", Enable = true },
                new Function { Byte = "0x2010", Bit = 0, NameEn = "240 Hz", Enable = false },
                new Function { Byte = "0x2020", Bit = 1, NameEn = "Seam correction", Enable = true } };
            var newRow = new ProgramFile { Number = 2, FileName = "A10s_V2.rbf", FileModel = "A10s", Version = "5.0.0.2",
                ModifyTime = "2026-11-20 16:30", FileType = ProgramFileType.ScanBord, Remark = "Field build",
                IniInfo = new ScanCardIni { version = "V2.0.0", data = new ScanCardIniData { dataNote = "Low-latency build" }, functions = functions } };
            // This shares newRow's IniInfo, so only the source differs: for a card program the
            // disabled 240 Hz is left out.
            var fromCard = new Program { ProgramName = "A10s_V2.rbf", FileModel = "A10s", Version = "5.0.0.2",
                PrograTime = "2026-11-21 09:00", IniInfo = newRow.IniInfo };

            Print(DetailsOperation.GetDetails(oldRow));
            Print(DetailsOperation.GetDetails(newRow));
            Print(DetailsOperation.GetDetails(fromCard));

            // CopyTo leaves IniInfo behind, so copy.IniInfo stays null.
            var copy = new ProgramFile();
            oldRow.CopyTo(copy);
            Console.WriteLine("Copy: " + copy.FileName);
            Console.WriteLine();

            // LibCount is kept as given, not counted from LibList, and IniInfo, ChipSupports and
            // libraryType are left out of the XML.
            var library = new ProgramFiles { CompanyName = "Example", LibCount = 2, LibList = new List<ProgramFile> { oldRow, newRow } };
            new XmlSerializer(typeof(ProgramFiles)).Serialize(Console.Out, library);
            Console.WriteLine();
        }

        static void Print(DetailInfo detail)
        {
            Console.WriteLine("{0} | {1} | {2} | {3} | {4} | {5} | {6}", detail.ProgarmName, detail.ProgarmTypeStr,
                detail.ProgarmTypeName, detail.ProgarmVerStr, detail.ProgarmTime, detail.ProgarmDescribe, detail.Remark);
            // Empty buckets print with nothing after the colon.
            foreach (KeyValuePair<string, List<string>> bucket in detail.dicDes)
            {
                Console.WriteLine("  {0}: {1}", bucket.Key, string.Join(", ", bucket.Value));
            }
            Console.WriteLine();
        }
    }
}
