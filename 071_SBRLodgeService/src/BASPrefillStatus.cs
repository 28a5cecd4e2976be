using System;
using System.Collections.Generic;
using System.Windows.Forms;


using SBRMapping;
using Sbr2LodgementHelper;
using MessageQueueBase;
using MessageQueueFileBased;
using SBRLibrary;

namespace SBRLodge_Service
{
    public class BASPrefillStatus
    {
        public RequestFile RequestFile { get; set; }
        public Int32 StatusCode { get; set; }
        public String MessageType { get; set; }
        public Boolean IsErrorResponse { get; set; }
        public Boolean IsError { get; set; }
        public String Message { get; set; }
        public List<DocumentItem> MessageList { get; set; } // Element List for Error Response and Document Item List for Success Request
        /// <summary>
        /// This is private and nothing in this class reads or sets it.
        /// </summary>
        private List<DocumentItem> PrefillList { get; set; }

        public List<String> ELSDataList { get; set; }

        /// <summary>
        /// Status codes that describe how many BAS prefill results are available.
        /// </summary>
        public const Int32 PS_SINGLE_BAS_PREFILL_AVAIL = 1;   // One ABN/One BAS Prefill Available
        public const Int32 PS_MULTIPLE_BAS_PREFILL_AVAIL = 2; // Multiple ABN and BAS Prefill Combination Available
        public const Int32 PS_NO_BAS_PREFILL_AVAIL = 3; // No BAS Prefill Avaialable
    }
}
