using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBRLodge_Service
{
    /// <summary>
    /// What a COM client reads of the answer to "List online reports".
    /// </summary>
    [ComVisible(true)]
    public interface IODRPTListResponse
    {
        RequestFile RequestFile { get; set; }
        string ReportIdentifier { get; set; }
        string MaximumSeverityCode { get; set; }
        string Message { get; set; }
        string MessageList { get; set; }
    }

    /// <summary>
    /// What a COM client calls to list online reports.
    /// </summary>
    [ComVisible(true)]
    public interface IODRPTHelper
    {
        void Init(string assistantHandle, string assemblyPath, bool askForAuskeyPasswordIfNotCorrect, IWin32Window ownerWindow);
        ODRPTListResponse List(string TAN, int year, string periodDate, string reportTypeCode, bool WholeOfPractice, string ABN, string TFN, string agentABN);
    }
}
