/*
 * Tests of the shared helpers: zip archives, AUSKey checks, settings lookup, logging, financial
 * year and string, expression, XML and file utilities. Each test gets a fresh temporary folder
 * from the constructor, which Dispose deletes. Cases that read HKLM or configure log4net go
 * through InOwnDomain. Those cases run a static job in a new app domain: the job reads the folder
 * through Dir, writes HKLM values with SetRegistry and hands its values back through Result, which
 * InOwnDomain returns as an object array once the domain is unloaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Common;
using Ionic.Zip;
using Microsoft.Win32;
using SBRClient;
using Xunit;

namespace Pribeza.Tests
{
    public class CommonTests : IDisposable
    {
        /// <summary>
        /// A new Guid per instance keeps each test's files apart, so tests cannot see one another's
        /// archives or registry.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "PribezaCommonTests", Guid.NewGuid().ToString("N"));

        public CommonTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Recursive delete, so everything a test wrote under its folder, registry included,
            // goes with it.
            Directory.Delete(dir, true);
        }

        string Write(string name, string content)
        {
            string path = Path.Combine(dir, name);
            // Creates any subfolders named in the relative name, so names like "folder/sub/c.xml"
            // work without setup.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        // Mono keeps HKLM in the folder MONO_REGISTRY_PATH names, and log4net its appenders, once per app
        // domain: these cases run in a domain of their own, with a registry in the test's folder.
        object[] InOwnDomain(CrossAppDomainDelegate job)
        {
            // Saved here and restored in the finally block, so the variable does not leak into
            // later tests of this process.
            string before = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            AppDomain domain = AppDomain.CreateDomain("CommonTests", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // The folder must be set before DoCallBack, since the job reads it through Dir
                // inside the new domain.
                domain.SetData("dir", dir);
                domain.DoCallBack(job);
                return (object[])domain.GetData("result");
            }
            finally
            {
                // Unloading drops the domain's registry and log4net state, so the next case starts
                // with neither.
                AppDomain.Unload(domain);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", before);
            }
        }

        /// <summary>
        /// Jobs read the folder from this slot rather than from the field, so the delegate needs no
        /// test instance.
        /// </summary>
        static string Dir => (string)AppDomain.CurrentDomain.GetData("dir");

        /// <summary>
        /// Values stored here must cross back to the calling domain; the jobs here only pass
        /// booleans and strings.
        /// </summary>
        static void Result(params object[] values) => AppDomain.CurrentDomain.SetData("result", values);

        static void SetRegistry(string key, string name, string value)
        {
            // CreateSubKey opens the key, or creates it if it is absent, under HKLM\SOFTWARE, and
            // the using block closes it after the one value is written.
            using (RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + key))
                registryKey.SetValue(name, value);
        }

        [Fact]
        public void CompressFileWritesOneEntryAndWithAPasswordAnEncryptedOneThatExtractToDirectoryCannotOpen()
        {
            string file = Write("in/return.xml", "<return/>");
            string plain = Path.Combine(dir, "plain.zip"), locked = Path.Combine(dir, "locked.zip");

            Assert.True(CompressUtil.CompressFile(file, plain, out string error, testZipFile: true));
            Assert.Equal(string.Empty, error);
            // Compressing again onto the now existing archive, without the trailing arguments,
            // fails with this prefix on the message.
            Assert.False(CompressUtil.CompressFile(file, plain, out error));
            Assert.StartsWith("Error in CompressFile: ", error);
            // A source that can't be read leaves no archive behind, so the retry succeeds.
            string retried = Path.Combine(dir, "retried.zip");
            Assert.False(CompressUtil.CompressFile(Path.Combine(dir, "in", "missing.xml"), retried, out error));
            Assert.False(File.Exists(retried));
            Assert.True(CompressUtil.CompressFile(file, retried, out error));

            // The positional arguments add a password, and the entry is then written with the weak
            // PKZIP encryption checked below.
            Assert.True(CompressUtil.CompressFile(file, locked, out error, true, "s3cret", true));
            using (ZipFile zip = ZipFile.Read(locked))
            {
                Assert.Equal(EncryptionAlgorithm.PkzipWeak, zip["return.xml"].Encryption);
                var content = new MemoryStream();
                zip["return.xml"].ExtractWithPassword(content, "s3cret");
                Assert.Equal("<return/>", Encoding.UTF8.GetString(content.ToArray()));
            }

            // The list starts non-empty to show that ExtractToDirectory clears it before listing
            // what it extracted.
            var files = new List<string> { "left over" };
            Assert.True(CompressUtil.ExtractToDirectory(plain, Path.Combine(dir, "out"), files, out error));
            Assert.Equal(new[] { "return.xml" }, files);
            Assert.Equal("<return/>", File.ReadAllText(Path.Combine(dir, "out", "return.xml")));

            // Extracting the locked archive fails without a password, empties the list again and
            // reports an error.
            Assert.False(CompressUtil.ExtractToDirectory(locked, Path.Combine(dir, "out2"), files, out error));
            Assert.Empty(files);
            Assert.NotEqual(string.Empty, error);
        }

        [Fact]
        public void ExtractToDirectoryWritesNoEntryOutsideTheDestination()
        {
            string zipFile = Path.Combine(dir, "climbing.zip");
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("inside.txt", "in");
                // An entry name that climbs out of the destination; the safe entry before it is
                // still extracted and listed.
                zip.AddEntry("../outside.txt", "out");
                zip.Save(zipFile);
            }

            var files = new List<string>();
            Assert.False(CompressUtil.ExtractToDirectory(zipFile, Path.Combine(dir, "out"), files, out string error));
            Assert.Equal(new[] { "inside.txt" }, files);
            Assert.False(File.Exists(Path.Combine(dir, "outside.txt")));
            // The error message names the refused entry.
            Assert.Contains("../outside.txt", error);
        }

        [Fact]
        public void CreateFromDirectoryZipsTheTopLevelFilesOnlyAndExtractToDirectoryUnzipsThem()
        {
            Write("folder/a.xml", "a");
            Write("folder/b.txt", "b");
            Write("folder/sub/c.xml", "c");
            Directory.CreateDirectory(Path.Combine(dir, "empty"));
            string zipFile = Path.Combine(dir, "folder.zip");

            // Only a.xml and b.txt are expected back: files in the subfolder are not archived.
            Assert.True(CompressUtil.CreateFromDirectory(Path.Combine(dir, "folder"), zipFile, out string error, true, "", true));
            var files = new List<string>();
            // A null destination extracts next to the archive, which is why b.txt is read from the
            // test folder itself.
            Assert.True(CompressUtil.ExtractToDirectory(zipFile, null, files, out error));
            Assert.Equal(new[] { "a.xml", "b.txt" }, files.OrderBy(f => f));
            Assert.Equal("b", File.ReadAllText(Path.Combine(dir, "b.txt")));

            // An empty folder gives an exact message and leaves no archive.
            Assert.False(CompressUtil.CreateFromDirectory(Path.Combine(dir, "empty"), Path.Combine(dir, "empty.zip"), out error));
            Assert.Equal("No file found in " + Path.Combine(dir, "empty"), error);
            Assert.False(File.Exists(Path.Combine(dir, "empty.zip")));
        }

        [Fact]
        public void CheckAusKeyABNFindsAnUnexpiredCredentialInTheKeystoreTheRegistryNames()
        {
            // Builds a credentialStore document with one credential per pair, notAfter in sortable
            // "s" format.
            string Keystore(string name, params (string abn, DateTime notAfter)[] credentials) => Write(name,
                new XElement("credentialStore", new XElement("credentials", credentials.Select(c => new XElement("credential",
                    new XElement("abn", c.abn), new XElement("notAfter", c.notAfter.ToString("s")))))).ToString());
            // The first keystore holds one unexpired and one expired ABN; the second holds the
            // expired one again, unexpired.
            Keystore("auskey.xml", ("51824753556", DateTime.Now.AddYears(1)), ("11111111111", DateTime.Now.AddDays(-1)));
            Keystore("machinekey.xml", ("11111111111", DateTime.Now.AddYears(1)));

            object[] result = InOwnDomain(() =>
            {
                SetRegistry(@"Software Assistant\Assistant", "AUSKey", Path.Combine(Dir, "auskey.xml"));
                SetRegistry(@"Software Assistant\Assistant", "MachineKey", Path.Combine(Dir, "machinekey.xml"));
                SetRegistry(@"Software Assistant\Assistant", "ACN", "51824753556");
                // Traced: 51824753556 is unexpired in auskey.xml, so true. 11111111111 is expired
                // there, so false even though machinekey.xml holds it unexpired. 22222222222 is in
                // neither. An empty ABN gives true, as the ACN value is valid in auskey.xml.
                bool valid = ABNValidator.CheckAusKeyABN("51824753556"), expired = ABNValidator.CheckAusKeyABN("11111111111"),
                    unknown = ABNValidator.CheckAusKeyABN("22222222222"), configured = ABNValidator.CheckAusKeyABN("");
                // Once UseM2MKey is "1", machinekey.xml is read instead, so 11111111111 passes and
                // GetAusKeyFile returns that path.
                SetRegistry(@"Software Assistant\Assistant", "UseM2MKey", "1");
                Result(valid, expired, unknown, configured, ABNValidator.CheckAusKeyABN("11111111111"), ABNValidator.GetAusKeyFile());
            });

            Assert.Equal(new object[] { true, false, false, true, true, Path.Combine(dir, "machinekey.xml") }, result);
        }

        [Fact]
        public void GetValueFromAppSettingsOrRegTakesTheConfigFirstThenTheRegistryWow6432NodeFirst()
        {
            // The service passes its own assembly's path; its .config sits beside it.
            string assembly = Write("service.dll", "");
            // The Password value is stored Base64-encoded; the true flag in its lookup makes the
            // helper return the decoded "pass word".
            Write("service.dll.config", new XElement("configuration", new XElement("appSettings",
                new XElement("add", new XAttribute("key", "ACN"), new XAttribute("value", "51824753556")),
                new XElement("add", new XAttribute("key", "Password"), new XAttribute("value", Convert.ToBase64String(Encoding.UTF8.GetBytes("pass word"))))))
                .ToString());

            object[] result = InOwnDomain(() =>
            {
                string assemblyPath = Path.Combine(Dir, "service.dll");
                SetRegistry(@"Software Assistant\Assistant", "ACN", "11111111111");
                SetRegistry(@"Software Assistant\Assistant", "DataDir", "%HOME%/data");
                SetRegistry(@"Wow6432Node\Software Assistant\Assistant", "MainDir", "/wow");
                SetRegistry(@"Software Assistant\Assistant", "MainDir", "/native");
                // The config ACN wins over the registry's 11111111111. DataDir has %HOME%
                // expanded. MainDir comes from the Wow6432Node key, not the native one. Missing
                // falls back to the default given.
                Result(CommonUtils.GetValueFromAppSettingsOrReg("ACN", false, "", null, assemblyPath),
                    CommonUtils.GetValueFromAppSettingsOrReg("Password", true, "", null, assemblyPath),
                    CommonUtils.GetValueFromAppSettingsOrReg("DataDir", false, "", null, assemblyPath),
                    CommonUtils.GetValueFromAppSettingsOrReg("MainDir", false, "", null, assemblyPath),
                    CommonUtils.GetValueFromAppSettingsOrReg("Missing", false, "fallback", null, assemblyPath));
            });

            Assert.Equal(new object[] { "51824753556", "pass word", Environment.GetEnvironmentVariable("HOME") + "/data", "/wow", "fallback" }, result);
        }

        [Fact]
        public void LoggerAndInstanceLoggerWriteUnderTheDataDirWithTheProgramsLog4netConfiguration()
        {
            // The log paths are under the test run's own base directory, not the temporary folder,
            // so the files outlive Dispose.
            string logs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_SBR", "Logs");

            object[] result = InOwnDomain(() =>
            {
                // As the program's start does: log4net from its App.config, then the loggers.
                log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SBRClient.exe.config")));
                // The folder text makes the lines unique, so the assertions find this run's
                // entries among older ones.
                Logger.Log.Info("common " + Dir);
                InstanceLogger.InstanceLog.Info("instance " + Dir);
                // Shutdown closes the appenders so their files are written out before the test
                // reads them.
                log4net.LogManager.Shutdown();
                Result(CommonUtils.Sbr2BaseDirectory());
            });

            // Sbr2BaseDirectory returns a path relative to the current directory, not an absolute
            // one.
            Assert.Equal("." + Path.DirectorySeparatorChar + "_SBR", result[0]);
            Assert.Contains("common " + dir, File.ReadAllText(Path.Combine(logs, "Common", "sbr.log")));
            string instanceLog = Directory.GetFiles(Path.Combine(logs, "Instance"), "*.log")
                .Single(f => File.ReadAllText(f).Contains("instance " + dir));
            // Deleted before the name check, since this file would not be removed with the
            // temporary folder.
            File.Delete(instanceLog);
            Assert.Matches(@"^\d+\.log$", Path.GetFileName(instanceLog));
        }

        [Fact]
        public void CurrentFinancialYearIsTheYearThatBeganOnTheLastFirstOfJuly()
        {
            // On a day in March the expected year is last calendar year; from July on it is this
            // one.
            Assert.Equal(DateTime.Today.Month <= 6 ? DateTime.Today.Year - 1 : DateTime.Today.Year, CommonUtils.CurrentFinancialYear());
        }

        /// <summary>
        /// Target type for the XML reading helpers; the root element and child names must match the
        /// class and field names.
        /// </summary>
        public class Credential
        {
            public string Abn;
        }

        [Fact]
        public void ParsingHelpersSplitStringsPatternsContextsAndXml()
        {
            // A negative index counts from the end, so -1 gives the last part; index 3 is past the
            // end and gives null.
            Assert.Equal("c", CommonUtils.GetStringPart("a|b|c", "|", -1));
            Assert.Null(CommonUtils.GetStringPart("a|b|c", "|", 3));
            // Parts from index 1 on are joined without the separator: "b" and "c" give "bc".
            Assert.Equal("bc", CommonUtils.GetStringParts("a.b.c", ".", 1));
            Assert.Equal(new[] { "b", "c" }, CommonUtils.GetStringPartList("a.b.c", ".", -2));

            // Braced text is kept literally and attached to the expression before it, so "dd{/}"
            // becomes "dd/".
            Assert.Equal(new[] { "dd/", "mm/", "yyyy" }, CommonUtils.GetExpressionList("dd{/}mm{/}yyyy").Select(e => e.ToString()));
            Expression call = CommonUtils.GetExpressionList("Left(Name,3)").Single();
            Assert.Equal(new[] { "Left(", "Name", ",3)" }, new[] { call.PrefixPart, call.DataPart, call.SuffixPart });
            // A backslash escapes the plus, so it stays text; the unescaped minus still ends the
            // expression.
            Assert.Equal(new[] { "a+b-", "c" }, CommonUtils.GetExpressionList(@"a\+b-c").Select(e => e.ToString()));

            // Division is not integer division: 10/4 gives "2.5".
            Assert.Equal("2.5", CommonUtils.Evaluate("10/4"));
            Assert.Equal("ab", CommonUtils.Evaluate("'a'+'b'"));
            // The number after "ctx" is the sequence; a context without one gives 0.
            Assert.Equal(12, CommonUtils.GetContextSeq("RP.ctx12"));
            Assert.Equal(0, CommonUtils.GetContextSeq("RP"));

            Assert.Equal("51824753556", ((Credential)CommonUtils.GetObjectFromXml(typeof(Credential), "<Credential><Abn>51824753556</Abn></Credential>")).Abn);
            // A root element other than Credential yields null rather than an exception.
            Assert.Null(CommonUtils.GetObjectFromXml(typeof(Credential), "<Other/>"));
            Assert.Equal("1", ((Credential)CommonUtils.GetObjectFromXmlFile(Write("credential.xml", "<Credential><Abn>1</Abn></Credential>"), typeof(Credential))).Abn);
        }

        [Fact]
        public void UtilsFileHelpersWriteReadAndClearFiles()
        {
            string file = Path.Combine(dir, "notes.txt");
            Utils.WriteString2File("first\nsecond", file);
            Assert.Equal("first\nsecond", Utils.ReadFile2String(file));
            Assert.Equal("first", Utils.ReadFile2StringFirstLine(file));
            // Compares the Base64 text of the file's raw bytes with the expected string.
            Assert.Equal("Zmlyc3QKc2Vjb25k", Utils.Base64Encode(Utils.ReadFile(file)));
            // These exception types are what the helpers surface for a missing file or folder and
            // for a path that is a directory.
            Assert.Throws<ArgumentNullException>(() => Utils.ReadFile2String(Path.Combine(dir, "missing.txt")));
            Assert.Throws<ArgumentNullException>(() => Utils.WriteString2File("x", Path.Combine(dir, "missing", "x.txt")));
            Assert.Throws<UnauthorizedAccessException>(() => Utils.WriteString2File("x", dir));
            Assert.Equal(new[] { 1, 20, 3 }, Utils.StrToIntArr("1,20,3"));

            File.SetAttributes(Write("tree/sub/locked.txt", "x"), FileAttributes.ReadOnly);
            // Works recursively: the read-only file two levels down is cleared.
            Utils.RemoveReadOnlyAttribute(Path.Combine(dir, "tree"));
            Assert.False(File.GetAttributes(Path.Combine(dir, "tree", "sub", "locked.txt")).HasFlag(FileAttributes.ReadOnly));

            Directory.CreateDirectory(Path.Combine(dir, "tree", "keep"));
            // Only subdirectories matching "su*" are deleted; "keep" remains.
            Utils.DeleteDirectory(Path.Combine(dir, "tree"), "su*");
            Assert.Equal(new[] { Path.Combine(dir, "tree", "keep") }, Directory.GetDirectories(Path.Combine(dir, "tree")));
        }
    }
}
