// Stand-in for the maker's WPF UI framework, which can't be had here. Its grid reads these
// attributes to make its columns; that grid is not rebuilt, so here they are constructors only.
using System;
using Nova.SampleFrameWork.Utilities;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public enum GenerateToDataGridColumnOptions
    {
        Left,
        Common,
        Right
    }
}

namespace Nova.SampleFrameWork.Utilities
{
    public enum EnumDefinedTemplateColumnTypes
    {
        OperateButtonWithEditColumn
    }
}

namespace Nova.SampleFrameWork.UI.Wpf.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class NovaGenDataGridColumnAttribute : Attribute
    {
        public NovaGenDataGridColumnAttribute(string header, bool isVisible, int width, GenerateToDataGridColumnOptions options, bool isReadOnly)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NovaDefinedTemplateColumnTypeAttribute : Attribute
    {
        public NovaDefinedTemplateColumnTypeAttribute(EnumDefinedTemplateColumnTypes columnType)
        {
        }
    }
}
