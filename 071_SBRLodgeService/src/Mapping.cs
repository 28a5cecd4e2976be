/*
 * Turns an ELS data string into one or more XML request instances. The first CreateMappingFile
 * overload can split off a trailing segment that starts at "^AWRIN" and map it separately; the
 * core overload then builds the main instance through the shared InstanceHelper and loops over the
 * schedules found in the same string, building one instance per schedule entry. Validation errors
 * from the main instance and every schedule collect in sbrValidationErrors, which each core call
 * clears first. sTemplateYear holds the year of the latest core call. GetReportName picks the
 * report name passed to instance creation, and uses a year-qualified name when the report property
 * file lists one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using System.Security.Cryptography;
using SBRMapping;

using MessageQueueBase;
using SBRLibrary;

namespace SBRLodge_Service
{
    public class Mapping
    {
        /// <summary>
        /// Shared by every instance build. GetReportName also reads its TaxonomyPath to locate the
        /// report property file.
        /// </summary>
        SBRLibrary.InstanceHelper InstanceHelper;
        /// <summary>
        /// Set from the year on each core call; a null year gives an empty string. It is parsed
        /// back to int only when a schedule type is FTER or IEE.
        /// </summary>
        public string sTemplateYear;
        /// <summary>
        /// Cleared on each core call once the request is populated. The main build fills it, and
        /// each schedule's own error list is then appended to it.
        /// </summary>
        public List<SBRLibrary.ValidationError> sbrValidationErrors = new List<ValidationError>();

        public Mapping(string taxonomyDir = "")
        {
            string frm = "PRIBEZA Property";
            InstanceHelper = new SBRLibrary.InstanceHelper(frm, taxonomyDir);
        }

        /// <summary>
        /// Outside unit tests this only forwards to the core overload with the request file's Year
        /// and ID and an empty assembly path. In the unit-test path, a trailing "^AWRIN" segment is
        /// mapped separately. The first document and first instance it produces are then added to
        /// the caller's sbrDocs and to the normal result.
        /// </summary>
        public List<RequestFileHelper> CreateMappingFile(string eData, RequestFile reqFile, ref string requestType, bool forcePeriodStartAndEnd, bool dontUseXWand, string taxonomyDir = "", bool saveToFile = false, IList<ExtendedSBRDocument> sbrDocs = null, string agentABN = "", bool IsUnitTest = false)
        {
            if (!IsUnitTest)
            {
                return CreateMappingFile(eData, reqFile.Year, reqFile.ID, ref requestType, string.Empty, forcePeriodStartAndEnd, dontUseXWand, taxonomyDir, saveToFile, sbrDocs, agentABN);
            }
            //CGT scenario
            string capELS = string.Empty;
            List<RequestFileHelper> capResult = null;
            List<RequestFileHelper> normalResult = null;
            List<ExtendedSBRDocument> ListSBRData = new List<ExtendedSBRDocument>();
            int capELSIndex = 0;
            // If "^YYY" occurs after the first character, int.Parse reads the four characters
            // after the tag and throws when they are not digits.
            capELSIndex = eData.IndexOf("^YYY");
            if (capELSIndex > 0)
            {
                //getting Financial Year 
                int year = int.Parse(eData.Substring(capELSIndex + 4, 4));
            }
            // Example: for "^AWRAB...^AWRIN...", eData keeps the part before "^AWRIN" and capELS
            // takes the rest. When the tag starts the string (index 0), nothing is split and the
            // whole string is mapped once as normal data.
            capELSIndex = eData.IndexOf("^AWRIN");
            //If there is CAP then seperate it
            if (eData.Contains("^AWRIN") && capELSIndex != 0)
            {
                capELS = eData.Substring(capELSIndex, eData.Length - capELSIndex);
                eData = eData.Substring(0, capELSIndex);
            }

            if (capELS != string.Empty)
            {
                // The cap segment gets its own local document list, so that only its first
                // ExtendedSBRDocument is later added to the caller's sbrDocs.
                capResult = CreateMappingFile(capELS, reqFile.Year, reqFile.ID, ref requestType, string.Empty, forcePeriodStartAndEnd, dontUseXWand, taxonomyDir, saveToFile, ListSBRData, agentABN);
                
            }
            // This runs after the cap mapping, so at return sbrValidationErrors and sTemplateYear
            // reflect only this call.
            normalResult = CreateMappingFile(eData, reqFile.Year, reqFile.ID, ref requestType, string.Empty, forcePeriodStartAndEnd, dontUseXWand, taxonomyDir, saveToFile, sbrDocs, agentABN);

            //Need to pass ETR Data with Normal Data for Main/LE form
            if ((capELS != string.Empty) && (ListSBRData != null) && (ListSBRData.Count > 0))
            {
                sbrDocs.Add(ListSBRData.First());

            }
            if ((capELS != string.Empty) && (capResult != null) && (capResult.Count > 0))
            {
                // Only the first cap instance is appended to the end of the normal list, even if
                // the cap mapping also produced schedule instances.
                normalResult.Add(capResult.First());
            }
            //CGT scenario
            return normalResult;
        }

        /// <summary>
        /// Populates the main DataObject with schedule item 0, an empty schedule code and index -1,
        /// and returns an empty list when that gives null. Otherwise it builds the main instance,
        /// then one instance per schedule entry. Each built instance becomes a RequestFileHelper
        /// holding the XML, the form type, the subform type and, when saved, the file path.
        /// </summary>
        public List<RequestFileHelper> CreateMappingFile(string eData, Nullable<int> year, int id, ref string requestType, string assemblyPath, bool forcePeriodStartAndEnd, bool dontUseXWand, string taxonomyDir = "", bool saveToFile = false, IList<ExtendedSBRDocument> sbrDocs = null, string agentABN = "")
        {
            List<RequestFileHelper> allInstances = new List<RequestFileHelper>();
            sTemplateYear = year.ToString();
            LodgeServiceUtils serviceUtils = new LodgeServiceUtils(string.Empty, assemblyPath);
            if (string.IsNullOrEmpty(agentABN))
            {
                // With no agent ABN supplied, the ABN comes from LodgeServiceUtils, which is
                // created with the given assemblyPath.
                agentABN = serviceUtils.GetABN();
            }
            FormObject formObject;
            DataObject dataObject = new SBRMapping.MappingHelper().MappingHelperService.PopulateRequest(0, String.Empty, eData, agentABN, ref requestType, string.Empty, -1, out formObject);
            // Cleared before any instance is built so errors from an earlier call are not mixed
            // in. The null-conditional skips this if the public field was set to null.
            sbrValidationErrors?.Clear();
            if (dataObject == null)
            {
                return allInstances;
            }
            //For DDMF forms and FBT from 2021 onwards
            // there is no XBRL report and XWW file is used to validate those forms. 
            if (dataObject.FormType == "DDAdd" || dataObject.FormType == "DDCancel" ||
                dataObject.FormType == Constants.CUREL_FORM || dataObject.FormType == Constants.CUDTL_FORM ||
                dataObject.FormType == Constants.CUADDR_FORM || dataObject.FormType == Constants.INCDTLS_FORM ||
                ((dataObject.FormType == Constants.FBT_FORM || dataObject.FormType == Constants.FTER_FORM) && year >= Constants.YEAR_2021) ||
                 (dataObject.FormType == Constants.IEE_FORM && year >= Constants.YEAR_2021))
            {
                // For these forms dontUseXWand is forced true, so GetReportName is skipped and an
                // empty report name is passed. A null year fails the 2021 comparisons.
                dontUseXWand = true;
            }
            // The ticks string is appended to the ID in the file name, so repeated calls give
            // different names. Example: ID 12 with ticks "500" gives "12500".
            string ticks = DateTime.Now.Ticks.ToString();
            // Files go into an "_SBR\instances" folder under the DataDir setting, and are written
            // only when saveToFile is set.
            var dir = Path.Combine(serviceUtils.GetValueFromAppSettingsOrReg("DataDir", false, ""), @"_SBR\instances");

            XDocument doc = null;
            string instanceFileName = null;
            //FLRP forms don't need main form file. So checking for those instances for main form.
            if (dataObject.FormType != Constants.CGNFT_FORM)
            {
                // CGNFT has no main instance: doc stays null and only its schedules are built.
                var reportName = dontUseXWand ? String.Empty : this.GetReportName(requestType, dataObject.FormType, year);
                instanceFileName = String.Format("PRIBEZA {0} {1} {2} Request Instance {3}.xml", dataObject.FormType, requestType, year, id + ticks);
                doc = InstanceHelper.CreateInstanceReturningData(reportName, instanceFileName, dataObject, formObject, sbrValidationErrors, sbrDocs, forcePeriodStartAndEnd, dontUseXWand);
            }

            string fileName = String.Empty;
            string subFormType = null;
            // Entered when a main instance was built, or for CGNFT. If the main build returns null
            // for any other form, no schedules are mapped and the list stays empty.
            if (doc != null || dataObject.FormType == Constants.CGNFT_FORM)
            {
                if (doc != null)
                {
                    if (saveToFile)
                    {
                        // fileName stays empty when saveToFile is false, so instanceFilePath is
                        // empty too. The directory is created just before the first write.
                        fileName = dir + "\\" + instanceFileName;

                        if (!System.IO.Directory.Exists(dir))
                            System.IO.Directory.CreateDirectory(dir);
                        System.IO.File.WriteAllText(fileName, doc.ToString());
                    }

                    // subform type for CHTWTHHLD
                    if (dataObject.FormType == Constants.CHTWTHHLD_FORM)
                    {
                        var mappingHelper = new MappingHelper();
                        subFormType = mappingHelper.MappingHelperService.GetValueFromElsList(mappingHelper.ReadElsData(eData), "JAZ");
                    }
                    else if (dataObject.FormType == Constants.MRPTS_FORM)
                    {
                        var mappingHelper = new MappingHelper();
                        subFormType = mappingHelper.MappingHelperService.GetValueFromElsList(mappingHelper.ReadElsData(eData), "002"); //Transaction Type

                    }

                    allInstances.Add(new RequestFileHelper()
                    {
                        instanceFilePath = fileName,
                        formType = dataObject.FormType,
                        xml = doc,
                        subFormType = subFormType
                    });
                }

                // For CGNFT, and any form other than these two, subFormType stays null.
                dataObject.SubFormType = subFormType;
                formObject.SubFormType = subFormType;

                // Each tuple gives the schedule item (Item1, passed to PopulateRequest) and the
                // schedule code (Item2).
                var scheduleList = new MappingHelper().GetScheduleList(eData, year, formObject.FormType);
                // Take the Distinct Schedule List
                var uniqScheduleList = scheduleList.GroupBy(s => s.Item2).Select(s => s.First()).ToList();
                for (int i = 0; i < uniqScheduleList.Count; ++i)
                {
                    if (uniqScheduleList[i].Item2 != "ZZZ")
                    {
                        // Reset for each code so that a value forced earlier, by the main form or
                        // a previous schedule, does not carry over. It is then forced true again
                        // for FTER or IEE schedules from 2021.
                        dontUseXWand = false;
                        bool isMultiple;
                        // "XXX" is removed from the code before the type lookup. An empty result
                        // skips the code.
                        var scheduleType = SBRMapping.MappingHelperService.GetScheduleType(uniqScheduleList[i].Item2.Replace("XXX", string.Empty), out isMultiple, dataObject.FormType, sTemplateYear);
                        if (scheduleType == Constants.FTER_FORM && int.Parse(sTemplateYear) >= Constants.YEAR_2021)
                        {
                            dontUseXWand = true;
                        }
                        //FBT XWand issue
                        if (scheduleType == Constants.IEE_FORM && int.Parse(sTemplateYear) >= Constants.YEAR_2021)
                        {
                            dontUseXWand = true;
                        }
                        if (!String.IsNullOrEmpty(scheduleType))
                        {
                            var subList = scheduleList.Where(x => x.Item2 == uniqScheduleList[i].Item2).ToList();
                            for (int j = 0; j < subList.Count(); j++)
                            {
                                // The index passed is the 1-based position only when the code has
                                // several entries, otherwise -1. Example: two entries pass 1 and
                                // 2, a single entry passes -1. Each call replaces formObject.
                                var dataObject1 = new SBRMapping.MappingHelper().MappingHelperService.PopulateRequest(subList[j].Item1, subList[j].Item2, eData, agentABN, ref requestType, scheduleType, subList.Count() > 1 ? j + 1 : -1, out formObject);
                                if (dataObject1 != null)
                                {
                                    //This Flag is required for CGN Schedule only.
                                    if (dataObject.FormType == Constants.CGNFT_FORM)
                                    {
                                        // Under a CGNFT parent, each schedule is marked standalone
                                        // and its period start and end are forced.
                                        formObject.IsStandaloneSchedule = true;
                                        formObject.ForcePeriodStartAndEnd = true;
                                    }

                                    // The report name uses "Request" as the request type, while
                                    // the file name uses requestType and the schedule's own Year.
                                    var reportName = dontUseXWand ? String.Empty : this.GetReportName("Request", dataObject1.FormType, year);

                                    var instanceFileName1 = String.Format("PRIBEZA {0} {1} {2} Request Instance {3}.xml", dataObject1.FormType, requestType, dataObject1.Year, id + DateTime.Now.Ticks.ToString());
                                    var scheduleValidationErrors = new List<ValidationError>();
                                    // A fresh error list per schedule; its entries are then
                                    // appended to the shared list, after the main form's errors.
                                    doc = InstanceHelper.CreateInstanceReturningData(reportName, instanceFileName1, dataObject1, formObject, scheduleValidationErrors, sbrDocs, forcePeriodStartAndEnd, dontUseXWand);
                                    foreach (var error in scheduleValidationErrors)
                                    {
                                        sbrValidationErrors?.Add(error);
                                    }

                                    if (doc != null)
                                    {
                                        if (saveToFile)
                                        {
                                            fileName = dir + "\\" + instanceFileName1;
                                            if (!System.IO.Directory.Exists(dir))
                                                System.IO.Directory.CreateDirectory(dir);
                                            System.IO.File.WriteAllText(fileName, doc.ToString());
                                        }
                                        else
                                        {
                                            // Reset so a path written for an earlier instance is
                                            // not reused for this one.
                                            fileName = String.Empty;
                                        }

                                        if (!string.IsNullOrEmpty(doc.ToString()))
                                        {
                                            allInstances.Add(new RequestFileHelper()
                                            {
                                                instanceFilePath = fileName,
                                                formType = dataObject1.FormType,
                                                xml = doc,
                                                subFormType = subFormType
                                            });
                                        }
                                    }
                                    dataObject1.SubFormType = subFormType;
                                    formObject.SubFormType = subFormType;
                                }
                            }
                        }
                    }
                }
            }

            return allInstances;
        }

        /// <summary>
        /// Loads the report property XML and looks for a Report child of its root whose reportName
        /// attribute equals "{formType} {requestType} {year}". Example: "X", "Request", 2021 gives
        /// "X Request 2021" if listed, otherwise "X Request". Any exception, such as a missing file
        /// or a Report element without that attribute, returns the year-qualified name. A null year
        /// leaves a trailing space.
        /// </summary>
        public String GetReportName(string requestType, string formType, Nullable<int> year)
        {
            try
            {
                var xdoc = XDocument.Load(InstanceHelper.TaxonomyPath + @"\Properties\" + InstanceHelper.REPORT_PROPERTY_FILE + ".xml");
                var tree = xdoc.Root;
                var reportName = $"{formType} {requestType} {year}";
                if (tree.Elements().FirstOrDefault(e => e.Name == "Report" &&
                                                        e.Attribute("reportName").Value == reportName) != null)
                {
                    return reportName;
                }
                else
                {
                    return $"{formType} {requestType}";
                }
            }
            catch (Exception e)
            {
                return $"{formType} {requestType} {year}";
            }
        }
    }
}
