/*
 * Holds one edit-rule record as a set of plain settable properties, most named with an ED_ prefix,
 * and ELSEdit2 adds one extra string. No member has logic, so each value is only what the code
 * filling the record assigns.
 */
namespace SBRLodge_Service
{
    public class ELSEdit
    {
        public string ED_Return
        {
            get;
            set;
        }
        public string ED_Edit
        {
            get;
            set;
        }
        public int ED_Sequence
        {
            get;
            set;
        }
        public string ED_Mondatory
        {
            get;
            set;
        }
        public int ED_MV
        {
            get;
            set;
        }
        public int ED_DataType
        {
            get;
            set;
        }
        public string ED_Pad
        {
            get;
            set;
        }
        public int ED_DataLength
        {
            get;
            set;
        }
        public string ED_AssocGroup
        {
            get;
            set;
        }
        public string ED_Description
        {
            get;
            set;
        }
        public string ED_Item
        {
            get;
            set;
        }
        public string ED_Label
        {
            get;
            set;
        }
        public string ED_Index
        {
            get;
            set;
        }
        public string ED_LoadWorksheet
        {
            get;
            set;
        }
        public string ED_ColCount
        {
            get;
            set;
        }
        public string ED_ShowWorksheet
        {
            get;
            set;
        }
        public string ED_ValidRef
        {
            get;
            set;
        }
        public string ED_NoteRef
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike the ED_ members this one is an int without the prefix; it is read and written
        /// like the rest.
        /// </summary>
        public int workSheetRecNum
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Inherits every ELSEdit property unchanged and adds only ELSTagWithRT.
    /// </summary>
    public class ELSEdit2 : ELSEdit
    {
        public string ELSTagWithRT { get; set; }
    }
}
