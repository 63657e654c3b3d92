/*
 * Defines the kind of a program file and the serializable library that holds a list of ProgramFile
 * entries with a company, version and count. It also defines ProgramFunctionItem, a grid row of
 * eight function-category strings.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Nova.SampleFrameWork.UI.Wpf.Attributes;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.Utilities;

namespace ProgramInfo.Entity
{
    public enum ProgramFileType
    {
        MCU,
        ScanBord,
        Unknown
    }

    [Serializable]
    public class ProgramFiles
    {
        public string CompanyName { get; set; }

        public string LibVision { get; set; } = "1.0.0.0";

        /// <summary>
        /// Nothing here keeps LibCount in step with LibList.Count.
        /// </summary>
        public int LibCount { get; set; }

        /// <summary>
        /// Get-only, so it is always "Program", and XmlSerializer does not write it.
        /// </summary>
        public string libraryType { get; } = "Program";

        public List<ProgramFile> LibList { get; set; }
    }

    /// <summary>
    /// Its eight columns follow the same category order as the items array in
    /// DetailsOperation.GetDetails.
    /// </summary>
    public class ProgramFunctionItem
    {
        [NovaGenDataGridColumn("Gamma", true, 100, GenerateToDataGridColumnOptions.Common, true)]
        public string Gamma { get; set; }

        [NovaGenDataGridColumn("帧频", true, 100, GenerateToDataGridColumnOptions.Common, true)]
        public string Frequency { get; set; }

        [NovaGenDataGridColumn("校正", true, 100, GenerateToDataGridColumnOptions.Common, true)]
        public string Adjust { get; set; }

        [NovaGenDataGridColumn("画质引擎", true, 100, GenerateToDataGridColumnOptions.Common, true)]
        public string QualityEngine { get; set; }

        [NovaGenDataGridColumn("效果调节", true, 100, GenerateToDataGridColumnOptions.Common, true)]
        public string EffertAdjust { get; set; }

        [NovaGenDataGridColumn("监控", true, 100, GenerateToDataGridColumnOptions.Common, true)]
        public string Monitor { get; set; }

        [NovaGenDataGridColumn("外设", true, 100, GenerateToDataGridColumnOptions.Common, true)]
        public string OuterDevice { get; set; }

        [NovaGenDataGridColumn("其他", true, 100, GenerateToDataGridColumnOptions.Common, true)]
        public string Others { get; set; }
    }
}
