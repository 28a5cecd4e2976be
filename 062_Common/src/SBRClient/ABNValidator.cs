/*
 * Decides whether a credential file lists a given ABN whose validity has not yet expired.
 * CheckAusKeyABN loads the XML and takes the root's "credentials" element. It returns true at the
 * first child that has an "abn" child equal to the ABN and a "notAfter" child not yet past.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Common;

namespace SBRClient
{
    public class ABNValidator
    {
        public static bool CheckAusKeyABN(string agentABN)
        {
            bool isValid = false;
            // The credential file path is taken from the setting named by GetPRIBEZAAuthenticationKey.
            XDocument doc = XDocument.Load(GetAusKeyFile());

            XElement trustList = doc.Root.Elements().FirstOrDefault(t => t.Name.LocalName == "credentials");
            if (trustList == null)
            {
                return isValid;
            }
            
            foreach (var user in trustList.Elements())
            {
                // An empty agentABN is replaced by the ACN setting on the first entry and reused
                // for the rest.
                if (string.IsNullOrEmpty(agentABN))
                {
                    agentABN = GetABN();
                }

                // SingleOrDefault throws if one entry has two matching "abn" or two unexpired
                // "notAfter" children; notAfter is parsed with the current culture.
                var abnValid = user.Elements().SingleOrDefault(t => t.Name.LocalName == "abn" && t.Value == agentABN);

                var currentOwner = user.Elements().SingleOrDefault(t => t.Name.LocalName == "notAfter" && Convert.ToDateTime(t.Value) >= DateTime.Now);

                if (abnValid != null && currentOwner != null && user != null)
                {
                    isValid = true;
                    break;
                }         
                
            }

            return isValid;
        }
        public static string GetAusKeyFile()
        {
            return CommonUtils.GetValueFromAppSettingsOrReg(GetPRIBEZAAuthenticationKey());
        }
        public static string GetABN()
        {
            return CommonUtils.GetValueFromAppSettingsOrReg("ACN");
        }

        /// <summary>
        /// Returns a setting name, not its value: "MachineKey" when the registry value UseM2MKey is
        /// exactly "1", otherwise "AUSKey".
        /// </summary>
        public static string GetPRIBEZAAuthenticationKey()
        {
            string keySettingName; 
            if (String.Equals(CommonUtils.GetRegistryKeyValue("UseM2MKey"), "1")) {
                keySettingName = "MachineKey";
            } else {
                keySettingName = "AUSKey"; 
            }
            return keySettingName;
        }
    }
}
