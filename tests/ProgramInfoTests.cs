/*
 * These tests pin down how DetailsOperation builds a DetailInfo from library rows and card
 * programs, and how GetLangResource resolves a function's display text. They also cover how
 * ProgramFile copies and notifies, and which ProgramFiles members survive an XML round trip. Ini
 * and Fn build the fixtures. Fn gives every function the same byte and bit, so functions differ
 * only by NameEn and Enable.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using LangStrResource;
using Nova.DMLayer.Object.ScanBoard;
using ProgramInfo.Entity;
using Xunit;

namespace ProgramInfo.Tests
{
    // One class, so the tests that fill the static language table run one after another.
    public class ProgramInfoTests
    {
        static ScanCardIni Ini(string version, string note, params Function[] functions)
        {
            return new ScanCardIni { version = version, data = new ScanCardIniData { dataNote = note }, functions = functions.ToList() };
        }

        static Function Fn(string name, bool enable)
        {
            return new Function { Byte = "0x1000", Bit = 0, NameEn = name, Enable = enable };
        }

        [Fact]
        public void GetDetailsOfLibraryRowListsEveryFunctionInItsBucket()
        {
            var file = new ProgramFile { FileName = "a.rbf", FileModel = "A8s", Version = "4.6", ModifyTime = "2026-01-02", Remark = "r",
                IniInfo = Ini("V1.0.0", " ") };
            // Ten entries make f8 and f9 wrap around: entry i goes to bucket i mod 8, giving Gamma
            // f0 and f8, 帧频 f1 and f9, and 其他 f7.
            file.IniInfo.functionSupport = Enumerable.Range(0, 10).Select(i => "f" + i).ToList();
            DetailInfo d = DetailsOperation.GetDetails(file);
            // The dataNote of a single space is shown as ---.
            Assert.Equal(new[] { "a.rbf", "A8s", "4.6", "2026-01-02", "r", "---" },
                new[] { d.ProgarmName, d.ProgarmTypeName, d.ProgarmVerStr, d.ProgarmTime, d.Remark, d.ProgarmDescribe });
            Assert.Equal(8, d.dicDes.Count);
            Assert.Equal(new[] { "f0", "f8" }, d.dicDes["Gamma"]);
            Assert.Equal(new[] { "f1", "f9" }, d.dicDes["帧频"]);
            Assert.Equal(new[] { "f7" }, d.dicDes["其他"]);

            // With a functions list instead of functionSupport, a disabled function keeps its slot
            // but gains an underscore prefix, here _Off in the second bucket.
            file.IniInfo = Ini("V2.0.0", "note", Fn("On", true), Fn("Off", false));
            d = DetailsOperation.GetDetails(file);
            Assert.Equal("note", d.ProgarmDescribe);
            Assert.Equal(new[] { "On" }, d.dicDes["Gamma"]);
            Assert.Equal(new[] { "_Off" }, d.dicDes["帧频"]);
        }

        [Fact]
        public void GetDetailsOfCardProgramLeavesOutDisabledFunctions()
        {
            // Off sits at index 0 and On at index 1. A card program drops Off but still puts On in
            // the second bucket, so slots follow list position, not the count of enabled entries.
            var program = new Program { ProgramName = "card", PrograTime = "t", IniInfo = Ini("V2.0.0", "n", Fn("Off", false), Fn("On", true)) };
            DetailInfo d = DetailsOperation.GetDetails(program);
            Assert.Equal("card", d.ProgarmName);
            Assert.Equal("t", d.ProgarmTime);
            Assert.Empty(d.dicDes["Gamma"]);
            Assert.Equal(new[] { "On" }, d.dicDes["帧频"]);
            // The casts pick each overload, and both overloads return null for null input.
            Assert.Null(DetailsOperation.GetDetails((Program)null));
            Assert.Null(DetailsOperation.GetDetails((ProgramFile)null));
        }

        [Fact]
        public void GetLangResourceLooksUpTheMaskedByteAndBit()
        {
            var item = new Function { Byte = "0x1234", Bit = 3, NameEn = "Gamma table", Enable = true };
            // With no table entry, the NameEn is returned.
            Assert.Equal("Gamma table", DetailsOperation.GetLangResource(item));
            // The key expected for byte 0x1234 and bit 3 is FunctionList_234_3. The entry is
            // removed in finally because every test shares the table.
            ModeBase.Strings["FunctionList_234_3"] = "伽马表";
            try
            {
                Assert.Equal("伽马表", DetailsOperation.GetLangResource(item));
            }
            finally
            {
                ModeBase.Strings.Remove("FunctionList_234_3");
            }
        }

        [Fact]
        public void CopyToCopiesFieldsButNotIniInfoOrChips()
        {
            var source = new ProgramFile { Mark = true, Number = 2, FileName = "b", FileType = ProgramFileType.MCU, FolderId = "f",
                IniInfo = Ini("V1.0.0", ""), ChipSupports = new List<IniChipInfo> { new IniChipInfo() } };
            var target = new ProgramFile();
            // CopyTo returns false for null and for a target that is not a ProgramFile.
            Assert.False(source.CopyTo(null));
            Assert.False(source.CopyTo("b"));
            Assert.True(source.CopyTo(target));
            Assert.Equal(new object[] { true, 2, "b", ProgramFileType.MCU, "f" },
                new object[] { target.Mark, target.Number, target.FileName, target.FileType, target.FolderId });
            // IniInfo is not copied. A new ProgramFile already has an empty, non-null ChipSupports
            // list, and the copy leaves it empty.
            Assert.Null(target.IniInfo);
            Assert.Empty(target.ChipSupports);
        }

        [Fact]
        public void SettingMarkRaisesPropertyChanged()
        {
            var file = new ProgramFile();
            var names = new List<string>();
            file.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            file.Mark = true;
            // Setting Mark raises exactly one notification, named Mark.
            Assert.Equal(new[] { "Mark" }, names);
        }

        [Fact]
        public void LibraryRoundTripsThroughXml()
        {
            var library = new ProgramFiles { CompanyName = "c", LibCount = 5, LibList = new List<ProgramFile> {
                new ProgramFile { Number = 1, FileName = "a", IniInfo = Ini("V1.0.0", ""), ChipSupports = new List<IniChipInfo>() },
                new ProgramFile { Number = 2, FileName = "b", FileType = ProgramFileType.ScanBord, Remark = "r" } } };
            var serializer = new XmlSerializer(typeof(ProgramFiles));
            var xml = new StringWriter();
            serializer.Serialize(xml, library);
            // IniInfo, ChipSupports and libraryType stay out of the XML, so loaded rows carry no
            // INI data.
            Assert.DoesNotContain("IniInfo", xml.ToString());
            Assert.DoesNotContain("ChipSupports", xml.ToString());
            Assert.DoesNotContain("libraryType", xml.ToString());

            var back = (ProgramFiles)serializer.Deserialize(new StringReader(xml.ToString()));
            Assert.Equal("c", back.CompanyName);
            // LibVision was never set, yet it comes back as 1.0.0.0.
            Assert.Equal("1.0.0.0", back.LibVision);
            // LibCount keeps the stored 5 even though only two rows exist.
            Assert.Equal(5, back.LibCount);
            Assert.Equal(new[] { "a", "b" }, back.LibList.Select(f => f.FileName));
            Assert.Equal(ProgramFileType.ScanBord, back.LibList[1].FileType);
            Assert.Equal("r", back.LibList[1].Remark);
            Assert.Null(back.LibList[0].IniInfo);
        }
    }
}
