/*
 * Holds the display data for one receive-card program: name, type, version, time, description and
 * remark as plain strings, plus dicDes, which maps each function category to the function names
 * listed under it. DetailsOperation fills it, and RemarkEmpty derives a visibility from Remark.
 */
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;

namespace ProgramInfo.Entity
{
    public class DetailInfo
    {
        public string ProgarmName
        {
            get; 
            set;
        }
        public string ProgarmTypeStr
        {
            get; 
            set;
        }
        public string ProgarmTypeName
        {
            get; 
            set;
        }
        public string ProgarmVerStr
        {
            get; 
            set;
        }
        public string ProgarmDescribe
        {
            get; 
            set;
        }
        public string ProgarmTime
        {
            get; 
            set;
        }
        public Dictionary<string, List<string>> dicDes
        {
            get; 
            set;
        }
        public string Remark
        {
            get; 
            set;
        }

        /// <summary>
        /// Visible only when Remark has text. XmlIgnore keeps this computed value out of XML
        /// output.
        /// </summary>
        [XmlIgnore]
        public Visibility RemarkEmpty
        {
            get { return string.IsNullOrEmpty(Remark) ? Visibility.Collapsed : Visibility.Visible; }
        }
    }
}
