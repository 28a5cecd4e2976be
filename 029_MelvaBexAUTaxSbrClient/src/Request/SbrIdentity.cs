/*
 * Identity built from an application, a key alias and a SecureString keystore password, with an
 * optional keystore path; both constructors end in the four-argument one, whose body is empty.
 */
using System;
using MelvaBex.AUTax.SbrClient.Interfaces;
using MelvaBex.AUTax.SbrClient.Config;
using System.Security;

namespace MelvaBex.AUTax.SbrClient.Request
{
    public class SbrIdentity
    {
        /// <summary>
        /// The default path is plain string concatenation of the app base directory and a
        /// backslash-separated relative path.
        /// </summary>
        public SbrIdentity(ISbrApplication sbrApplication, string keyAlias, SecureString keystorePassword) : this(sbrApplication, keyAlias, keystorePassword, AppDomain.CurrentDomain.BaseDirectory + @"\data\test.keystore.xml")
        {

        }

        public SbrIdentity(ISbrApplication sbrApplication, string keyAlias, SecureString keystorePassword, string keystoreLocation)
        {

        }
    }
}
