/*
 * Builds a DetailInfo for a Program or a ProgramFile by copying its header fields and sorting the
 * functions from its ScanCardIni into eight category lists. Both GetDetails overloads first create
 * the same eight empty lists, then branch on the ini version. For "V1.0.0" they take plain names
 * from functionSupport. For any other version they take Function records from functions and turn
 * each into a display name through AddLangResource and GetLangResource. Both overloads return null
 * for a null input.
 */
using System.Collections.Generic;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Utilities;
using System.Xml.Serialization;
using System;
using LangStrResource;
using Nova.SampleFrameWork.UI.Wpf;

namespace ProgramInfo.Entity
{
    public class DetailsOperation
    {        
        /// <summary>
        /// Program variant: Remark is never set here, so the result's Remark stays null and
        /// RemarkEmpty is Collapsed.
        /// </summary>
        public static DetailInfo GetDetails(Program selectFile)
        {
            if (selectFile == null)
            {
                return null;
            }

            DetailInfo _detailInfo = new DetailInfo();
            _detailInfo.ProgarmName = selectFile.ProgramName;
            _detailInfo.ProgarmTypeStr = ModeBase.GetLangStrEx("接收卡程序", "CabinetStr_ReceiveCarePro");
            _detailInfo.ProgarmTypeName = selectFile.FileModel;
            _detailInfo.ProgarmVerStr = selectFile.Version;
            _detailInfo.ProgarmTime = selectFile.PrograTime;
            _detailInfo.ProgarmDescribe = string.IsNullOrWhiteSpace(selectFile.IniInfo.data.dataNote) ? "---" : selectFile.IniInfo.data.dataNote;

            // The order of this array fixes both the key order of dicDes and which category each
            // function index lands in. It matches the eight columns of ProgramFunctionItem.
            string[] items = new string[]{"Gamma", ModeBase.GetLangStrEx("帧频", "CabinetStr_FrameFre"), ModeBase.GetLangStrEx("校正", "CabinetStr_Corre"), ModeBase.GetLangStrEx("画质引擎", "CabinetStr_PictureQualityEngine"), ModeBase.GetLangStrEx("效果调节", "CabinetStr_AdjustmentOfEffect"), ModeBase.GetLangStrEx("监控", "CabinetStr_Monitoring"), ModeBase.GetLangStrEx("外设", "CabinetStr_Peripheral"), ModeBase.GetLangStrEx("其他", "CabinetStr_Other")};
            _detailInfo.dicDes = new Dictionary<string, List<string>>();

            for (int i = 0; i < items.Length; i++)
            {
                _detailInfo.dicDes.Add(items[i], new List<string>());
            }

            if (selectFile.IniInfo.version == "V1.0.0")
            {
                // When functionSupport is null, comparing with a null Count is false, so the loop
                // is skipped and all eight lists stay empty.
                for (int i = 0; i < selectFile.IniInfo.functionSupport?.Count; i++)
                {
                    // Functions are dealt round-robin over the eight categories. For example,
                    // index 9 goes to 9 % 8 = 1, the second category.
                    int rowIndex = i % items.Length;
                    _detailInfo.dicDes[items[rowIndex]].Add(selectFile.IniInfo.functionSupport[i]);
                }
            }
            else
            {
                for (int i = 0; i < selectFile.IniInfo.functions?.Count; i++)
                {
                    // The category still follows the function's position in the full list, so a
                    // disabled function leaves a gap. For example, if only index 1 is disabled,
                    // the second category gets nothing from the first round.
                    int rowIndex = i % items.Length;
                    if(selectFile.IniInfo.functions[i].Enable)
                    {
                        AddLangResource(selectFile.IniInfo, i, items, rowIndex, _detailInfo);
                    }
                }
            }

            return _detailInfo;
        }
        public static DetailInfo GetDetails(ProgramFile selectFile)
        {
            if(selectFile == null)
            {
                return null;
            }

            DetailInfo _detailInfo = new DetailInfo();
            _detailInfo.ProgarmName = selectFile.FileName;
            _detailInfo.ProgarmTypeStr = ModeBase.GetLangStrEx("接收卡程序", "CabinetStr_ReceiveCarePro");
            _detailInfo.ProgarmTypeName = selectFile.FileModel;
            _detailInfo.ProgarmVerStr = selectFile.Version;
            _detailInfo.ProgarmDescribe = string.IsNullOrWhiteSpace(selectFile.IniInfo.data.dataNote) ? "---" : selectFile.IniInfo.data.dataNote;
            _detailInfo.ProgarmTime = selectFile.ModifyTime;
            _detailInfo.Remark = selectFile.Remark;
            
            string[] items = new string[]{"Gamma", ModeBase.GetLangStrEx("帧频", "CabinetStr_FrameFre"), ModeBase.GetLangStrEx("校正", "CabinetStr_Corre"), ModeBase.GetLangStrEx("画质引擎", "CabinetStr_PictureQualityEngine"), ModeBase.GetLangStrEx("效果调节", "CabinetStr_AdjustmentOfEffect"), ModeBase.GetLangStrEx("监控", "CabinetStr_Monitoring"), ModeBase.GetLangStrEx("外设", "CabinetStr_Peripheral"), ModeBase.GetLangStrEx("其他", "CabinetStr_Other")};
            _detailInfo.dicDes = new Dictionary<string, List<string>>();
            
            for (int i = 0; i < items.Length; i++)
            {
                _detailInfo.dicDes.Add(items[i], new List<string>());
            }

            if (selectFile.IniInfo.version == "V1.0.0")
            {
                for (int i = 0; i < selectFile.IniInfo.functionSupport?.Count; i++)
                {
                    int rowIndex = i % items.Length;
                    _detailInfo.dicDes[items[rowIndex]].Add(selectFile.IniInfo.functionSupport[i]);
                }
            }
            else
            {
                // Unlike the Program overload, disabled functions are added too, and
                // GetLangResource marks them with a leading underscore.
                for (int i = 0; i < selectFile.IniInfo.functions?.Count; i++)
                {
                    int rowIndex = i % items.Length;

                    AddLangResource(selectFile.IniInfo, i, items, rowIndex, _detailInfo);
                }
            }

            return _detailInfo;
        }

        /// <summary>
        /// Appends the display name of functions[i] to the list under keys[rowIndex]. That key must
        /// already exist in detail.dicDes.
        /// </summary>
        public static void AddLangResource(ScanCardIni iniInfo, int i, string[] keys, int rowIndex, DetailInfo detail)
        {
            detail.dicDes[keys[rowIndex]].Add(GetLangResource(iniInfo.functions[i]));
        }

        public static string GetLangResource(Function item)
        {
            // Drops the first two characters of Byte, parses the rest as hex, keeps the low 12
            // bits and writes them back as lowercase hex. For example, Byte "0x1A2B" gives 0xA2B,
            // so with Bit 3 the key is "FunctionList_a2b_3". This throws if Byte is shorter than
            // two characters or is not hex after them.
            string byteKey = Convert.ToString(Convert.ToInt32(item.Byte.Substring(2), 16) & 0x0fff, 16);
            string key = string.Format("FunctionList_{0}_{1}", byteKey, item.Bit);
            string functionName = ModeBase.GetLangStrEx(item.NameEn, key);
            // A disabled function gets a leading underscore, which sets it apart in the category
            // lists.
            if (item.Enable == false)
            {
                functionName = "_" + functionName;
            }
            return functionName;
        }
    }
}
