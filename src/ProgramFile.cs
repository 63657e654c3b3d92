/*
 * Describes one program file entry in a list. It holds grid-displayed fields such as number, name,
 * model, version and time, plus file paths, MCU and FPGA notes, a remark, a folder id and the
 * parsed ini data. Mark is the only property that raises PropertyChanged, so a bound control
 * follows changes to Mark but not to the other properties. CopyTo fills another ProgramFile field
 * by field.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Nova.SampleFrameWork.UI.Wpf.Attributes;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.Utilities;
using Common.Public.Interfaces;
using Nova.DMLayer.Object.ScanBoard;
using System.ComponentModel;

namespace ProgramInfo.Entity
{
    public class ProgramFile : ICopy, INotifyPropertyChanged
    {
        #region NotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        public ProgramFile()
        {
        }

        /// <summary>
        /// Backing field for Mark, so a new entry starts unmarked.
        /// </summary>
        private bool mark = false;
        [NovaGenDataGridColumn("", true, 80, GenerateToDataGridColumnOptions.Left, true)]
        public bool Mark
        {
            get
            {
                return mark;
            }
            set
            {
                mark = value;
                // Raised on every set, even when the value does not change.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Mark"));
            }
        }

        /// <summary>
        /// Properties with a NovaGenDataGridColumn attribute carry their grid header text and a
        /// width value, for example 80 here.
        /// </summary>
        [NovaGenDataGridColumn("编号", true, 80, GenerateToDataGridColumnOptions.Common, true)]
        public int Number { get; set; }

        [NovaGenDataGridColumn("程序名称", true, 200, GenerateToDataGridColumnOptions.Common, true)]
        public string FileName { get; set; }

        [NovaGenDataGridColumn("程序类型", true, 120, GenerateToDataGridColumnOptions.Common, true)]
        public string FileTypeStr { get; set; }

        [NovaGenDataGridColumn("设备型号", true, 120, GenerateToDataGridColumnOptions.Common, true)]
        public string FileModel { get; set; }

        [NovaGenDataGridColumn("版本号", true, 180, GenerateToDataGridColumnOptions.Common, true)]
        public string Version { get; set; }

        [NovaGenDataGridColumn("创建时间", true, 210, GenerateToDataGridColumnOptions.Common, true)]
        public string ModifyTime { get; set; }

        public ProgramFileType FileType { get; set; }

        public string FilePath { get; set; }

        public string FileIniPath { get; set; }
        
        /// <summary>
        /// XmlIgnore keeps ChipSupports and IniInfo out of XML, so a deserialized entry has them
        /// null until they are set again.
        /// </summary>
        [XmlIgnore]
        public List<IniChipInfo> ChipSupports { get; set; }

        [XmlIgnore]
        public ScanCardIni IniInfo { get; set; }

        [NovaDefinedTemplateColumnType(EnumDefinedTemplateColumnTypes.OperateButtonWithEditColumn)]
        [NovaGenDataGridColumn("操作", true, 180, GenerateToDataGridColumnOptions.Right, true)]
        public int Operators{ get; set; }
        public string MCUVersion { get; set; }
        public string MCUNote { get; set; }
        public string FPGAVersion { get; set; }
        public string FPGANote { get; set; }
        public string Remark { get; set; }
        public string FolderId { get; set; }

        /// <summary>
        /// Returns false and leaves obj untouched when it is null or not a ProgramFile. Otherwise
        /// Mark is set through its setter, so the target raises PropertyChanged.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ProgramFile))
            {
                return false;
            }

            ProgramFile target = (ProgramFile)obj;
            target.Mark = this.Mark;
            target.Number = this.Number;
            target.FileName = this.FileName;
            target.FileTypeStr = this.FileTypeStr;
            target.FileModel = this.FileModel;
            target.Version = this.Version;
            target.ModifyTime = this.ModifyTime;
            target.FileType = this.FileType;
            target.FilePath = this.FilePath;
            target.FileIniPath = this.FileIniPath;
            // The target gets a new empty ChipSupports list, not this entry's chips. Its IniInfo
            // and Operators keep whatever values they already had.
            target.ChipSupports = new List<IniChipInfo>();
            target.MCUNote = this.MCUNote;
            target.MCUVersion = this.MCUVersion;
            target.FPGANote = this.FPGANote;
            target.FPGAVersion = this.FPGAVersion;
            target.Remark = this.Remark;
            target.FolderId = this.FolderId;
            return true;
        }
    }

}
