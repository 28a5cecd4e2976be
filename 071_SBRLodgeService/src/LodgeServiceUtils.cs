using Common;

namespace SBRLodge_Service
{
    /// <summary>
    /// The settings the lodgement service reads: from the app settings of the given assembly (or of
    /// Common when none is given), else from the registry.
    /// </summary>
    public class LodgeServiceUtils
    {
        private readonly string AssemblyPath;

        public LodgeServiceUtils(string assistantHandle, string assemblyPath)
        {
            AssemblyPath = assemblyPath;
        }

        /// <summary>
        /// The agent's ABN: the "ACN" setting, as SBRClient.ABNValidator reads it.
        /// </summary>
        public string GetABN()
        {
            return GetValueFromAppSettingsOrReg("ACN", false, "");
        }

        public string GetValueFromAppSettingsOrReg(string key, bool decodeValueInAppSettings, string defaultValue)
        {
            return CommonUtils.GetValueFromAppSettingsOrReg(key, decodeValueInAppSettings, defaultValue, null, AssemblyPath);
        }
    }
}
