using System.Collections.Generic;
using XPLAT.XBRL.ReportCreator;
using XPLAT.XBRL.Model;
using XPLAT.XBRL.Persistence;
using SDKXBRLFactory;
using SDKXBRLFactory.CSharp;
using PRIBEZACommon;
using PRIBEZACommon.atocsharp;
using DataContracts;
using Pribeza.EN.Common.XBRL;
using Pribeza.EN.Common.XBRL.ReportProcessing;
using Pribeza.EN.IntegrationServices.Common;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;
using Resources;
using ReportManager;
using PribezaInfrastructure.CSharp;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2021Validator
    {
        /// <summary>
        /// Each method in this group has an empty body, so it never adds an entry to response and
        /// leaves the list exactly as it was passed in. Because neither argument is read, a null
        /// response or null report does not throw here either.
        /// </summary>
        protected void VRATOGEN438000______________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// The names in this group differ only in the number of trailing underscores. Renaming one
        /// to match another would give two members with the same signature, which does not compile.
        /// </summary>
        protected void VRATOGEN438000_______________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// A caller that counts entries in response before and after this call always sees the same
        /// count.
        /// </summary>
        protected void VRATOGEN438000________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000__________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000___________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000____________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_____________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000______________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_______________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// This method is protected, so a derived validator can call it. Calling it changes nothing
        /// about the result.
        /// </summary>
        protected void VRATOGEN438000________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000__________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000___________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000____________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_____________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000______________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_______________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000__________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000___________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000____________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_____________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000______________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_______________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000__________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000___________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// This is the last and longest-named member of the group. Like the others, it produces no
        /// message for any input.
        /// </summary>
        protected void VRATOGEN438000____________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
    }
}
