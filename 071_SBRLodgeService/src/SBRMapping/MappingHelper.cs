using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SBRLibrary;

namespace SBRMapping
{
    /// <summary>
    /// The ELS mapping: reading a form's ELS data, and mapping it to and from SBR instances with
    /// the mapping templates. This build does not have it (nor its templates): each member says so.
    /// </summary>
    public class MappingHelper
    {
        public MappingHelperService MappingHelperService { get; } = new MappingHelperService();

        public List<string> ReadElsData(string eData)
        {
            throw MappingHelperService.NotInBuild("Reading ELS data");
        }

        /// <summary>
        /// The schedules in the ELS data: each one's position and tag.
        /// </summary>
        public List<Tuple<int, string>> GetScheduleList(string eData, int? year, string formType)
        {
            throw MappingHelperService.NotInBuild("Finding the schedules in ELS data");
        }

        public string GenerateElsFile(XElement document, string mappingTemplate, string code)
        {
            throw MappingHelperService.NotInBuild("Turning a document into ELS data");
        }
    }

    public class MappingHelperService
    {
        internal static NotSupportedException NotInBuild(string job)
        {
            return new NotSupportedException(job + " needs the ELS mapping, which this build does not have.");
        }

        /// <summary>
        /// Maps the ELS data of the form (index 0) or of one schedule occurrence to the data of its
        /// instance.
        /// </summary>
        public DataObject PopulateRequest(int index, string tag, string eData, string abn, ref string requestType, string scheduleType, int occurrence, out FormObject formObject)
        {
            throw NotInBuild("Mapping ELS data to an instance");
        }

        public string GetValueFromElsList(List<string> elsList, string tag)
        {
            throw NotInBuild("Reading a value of ELS data");
        }

        public static string GetScheduleType(string tag, out bool isMultiple, string formType, string year)
        {
            throw NotInBuild("Finding a schedule's form");
        }

        public string GetMappingTemplateFromResourceFile(string code, string templateYear)
        {
            throw NotInBuild("Reading a mapping template");
        }
    }
}
