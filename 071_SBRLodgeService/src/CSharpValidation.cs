/*
 * Validates a batch of lodged SBR documents by loading form- and year-specific consumer and
 * validator classes through reflection, using class and assembly names built from the form type
 * and a remapped financial year. The batch Validate treats the first document as the main form and
 * creates a cross-form container for it. It runs every document through the per-document Validate,
 * which consumes the payload and runs the form validator. It then files the returned form data
 * into the container as parent or child. Two cross-form passes then run over that container and
 * the main form data. Messages from consumers and validators, and exceptions caught around those
 * calls, become entries in the caller's ValidationError list, while failed type or method lookups
 * are only logged or skipped.
 */
using Au.Gov.Sbr.Xbrl.Document;
using SBRLibrary;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace SBRLodge_Service
{
    public class CSharpValidation
    {
        /// <summary>
        /// Entry point for a whole lodgement. When the list is non-empty its first entry must be
        /// non-null, because that entry's InstanceMapping is read directly to pick the main form
        /// and the cross-form container. Later null entries are allowed and only mark a standalone
        /// upload.
        /// </summary>
        public static void Validate(List<ExtendedSBRDocument> sbrDocs, int? year, List<ValidationError> sbrValidationErrors, string requestType)
        {
            Common.Logger.Log.Debug("CSharpValidation.Validate called.");

            string mainFormType = null;
            string mainSubFormType = null;

            // A null year falls back to the current financial year, and every name builder below
            // receives this one value before it applies its own remaps.
            int financialYear = year != null ? (int)year : Common.CommonUtils.CurrentFinancialYear();
            object crossFormObject = null;
            ExtendedSBRDocument mainSBRDoc = null;

            bool type2CrossFormUsed = false;
            if (sbrDocs.Count > 0)
            {
                mainSBRDoc = (ExtendedSBRDocument)sbrDocs[0];
                mainFormType = mainSBRDoc.InstanceMapping.FormType;
                mainSubFormType = mainSBRDoc.InstanceMapping.SubFormType;

                // The out flag tells the rest of the method which container shape it got: false
                // for a reflected type-1 object with named fields, true for a list-style
                // collection. The flag is also true when no container type exists at all.
                crossFormObject = GetCrossFormData(mainFormType, mainSubFormType, financialYear, out type2CrossFormUsed);
            }

            object mainFormData = null;
            bool standaloneFormExists = false;
            foreach (var sbrDoc in sbrDocs)
            {
                if (sbrDoc != null)
                {
                    // isXbrl is passed as null so that CallFormValidator's two-argument
                    // ValidateReport falls back to the document's standalone-schedule flag.
                    object formData = Validate(sbrDoc.InstanceMapping.FormType, sbrDoc.InstanceMapping.SubFormType, financialYear, sbrValidationErrors, sbrDoc, crossFormObject, null, sbrDoc.InstanceMapping.IsStandaloneSchedule, requestType, mainFormType);

                    if ((crossFormObject != null) && (formData != null))
                    {
                        // Any document of the main form type counts as the parent. With more than
                        // one such document, each later one overwrites the earlier result in
                        // mainFormData or in the parent field.
                        if (sbrDoc.InstanceMapping.FormType == mainFormType)
                        {
                            if (type2CrossFormUsed)
                            {
                                mainFormData = formData;
                            }
                            else
                            {
                                // Type-1 containers expose the parent as a public field named
                                // after the lower-cased form type, for example "IITR" gives the
                                // field "iitrParentDocument".
                                crossFormObject.GetType().GetField(sbrDoc.InstanceMapping.FormType.ToLower() + "ParentDocument").SetValue(crossFormObject, formData);
                            }
                        }
                        else
                        {
                            PopulateCrossFormChildren(type2CrossFormUsed, sbrDoc, formData, crossFormObject);
                        }
                    }
                }
                else
                {
                    //Coming from dedicated upload where IEE doc couldn't be created
                    standaloneFormExists = true;
                }
            }

            // Cross-form passes need a container. A null entry in the list (standalone upload)
            // stops the second arm of this test but not the first.
            if (crossFormObject != null || (mainFormData != null && !standaloneFormExists))
            {
                // CrossFormValidate runs the main cross-form validator first. CrossFormValidate2
                // then runs per-child validators found through the locator class, adding to the
                // same error list.
                CrossFormValidate(mainFormType, mainSubFormType, financialYear, mainSBRDoc, sbrValidationErrors, mainFormData, crossFormObject, type2CrossFormUsed);
                CrossFormValidate2(sbrValidationErrors, mainFormType, mainSubFormType, financialYear, crossFormObject, mainFormData, mainSBRDoc);
            }
            Common.Logger.Log.Debug("CSharpValidation.Validate finished.");
        }
        /// <summary>
        /// Gets the non-public static LocateCrossFormValidatorFor(child, mainFormData) from the
        /// locator type and calls it once per container child. Each validator it returns is then
        /// run through the parameterless ValidateCrossFormRules, which is taken from the
        /// ICrossFormValidator interface type in the main form's validator assembly. A missing type
        /// or method at any level skips the whole pass without an error entry.
        /// </summary>
        private static void CrossFormValidate2(List<ValidationError> sbrValidationErrors, string mainFormType, string mainSubFormType, int financialYear, object crossFormData, object mainFormData, ExtendedSBRDocument mainSBRDoc)
        {
            Type crossFormLocatorType = GetCrossFormLocatorType(mainFormType, mainSubFormType, financialYear);

            if (crossFormLocatorType != null)
            {
                // The request type and main form type are passed as empty, so the CGTS 2020-onward
                // remap in GetValidatorAssemblyName always applies here.
                Type iCrossFormValidatorType = Type.GetType("Pribeza.CD.Inbound.Shared.ICrossFormValidator, " + GetValidatorAssemblyName(mainFormType, financialYear, string.Empty, string.Empty));

                if (iCrossFormValidatorType != null)
                {
                    MethodInfo validateCrossFormRulesMethodInfo = iCrossFormValidatorType.GetMethod("ValidateCrossFormRules", new Type[] { });
                    if (validateCrossFormRulesMethodInfo != null)
                    {
                        MethodInfo locateCrossFormValidatorForMethodInfo = crossFormLocatorType.GetMethod("LocateCrossFormValidatorFor", BindingFlags.Static | BindingFlags.NonPublic);

                        if (locateCrossFormValidatorForMethodInfo != null)
                        {
                            // Containers without a Count property give 0, so a type-1 object
                            // container yields no children and the loop body never runs.
                            var childCount = GetChildCount(crossFormData);
                            for (int i = 0; i < childCount; i++)
                            {
                                object child = GetChild(crossFormData, i);

                                object validatorObject = null;
                                try
                                {
                                    // A locator failure is logged only, and that child is skipped.
                                    // A child for which the locator returns null is skipped the
                                    // same way.
                                    validatorObject = locateCrossFormValidatorForMethodInfo.Invoke(null, new object[] { child, mainFormData });
                                }
                                catch (Exception ex)
                                {
                                    Common.Logger.Log.Error("Error in locateCrossFormValidatorForMethod.Invoke", ex);
                                }

                                if (validatorObject != null)
                                {
                                    try
                                    {
                                        var messages = (List<DataContracts.ProcessMessageDocument>)validateCrossFormRulesMethodInfo.Invoke(validatorObject, new object[] { });
                                        GetErrorsFromProcessMessageDocumentList(sbrValidationErrors, "crossForm", mainSBRDoc.InstanceMapping, messages, mainSBRDoc.payload);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Exceptions from a located validator are reported against
                                        // the main document with code EXTRA-ERR-CODE6, and the
                                        // loop goes on to the next child.
                                        sbrValidationErrors?.Add(InstanceHelper.GetValidationErrorFromException(mainSBRDoc.InstanceMapping.FormType, mainSBRDoc.InstanceMapping, ex, string.Empty, "EXTRA-ERR-CODE6", debug: true, payload: mainSBRDoc.payload));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads element count through the type's indexer getter (get_Item); despite its name the
        /// int parameter is the index. Returns null when the type has no indexer.
        /// </summary>
        private static object GetChild(object crossFormData, int count)
        {
            MethodInfo getItemMethodInfo = crossFormData.GetType().GetMethod("get_Item");
            if (getItemMethodInfo != null)
            {
                return getItemMethodInfo.Invoke(crossFormData, parameters: new object[] { count });
            }

            return null;
        }

        /// <summary>
        /// Reads Count through reflection and converts it through its string form, so any
        /// integer-typed Count works. Returns 0 when the property is absent.
        /// </summary>
        private static int GetChildCount(object crossFormData)
        {
            PropertyInfo countPropertyInfo = crossFormData.GetType().GetProperty("Count");
            if (countPropertyInfo != null)
            {
                return Int32.Parse(countPropertyInfo.GetValue(crossFormData, new object[] { }).ToString());
            }

            return 0;
        }

        /// <summary>
        /// Adds one non-main document's form data to the container. In the type-2 case it wraps the
        /// data in a child object with DocumentName set to the upper-cased form type and
        /// ConsumedReport set to the data, then calls the collection's Add. In the type-1 case it
        /// adds the data to a list field named after the lower-cased form type plus
        /// "ChildDocuments", for example "rsChildDocuments".
        /// </summary>
        private static void PopulateCrossFormChildren(bool type2CrossFormUsed, ExtendedSBRDocument sbrDoc, object formData, object crossFormData)
        {
            if (type2CrossFormUsed)
            {
                Type crossFormChildType = GetCrossFromChildType();
                if (crossFormChildType != null)
                {
                    object type2Child = Activator.CreateInstance(crossFormChildType);
                    SetCrossFormChildProperty(type2Child, "DocumentName", sbrDoc.InstanceMapping.FormType.ToUpper());
                    SetCrossFormChildProperty(type2Child, "ConsumedReport", formData);
                    crossFormData.GetType().GetMethod("Add").Invoke(crossFormData, parameters: new object[] { type2Child });
                }
                else
                {
                    Common.Logger.Log.Error("Error in PopulateCrossFormChildren: Unable to find cross form child type.");
                }
            }
            else
            {
                string propertyName = sbrDoc.InstanceMapping.FormType.ToLower() + "ChildDocuments";
                FieldInfo propertyInfo = crossFormData.GetType().GetField(propertyName);
                if (propertyInfo != null)
                {
                    var property = propertyInfo.GetValue(crossFormData);
                    if (property == null)
                    {
                        try
                        {
                            // The list is built over formData's runtime type so that the later Add
                            // accepts it. SetValue throws, and the failure is logged, when the
                            // field's declared type cannot hold that list.
                            property = Activator.CreateInstance(typeof(List<>).MakeGenericType(formData.GetType()));
                            propertyInfo.SetValue(crossFormData, property);
                        }
                        catch (Exception ex)
                        {
                            Common.Logger.Log.Error("Error in childProperty.SetValue", ex);
                        }
                    }
                    else
                    {
                        Common.Logger.Log.Error("Error in PopulateCrossFormChildren: Unable to find cross form child documents for " + sbrDoc.InstanceMapping.FormType);
                    }
                    property.GetType().GetMethod("Add").Invoke(property, parameters: new object[] { formData });
                }
                else
                {
                    Common.Logger.Log.Error("Error in PopulateCrossFormChildren: Unable to find cross form child documents for " + sbrDoc.InstanceMapping.FormType);
                }
            }
        }

        /// <summary>
        /// Calls the property setter set_&lt;name&gt; by reflection. Any failure, including a
        /// missing setter, is caught and logged, leaving that property unset on the child.
        /// </summary>
        private static void SetCrossFormChildProperty(object crossFormChild, string name, object value)
        {
            try
            {
                crossFormChild.GetType().GetMethod("set_" + name).Invoke(crossFormChild, parameters: new object[] { value });
            }
            catch (Exception ex)
            {
                Common.Logger.Log.Error("Error in SetCrossFormChildProperty", ex);
            }
        }

        /// <summary>
        /// Tries the type-1 container first and falls back to type 2. For "CTR" type 1 gives null
        /// and type 2 gives the collection, so the flag is true. For "IITR" 2021 type 1 resolves
        /// and the flag is false. For "RS" both give null: the flag is true and the method returns
        /// null, so no cross-form pass runs.
        /// </summary>
        private static object GetCrossFormData(string mainFormType, string mainSubFormType, int financialYear, out bool type2CrossFormUsed)
        {
            object crossFormObject = null;

            Type crossFormType = GetType1CrossFormType(mainFormType, mainSubFormType, financialYear);
            if (crossFormType == null)
            {
                type2CrossFormUsed = true;
                crossFormType = GetType2CrossFormType(mainFormType);
            }
            else
            {
                type2CrossFormUsed = false;
            }

            if (crossFormType != null)
            {
                crossFormObject = Activator.CreateInstance(crossFormType);
            }

            return crossFormObject;
        }

        private static Type GetCrossFromChildType()
        {
            // Resolved by assembly-qualified name, so the result is null when that assembly is not
            // loadable next to the program.
            return Type.GetType("VaTS.BusinessDocument, PRIBEZACommonCSharp");
        }

        private static Type GetType1CrossFormType(string mainFormType, string mainSubFormType, int financialYear)
        {
            // Each membership test wraps the lower-cased form type in commas, so "tr" cannot match
            // inside "ctr". The forms listed here use the type-2 collection instead.
            if (",ctr,ptr,trt,trtami,smsfar,fitr,".Contains("," + mainFormType.ToLower() + ","))
            {
                return null;
            }
            else if (",iitr,".Contains("," + mainFormType.ToLower() + ","))
            {
                // Only IITR gets a type-1 container. For "IITR" and 2021 the class name ends in
                // "CodeGenerationIITR.IITR2021Crossform", and it is looked up in the
                // "IITR2021Validator" assembly.
                return Type.GetType(GetCrossFormValidatorNamespaceName(mainFormType, mainSubFormType, financialYear) + mainFormType + financialYear + "Crossform, " + GetValidatorAssemblyName(mainFormType, financialYear));
            }
            return null;
        }

        private static Type GetType2CrossFormType(string mainFormType)
        {
            // CHTWTHHLD is in this list and not in the type-1 one, so it also receives the
            // collection container.
            if (",ctr,ptr,trt,trtami,smsfar,fitr,chtwthhld,".Contains("," + mainFormType.ToLower() + ","))
            {
                return Type.GetType("VaTS.BusinessDocumentCollection, PRIBEZACommonCSharp");
            }
            return null;
        }

        /// <summary>
        /// Consumes one document into form data, then runs that form's validator on it. Returns
        /// null when no consumer type resolves or the consumer returns nothing. When the consumer
        /// reports any message, those are recorded and the consumer instance itself is returned,
        /// and no form validator runs. Any exception, including a validator type that fails to
        /// resolve in CallFormValidator, becomes an EXTRA-ERR-CODE4 error. The finally block
        /// restores the thread culture on every exit, early returns included.
        /// </summary>
        public static object Validate(string formType, string subFormType, int year, List<ValidationError> sbrValidationErrors, ExtendedSBRDocument sbrDoc, object crossFormObject, bool? isXbrl = null, bool isStandalone = false, string requestType = "", string p_mainFormType = "")
        {
            object formData = null;
            List<DataContracts.ProcessMessageDocument> processErrors = new List<DataContracts.ProcessMessageDocument>();
            // The instance's amounts are XBRL text with a dot for the decimal point, so the
            // consumers and validators read them under the invariant culture, whatever the
            // machine's own.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                string namespaceName = GetValidatorNamespaceName(formType, subFormType, requestType, year);
                string validatorAssemblyName = GetValidatorAssemblyName(formType, year, requestType, p_mainFormType);
                Type consumerType = GetConsumerType(formType, subFormType, year, requestType, p_mainFormType);

                if (consumerType != null)
                {
                    // These forms use the stream-based consumer; FBT, FTER and IEE join the list
                    // only from 2021. The comparisons use the enum names exactly, so they are
                    // case-sensitive.
                    if (formType == Common.Enums.Form.INCDTLS.ToString()
                        || formType == Common.Enums.Form.DDAdd.ToString()
                        || formType == Common.Enums.Form.DDCancel.ToString()
                        || formType == Common.Enums.Form.CUREL.ToString()
                        || formType == Common.Enums.Form.CUDTL.ToString()
                        || formType == Common.Enums.Form.CUADDR.ToString()
                        || (formType == Common.Enums.Form.FBT.ToString() && year >= 2021)
                        || (formType == Common.Enums.Form.FTER.ToString() && year >= 2021)
                        || (formType == Common.Enums.Form.IEE.ToString() && year >= 2021))
                    {
                        MethodInfo consumerLoadMethodInfo = consumerType.GetMethod("Consume", new Type[] { typeof(Stream), typeof(bool) });
                        if (consumerLoadMethodInfo != null)
                        {
                            object consumer = Activator.CreateInstance(consumerType);

                            using (var payLoadStream = new System.IO.MemoryStream())
                            {
                                // The payload XML is serialized into memory because this consumer
                                // overload reads a Stream, not the parsed SBR document.
                                sbrDoc.payload.Save(payLoadStream);

                                formData = consumerLoadMethodInfo.Invoke(consumer, new object[] { payLoadStream, true });
                                if (formData != null)
                                {
                                    // The same MethodInfo variable is reused here to hold the
                                    // ErrorMessages getter of the consumer instance.
                                    consumerLoadMethodInfo = consumer.GetType().GetMethod("get_ErrorMessages");
                                    if (consumerLoadMethodInfo != null)
                                    {
                                        processErrors = (List<DataContracts.ProcessMessageDocument>)consumerLoadMethodInfo.Invoke(consumer, new object[] { });
                                        if (GetErrorsFromProcessMessageDocumentList(sbrValidationErrors, sbrDoc.InstanceMapping.FormType, sbrDoc.InstanceMapping, processErrors, sbrDoc.payload))
                                        {
                                            return consumer;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // MakeByRefType is needed to match the consumer's by-ref list parameter.
                        // After Invoke, reflection writes that argument back into parameters[2],
                        // which is read on the next lines.
                        MethodInfo consumerLoadMethodInfo = consumerType.GetMethod("Consume", new Type[] { typeof(SBRDocument), typeof(bool), typeof(List<DataContracts.ProcessMessageDocument>).MakeByRefType() });
                        if (consumerLoadMethodInfo != null)
                        {
                            object consumer = Activator.CreateInstance(consumerType);
                            object[] parameters = new object[] { sbrDoc.SbrDocument, false, null };
                            formData = consumerLoadMethodInfo.Invoke(consumer, parameters);
                            processErrors = (List<DataContracts.ProcessMessageDocument>)parameters[2];
                            if (GetErrorsFromProcessMessageDocumentList(sbrValidationErrors, sbrDoc.InstanceMapping.FormType, sbrDoc.InstanceMapping, processErrors, sbrDoc.payload))
                            {
                                return consumer;
                            }
                        }
                    }

                    // Reached only when the consumer reported no messages.
                    if (formData != null)
                    {
                        CallFormValidator(validatorAssemblyName, formType, year, namespaceName, sbrValidationErrors, sbrDoc, isXbrl, isStandalone, formData, requestType);
                    }
                }
            }
            catch (Exception ex)
            {
                sbrValidationErrors?.Add(InstanceHelper.GetValidationErrorFromException(sbrDoc.InstanceMapping.FormType, sbrDoc.InstanceMapping, ex, string.Empty, "EXTRA-ERR-CODE4", debug: true, payload: sbrDoc.payload));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            return formData;
        }

        /// <summary>
        /// The consumer class that Validate reads a document of the form and year with (after the
        /// year remaps), or null when no library next to the program holds it.
        /// </summary>
        public static Type GetConsumerType(string formType, string subFormType, int year, string requestType = "", string p_mainFormType = "")
        {
            return Type.GetType(GetConsumerClassName(GetValidatorNamespaceName(formType, subFormType, requestType, year), formType, year, requestType, p_mainFormType) + ", " + GetValidatorAssemblyName(formType, year, requestType, p_mainFormType));
        }

        /// <summary>
        /// Builds the namespace prefix shared by the consumer and validator class names. DDAdd and
        /// DDCancel clamp years from 2019 onward to 2018, so DDAdd 2020 gives
        /// "CodeGenerationDDADDRequest2018.". The INCDTLS test compares against the lower-cased
        /// enum name, so only a lower-case form type takes that branch. CHTWTHHLD with sub-form
        /// "TT" adds "TFN".
        /// </summary>
        private static string GetValidatorNamespaceName(string formType, string subFormType, string requestType, int year)
        {
            string namespaceName;
            if (formType == Common.Enums.Form.DDAdd.ToString() || formType == Common.Enums.Form.DDCancel.ToString())
            {
                if (year >= 2019)
                {
                    year = 2018;
                }
                namespaceName = "Pribeza.EN.IntegrationServices.CodeGeneration" + formType.ToUpper() + "Request" + year + ".";
            }
            else if (formType == Common.Enums.Form.INCDTLS.ToString().ToLower() && year >= 2020)
            {
                namespaceName = "Pribeza.EN.IntegrationServices.CodeGeneration" + formType.ToUpper() + "Request" + year + ".";
            }
            else if (formType.StartsWith("CHTWTHHLD") && subFormType == "TT")
            {
                namespaceName = "Pribeza.EN.IntegrationServices.CodeGeneration" + formType + "TFN.";
            }
            else
            {
                namespaceName = "Pribeza.EN.IntegrationServices.CodeGeneration" + formType + ".";
            }

            return namespaceName;
        }

        /// <summary>
        /// Namespace for cross-form validator and locator classes, after its own year remaps. For
        /// example, CTR 2021 gives "Inbound.CTR202102.", and CHTWTHHLD with sub-form "TT" in 2020
        /// is remapped to 2018 and gives "Inbound.CHTWTHHLD2018.TFN.". Every other form falls back
        /// to the code-generation namespace of the form.
        /// </summary>
        private static string GetCrossFormValidatorNamespaceName(string formType, string subFormType, int year)
        {
            string namespaceName = null;

            int yearCopy = year;
            if (",rs,cgnft,chtwthhld,chtwthhldben,dids,dis,iee,nrfi,pss,".Contains("," + formType.ToLower() + ",") && year >= 2019)
            {
                year = 2018;    // some forms if FY is 2019 onwards will have the same validation logic as FY 2018

                // This inner check compares the form type as given, not lower-cased, so only "iee"
                // gets 2021 here.
                if (",iee,".Contains("," + formType + ",") && yearCopy >= 2021)
                {
                    year = 2021;
                }
            }

            if (",cgts,rdtis,".Contains("," + formType + ",") && year <= 2019)
            {
                year = 2018;    // CGTS and RDTIS have changed in FY 2019, to keep validation logic for FYs prior to 2019 on 2018
            }
            if (",fter,".Contains("," + formType + ",") && year <= 2020)
            {
                year = 2018;    // FTER has changed in FY 2021, to keep validation logic for FYs prior to 2021 on 2018
            }
            if (",rdtis,".Contains("," + formType + ",") && year >= 2020)
            {
                year = 2020;    // RDTIS has made year-specific changes on FY 2020
            }

            if (",ctr,ptr,trt,trtami,smsfar,fitr,".Contains(formType.ToLower()))
            {
                namespaceName = "Pribeza.CD.Inbound." + formType + year;
                if (year >= 2018)
                {
                    namespaceName += "02"; //Until confirmed otherwise we'll keep with adding suffix '02' to both dll and namespace.
                }
                namespaceName += ".";
            }
            else if (",chtwthhld,".Contains(formType.ToLower()))
            {
                // Any sub-form other than "TT" selects the Annual namespace.
                if (subFormType.Equals("TT"))
                {
                    namespaceName = "Pribeza.CD.Inbound." + formType + year + ".TFN.";
                }
                else
                {
                    namespaceName = "Pribeza.CD.Inbound." + formType + year + ".Annual.";
                }
            }
            else
            {
                namespaceName = "Pribeza.EN.IntegrationServices.CodeGeneration" + formType + ".";
            }

            return namespaceName;
        }

        /// <summary>
        /// Builds the validator assembly name, for example "Pribeza.CD.Inbound.CTR202102". Year remaps
        /// go first, then the suffixes, which depend on the remapped year. Put the remaps in a
        /// different order and the name changes: RDTIS 2019 gives 2018 and 2021 gives 2020.
        /// </summary>
        private static string GetValidatorAssemblyName(string formType, int year, string requestType = "", string p_mainFormType = "")
        {
            formType = formType.ToLower();
            p_mainFormType = p_mainFormType.ToLower();

            int yearCopy = year;
            // IEE in 2022 first becomes 2018 and is then lifted to 2021. RS in 2023 stays at 2018.
            if (",rs,cgnft,chtwthhld,chtwthhldben,dids,dis,iee,nrfi,pss,curel,".Contains("," + formType + ",") && year >= 2019)
            {
                year = 2018;    // some forms if FY is 2019 onwards will have the same validation logic as FY 2018

                if (formType == "iee" && yearCopy >= 2021)
                {
                    year = 2021;
                }
            }

            if (",rntlprpty,ddctns,rpttaxpos,".Contains("," + formType + ",") && year >= 2019)
            {
                year = 2019;    //rntlprpty FY2019 have made changes as per the Highwater document for FY2019
            }
            // NRFI in 2019 is already 2018 from the first rule, so this rule only affects NRFI
            // years up to 2018. For CGTS and RDTIS it moves 2019 and earlier to 2018.
            if (",nrfi,cgts,rdtis,".Contains("," + formType + ",") && year <= 2019)
            {
                year = 2018;    // NRFI, CGTS and RDTIS have changed in FY 2019, to keep validation logic for FYs prior to 2019 on 2018
            }
            // FBT years before 2017 are raised to 2017; 2017 and later pass through unchanged.
            if (formType == Common.Enums.Form.FBT.ToString().ToLower() && year <= 2017)
            {
                year = 2017;
            }
            if (",fter,".Contains("," + formType + ",") && year <= 2020)
            {
                year = 2018;    // FTER has changed in FY 2021, to keep validation logic for FYs prior to 2021 on 2018
            }
            if (",rdtis,".Contains("," + formType + ",") && year >= 2020)
            {
                year = 2020;    // RDTIS has made year-specific changes on FY 2020
            }
            // CGTS lodged under an IITR keeps its year. CGTS 2021 under IITR gives
            // "CGTS2021Validator" through the later suffix rule, while standalone CGTS 2021
            // becomes 2018 and gives "CGTS201802".
            if (p_mainFormType != "iitr" && ",cgts,".Contains("," + formType + ",") && year >= 2020)
            {
                year = 2018;    // CGTS validations from Form 2018 still applies
            }

            // These forms return before the later remaps and suffixes. DD and CU forms carry no
            // year, for example "DDADDValidator". CUREL from 2019 onward is already 2018, giving
            // "CURELAddRemove2018".
            if (formType == Common.Enums.Form.DDAdd.ToString().ToLower() || formType == Common.Enums.Form.DDCancel.ToString().ToLower()
                || formType == Common.Enums.Form.CUDTL.ToString().ToLower() || formType == Common.Enums.Form.CUADDR.ToString().ToLower())
            {
                return formType.ToUpper() + "Validator";
            }
            else if (formType == Common.Enums.Form.CUREL.ToString().ToLower())
            {
                return formType.ToUpper() + "AddRemove" + year;
            }

            if (",cgls,wre,ls,".Contains("," + formType + ",") && year >= 2018)
            {
                year = 2017;    // No new validation logic in dlls for FYs 2018 and beyond still, keep it on 2017 as well.
            }

            // CHTWTHHLDBEN shares the CHTWTHHLD assembly, and it uses the year already remapped
            // above.
            if (formType == "chtwthhldben")
            {
                formType = "chtwthhld";
            }

            string validatorAssemblyName = "Pribeza.CD.Inbound." + formType.ToUpper() + year;

            if (",incdtls,dids,iitr,nrfi,wre,ddctns,rntlprpty,".Contains("," + formType + ","))
            {
                validatorAssemblyName += "Validator"; //Until confirmed otherwise we'll keep with adding suffix 'Validator' to both dll
            }

            //Until confirmed otherwise we'll keep with adding suffix  '02' to both dll and namespace for FY since 2018.
            if (",cgls,cgnft,ctr,dis,fbt,fitr,fter,ids,iee,pss,ptr,rdtis,rs,smsfar,trt,trtami,ls,".Contains("," + formType + ","))
            {
                validatorAssemblyName += "02";
            }
            if (",cgts,".Contains("," + formType + ",") && year <= 2019)
            {
                validatorAssemblyName += "02";
            }

            if (",cgts,".Contains("," + formType + ",") && year >= 2020)
            {
                validatorAssemblyName += "Validator";
            }

            // Older FBT names get both suffixes: FBT 2016 becomes 2017 and yields
            // "FBT201702Validator".
            if (",fbt,".Contains("," + formType + ",") && year <= 2018)
            {
                validatorAssemblyName += "Validator";
            }

            return validatorAssemblyName;
        }

        /// <summary>
        /// Consumer class name, after remaps that follow the assembly builder's but are not
        /// identical. This method has no NRFI rule and no IITR exception. CGTS from 2020 onward is
        /// set to 2018 before the 2020 rule is tested, so CGTS 2021 gives "CGTS2018Consumer"
        /// whatever the main form. RDTIS from 2020 onward gives 2020.
        /// </summary>
        private static string GetConsumerClassName(string namespaceName, string formType, int year, string requestType, string p_mainFormType = "")
        {
            var origFormType = formType;
            formType = formType.ToLower();
            p_mainFormType = p_mainFormType.ToLower();

            int yearCopy = year;
            if (",rs,cgnft,chtwthhld,chtwthhldben,dids,dis,iee,nrfi,pss,curel,".Contains("," + formType + ",") && year >= 2019)
            {
                year = 2018;    // some forms if FY is 2019 onwards will have the same validation logic as FY 2018

                if (formType == "iee" && yearCopy >= 2021)
                {
                    year = 2021;
                }
            }
            if (",rntlprpty,ddctns,rpttaxpos,".Contains("," + formType + ",") && year >= 2019)
            {
                year = 2019;    //rntlprpty FY2019 have made changes as per the Highwater document for FY2019
            }
            if (",cgts,rdtis,".Contains("," + formType + ",") && year <= 2019)
            {
                year = 2018;    // CGTS and RDTIS have changed in FY 2019, to keep validation logic for FYs prior to 2019 on 2018
            }
            if (",fter,".Contains("," + formType + ",") && year <= 2020)
            {
                year = 2018;    // FTER has changed in FY 2021, to keep validation logic for FYs prior to 2021 on 2018
            }
            if (",cgts,".Contains("," + formType + ",") && year >= 2020)
            {
                year = 2018;    // CGTS validations from Form 2018 still applies
            }
            if (",cgts,rdtis,".Contains("," + formType + ",") && year >= 2020)
            {
                year = 2020;    // RDTIS validations from Form 2020
            }
            
            if (formType == Common.Enums.Form.DDAdd.ToString().ToLower() || formType == Common.Enums.Form.DDCancel.ToString().ToLower())
            {
                if (year >= 2019)
                {
                    year = 2018; //DDAdd & DDCancel year is always 2018 in the dll
                }
                // DD forms use the form type as given plus a year no later than 2018, for example
                // "DDAdd2018XmlConsumer".
                return namespaceName + origFormType + year + "XmlConsumer";
            }
            else if (formType == Common.Enums.Form.CUDTL.ToString().ToLower() || formType == Common.Enums.Form.CUADDR.ToString().ToLower())
            {
                return namespaceName + origFormType + "XmlConsumer";
            }
            else if (formType == Common.Enums.Form.CUREL.ToString().ToLower())
            {
                // The request type is appended to the CUREL consumer name, so each request type
                // resolves to its own class.
                return namespaceName + formType.ToUpper() + "AddRemove" + year + "XmlConsumer" + requestType;
            }
            else if (formType == Common.Enums.Form.INCDTLS.ToString().ToLower() && year >= 2020)
            {
                return namespaceName + origFormType + year + "XmlConsumer";
            }

            if (formType == Common.Enums.Form.FBT.ToString().ToLower() && year <= 2017)
            {
                year = 2017;
            }
            else if (",cgls,wre,ls,".Contains("," + formType + ",") && year >= 2018)
            {
                year = 2017;    // No new validation logic in dlls for FYs 2018 and beyond still, keep it on 2017 as well.
            }

            // This test runs after the remaps. FTER 2021 stays 2021 and gets
            // "FTER2021XmlConsumer", while FTER 2020 was set to 2018 and falls through to
            // "FTER2018Consumer". This matches the 2021 cutoff Validate uses to choose the stream
            // consumer.
            if ((formType == Common.Enums.Form.FBT.ToString().ToLower() && year >= 2021) || (formType == Common.Enums.Form.FTER.ToString().ToLower() && year >= 2021))
            {
                return namespaceName + formType.ToUpper() + year + "XmlConsumer";
            }
            if (formType == Common.Enums.Form.IEE.ToString().ToLower() && year >= 2021)
            {
                return namespaceName + formType.ToUpper() + year + "XmlConsumer";
            }

            return namespaceName + formType.ToUpper() + year + "Consumer";
        }

        /// <summary>
        /// Validator class name in the namespace built by GetValidatorNamespaceName, using the same
        /// year remaps as GetConsumerClassName. It adds the cgls, wre and ls rule and the FBT 2017
        /// floor before the endings are chosen. Most forms end in upper-case form type, year and
        /// "Validator". CUREL gets "AddRemove" plus the request type, and CUDTL and CUADDR carry no
        /// year.
        /// </summary>
        private static string GetValidatorClassName(string formType, int year, string namespaceName, string requestType, bool isStandalone = false)
        {
            var origFormType = formType;
            formType = formType.ToLower();

            int yearCopy = year;
            if (",rs,cgnft,chtwthhld,chtwthhldben,dids,dis,iee,nrfi,pss,curel,".Contains("," + formType + ",") && year >= 2019)
            {
                year = 2018;    // some forms if FY is 2019 onwards will have the same validation logic as FY 2018

                if (formType == "iee" && yearCopy >= 2021)
                {
                    year = 2021;
                }
            }
            if (",rntlprpty,ddctns,rpttaxpos,".Contains("," + formType + ",") && year >= 2019)
            {
                year = 2019;    //rntlprpty FY2019 have made changes as per the Highwater document for FY2019
            }
            if (",cgts,rdtis,".Contains("," + formType + ",") && year <= 2019)
            {
                year = 2018;    // CGTS and RDTIS have changed in FY 2019, to keep validation logic for FYs prior to 2019 on 2018
            }
            if (",cgts,".Contains("," + formType + ",") && year >= 2020)
            {
                year = 2018;    // CGTS validations from Form 2018 still applies
            }
            if (",fter,".Contains("," + formType + ",") && year <= 2020)
            {
                year = 2018;    // FTER has changed in FY 2021, to keep validation logic for FYs prior to 2021 on 2018
            }
            if (",cgts,rdtis,".Contains("," + formType + ",") && year >= 2020)
            {
                year = 2020;    // RDTIS validations from Form 2020
            }

            if (",cgls,wre,ls,".Contains("," + formType + ",") && year >= 2018)
            {
                year = 2017;    // No new validation logic in dlls for FYs 2018 and beyond still, keep it on 2017 as well.
            }
            if (formType == Common.Enums.Form.FBT.ToString().ToLower() && year <= 2017)
            {
                year = 2017;
            }

            if (formType == Common.Enums.Form.INCDTLS.ToString().ToLower() || formType == Common.Enums.Form.DDAdd.ToString().ToLower() || formType == Common.Enums.Form.DDCancel.ToString().ToLower())
            {
                return namespaceName + origFormType + year + "Validator";
            }
            else if (formType == Common.Enums.Form.CUREL.ToString().ToLower())
            {
                return namespaceName + formType.ToUpper() + "AddRemove" + year + "Validator" + requestType;
            }
            else if (formType == Common.Enums.Form.CUDTL.ToString().ToLower() || formType == Common.Enums.Form.CUADDR.ToString().ToLower())
            {
                return namespaceName + origFormType + "Validator";
            }

            return namespaceName + formType.ToUpper() + year + "Validator";
        }

        /// <summary>
        /// Resolves the validator class by name, builds it with fixed constructor arguments, and
        /// runs ValidateReport on the consumer's form data. Messages are added to the error list;
        /// exceptions from ValidateReport are recorded with a code that shows which overload was
        /// used.
        /// </summary>
        private static void CallFormValidator(string validatorAssemblyName, string formType, int year, string namespaceName, List<ValidationError> sbrValidationErrors, ExtendedSBRDocument sbrDoc, bool? isXbrl, bool isStandalone, object consumer, string requestType)
        {
            // For FTER and IEE assemblies from 2021 on, the form data is cast to the 2021 consumer
            // type; when its IntCollectionExists is true the document is validated as standalone.
            // The test matches form plus year inside the assembly name, for example "FTER2021"
            // inside "FTER202102".
            if (year >= 2021 && validatorAssemblyName.Contains(Common.Enums.Form.FTER.ToString() + year.ToString())
                && ((Pribeza.EN.IntegrationServices.CodeGenerationFTER.FTER2021)consumer).IntCollectionExists)
            {
                isStandalone = true;
            }
            if (year >= 2021 && validatorAssemblyName.Contains(Common.Enums.Form.IEE.ToString() + year.ToString())
                && ((Pribeza.EN.IntegrationServices.CodeGenerationIEE.IEE2021)consumer).IntCollectionExists)
            {
                isStandalone = true;
            }

            Type validatorType = Type.GetType(GetValidatorClassName(formType, year, namespaceName, requestType, isStandalone) + ", " + validatorAssemblyName);

            object validator = Activator.CreateInstance(validatorType, new object[] { 20, 4096, "EMPTY" }, new object[] { });
            // The one-argument ValidateReport overload is preferred. Otherwise the overload with
            // an extra bool is used, passing isXbrl when the caller gave it and isStandalone when
            // not.
            MethodInfo validateReportMethodInfo = validatorType.GetMethod("ValidateReport", new Type[] { consumer.GetType() });

            object[] parameters = null;
            string extraErrorCode;
            if (validateReportMethodInfo != null)
            {
                parameters = new object[] { consumer };
                extraErrorCode = "EXTRA-ERR-CODE2";
            }
            else
            {
                validateReportMethodInfo = validator.GetType().GetMethod("ValidateReport", new Type[] { consumer.GetType(), typeof(bool) });
                parameters = new object[] { consumer, isXbrl ?? isStandalone };
                extraErrorCode = "EXTRA-ERR-CODE3";
            }

            if (validateReportMethodInfo != null)
            {
                try
                {
                    var errorMessages = (List<DataContracts.ProcessMessageDocument>)validateReportMethodInfo.Invoke(validator, parameters);

                    GetErrorsFromProcessMessageDocumentList(sbrValidationErrors, sbrDoc.InstanceMapping.FormType, sbrDoc.InstanceMapping, errorMessages, sbrDoc.payload);
                }
                catch (Exception ex)
                {
                    sbrValidationErrors?.Add(InstanceHelper.GetValidationErrorFromException(sbrDoc.InstanceMapping.FormType, sbrDoc.InstanceMapping, ex, string.Empty, extraErrorCode, debug: true, payload: sbrDoc.payload));
                }
            }
            else
            {
                // When neither overload exists the document gets no validator messages; only this
                // log line records it.
                Common.Logger.Log.Error("Error in CallFormValidator: Unable to find validate method for form " + sbrDoc.InstanceMapping.FormType);
            }
        }

        /// <summary>
        /// Turns each process message into a ValidationError tagged with the lower-cased form type,
        /// the instance mapping and the XBRL payload. When a message repeats a parameter
        /// identifier, the first value is kept and a warning is logged. Returns true only when the
        /// list is non-null and non-empty; callers use that as "messages were reported". A null
        /// list adds nothing and returns false. The target list must be non-null whenever any
        /// message arrives, because Add is called on it directly.
        /// </summary>
        private static bool GetErrorsFromProcessMessageDocumentList(List<ValidationError> sbrValidationErrors, string formType
            , FormObject instanceMapping, List<DataContracts.ProcessMessageDocument> errors, System.Xml.Linq.XElement xbrl)
        {
            if (errors != null)
            {
                foreach (var error in errors)
                {
                    Dictionary<string, string> keyValues = new Dictionary<string, string>();
                    if (error.Parameters != null)
                    {
                        foreach (DocumentInterfaces.IParameters param in error.Parameters)
                        {
                            if (!keyValues.ContainsKey(param.getIdentifier()))
                            {
                                keyValues.Add(param.getIdentifier(), param.getText());
                            }
                            else
                            {
                                Common.Logger.Log.Warn("Warning in GetErrorsFromProcessMessageDocumentList: param " + param.getIdentifier() + " already exists in error " + error.Code);
                            }
                        }
                    }

                    sbrValidationErrors.Add(new ValidationError(error.Code, error.Code, null, null, error.Description, error.LongDescription, keyValues, error.SeverityAsString
                        , new System.Collections.Generic.List<String> { error.Location }, new System.Collections.Generic.List<String> { }
                        , formType.ToLower(), instanceMapping, xbrl));
                }

                return errors.Count > 0;
            }

            return false;
        }

        /// <summary>
        /// Runs the main cross-form validator. For type-2 containers, CHTWTHHLD gets a business
        /// document that holds the main data and copies of the container's children, passed to a
        /// non-public constructor. Other type-2 forms pass the main data and the container to a
        /// public constructor, and the method called takes no arguments. Type-1 validators are
        /// built with Type.Missing so an optional constructor parameter takes its default, and they
        /// receive the container as the argument. Exceptions from the method become
        /// EXTRA-ERR-CODE5.
        /// </summary>
        public static void CrossFormValidate(string mainFormType, string mainSubFormType, int year, ExtendedSBRDocument mainSbrDoc, List<ValidationError> sbrValidationErrors, object mainFormData, object crossFormObject, bool type2CrossFormUsed)
        {
            Type validatorType = Type.GetType(GetCrossFormValidatorClassName(mainFormType, year, GetCrossFormValidatorNamespaceName(mainFormType, mainSubFormType, year)) + ", " + GetValidatorAssemblyName(mainFormType, year));
            if (validatorType != null)
            {
                object validator;
                MethodInfo validateReportMethodInfo;
                object[] parameters;
                if (type2CrossFormUsed)
                {
                    if (mainFormType.Equals("CHTWTHHLD"))
                    {
                        var businessDocument = new VaTS.BusinessDocument();
                        businessDocument.ConsumedReport = mainFormData;
                        businessDocument.ChildDocuments = new VaTS.BusinessDocumentCollection();
                        if (crossFormObject is VaTS.BusinessDocumentCollection)
                        {
                            foreach (var childDocument in (VaTS.BusinessDocumentCollection)crossFormObject)
                            {
                                businessDocument.ChildDocuments.Add(childDocument);
                            }
                        }
                        validator = Activator.CreateInstance(validatorType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.CreateInstance | BindingFlags.OptionalParamBinding, null,
                                          new object[] { businessDocument }, null);
                    }
                    else
                    {
                        validator = Activator.CreateInstance(validatorType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance | BindingFlags.OptionalParamBinding, null,
                                          new object[] { mainFormData, crossFormObject }, null);
                    }
                    validateReportMethodInfo = validatorType.GetMethod(GetCrossValidateMethodName(mainSbrDoc.InstanceMapping.FormType), new Type[] { });
                    parameters = new object[] { };
                }
                else
                {
                    validator = Activator.CreateInstance(validatorType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance | BindingFlags.OptionalParamBinding, null,
                                          new object[] { Type.Missing }, null);
                    validateReportMethodInfo = validatorType.GetMethod(GetCrossValidateMethodName(mainSbrDoc.InstanceMapping.FormType), new Type[] { crossFormObject.GetType() });
                    parameters = new object[] { crossFormObject };
                }

                if (validateReportMethodInfo != null)
                {
                    try
                    {
                        var errorMessages = (List<DataContracts.ProcessMessageDocument>)validateReportMethodInfo.Invoke(validator, parameters);
                        GetErrorsFromProcessMessageDocumentList(sbrValidationErrors, "crossForm", mainSbrDoc.InstanceMapping, errorMessages, mainSbrDoc.payload);
                    }
                    catch (Exception ex)
                    {
                        sbrValidationErrors?.Add(InstanceHelper.GetValidationErrorFromException(mainSbrDoc.InstanceMapping.FormType, mainSbrDoc.InstanceMapping, ex, string.Empty, "EXTRA-ERR-CODE5", debug: true, payload: mainSbrDoc.payload));
                    }
                }
            }
            else
            {
                Common.Logger.Log.Error("Error in CrossFormValidate: Unable to find cross form validate type for main form " + mainFormType);
            }
        }

        /// <summary>
        /// Forms that use the collection container name their cross-form entry point
        /// ValidateCrossFormRules; every other form uses ValidateReport.
        /// </summary>
        private static string GetCrossValidateMethodName(string mainFormType)
        {
            if (",ctr,ptr,trt,trtami,smsfar,fitr,chtwthhld,".Contains("," + mainFormType.ToLower() + ","))
            {
                return "ValidateCrossFormRules";
            }

            return "ValidateReport";
        }

        /// <summary>
        /// Collection-container forms use a bare "CrossFormValidator" in their own namespace.
        /// Others embed form and year, for example IITR 2021 gives "IITR2021CrossformValidator".
        /// </summary>
        private static string GetCrossFormValidatorClassName(string mainFormType, int year, string namespaceName)
        {
            if (",ctr,ptr,trt,trtami,smsfar,fitr,chtwthhld,".Contains("," + mainFormType.ToLower() + ","))
            {
                return namespaceName + "CrossFormValidator";
            }
            return namespaceName + mainFormType.ToUpper() + year + "CrossformValidator";
        }

        /// <summary>
        /// Returns null when the main form's assembly has no CrossFormLocator class;
        /// CrossFormValidate2 then does nothing.
        /// </summary>
        private static Type GetCrossFormLocatorType(string mainFormType, string mainSubFormType, int financialYear)
        {
            return Type.GetType(GetCrossFormValidatorNamespaceName(mainFormType, mainSubFormType, financialYear) + "CrossFormLocator" + ", " + GetValidatorAssemblyName(mainFormType, financialYear));
        }
    }
}
