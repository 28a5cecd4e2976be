using System;

namespace Pribeza.EN.IntegrationServices.CodeGenerationFBT
{
    /// <summary>
    /// The report that FBT2020Consumer fills (the 2018 model, kept under its name). INTExists
    /// decides which party must declare; the other fields are the values that the consumer's own
    /// rules name, read from the first matching tuple of each party as the FBT2011 consumer does.
    /// </summary>
    public class FBT2018
    {
        public bool INTExists;
        public String FBT187;
        public String FBT172;
        public String FBT129;
        public String FBT131;
        public String FBT132;
        public String FBT128;
        public String FBT134;
        public String FBT135;
        public String FBT61;
        public String FBT133;
        public String FBT62;
        public String FBT185;
    }
}
