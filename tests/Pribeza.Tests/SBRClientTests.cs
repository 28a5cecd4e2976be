/*
 * Drives the client's start through ValidateLodgement and LodgeElsData using a year followed by
 * FORM=path arguments. The tests check the RequestFile it returns: its form type, year and file
 * name, the response's highest severity and messages, and the text ResponseForm shows. Instances
 * come from the CGLS and mapping test helpers and are saved to the temp folder under fixed names.
 * The last test lists the argument mistakes that must surface as ArgumentException messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SBRClient;
using SBRLibrary;
using SBRLodge_Service;
using Xunit;

namespace Pribeza.Tests
{
    /// <summary>
    /// The start: the request and response that ResponseForm shows (Form, Client, Status and the
    /// messages), made from the instances named on the command line.
    /// </summary>
    public class SBRClientTests
    {
        /// <summary>
        /// Saves under the given name in the temp folder, so the file name that the request reports
        /// is known in advance.
        /// </summary>
        static string Save(Instance instance, string name)
        {
            string file = Path.Combine(Path.GetTempPath(), name);
            instance.Xml.Save(file);
            return file;
        }

        [Fact]
        public void ARejectedLodgementShowsTheFindingsWithTheirCodeAndLocation()
        {
            string file = Save(CGLS2017Tests.Cgls("300", "200", "400"), "Smith.cgls.xml");

            RequestFile reqFile = Program.ValidateLodgement(new[] { "2017", "CGLS=" + file });

            Assert.Equal("CGLS", reqFile.FormType);
            Assert.Equal(2017, reqFile.Year);
            Assert.Equal("Smith.cgls.xml", reqFile.FileName);
            Assert.Equal("Error", reqFile.Response.MaximumSeverityCode);
            ResponseModel.MessageItem message = reqFile.Response.MessageList.Single(m => m.MessageEventItemShortDescription.StartsWith("CMN.PRIBEZA.CGLS.404010 "));
            Assert.Equal("Error", message.MessageEventItemSeverityCode);
            // The detailed description ends with a CRLF and then a line holding the path of the
            // failing fact, including its context predicate.
            Assert.EndsWith("\r\nLocation: /xbrli:xbrl/tns:Tax.Losses.CarriedForward.Total.Amount[@contextRef='GRP']", message.MessageEventItemDetailedDescription);
        }

        [Fact]
        public void ALodgementWithNoFindingHasNoSeverity()
        {
            // The three added facts complete the schedule so that no rule raises a finding.
            Instance clean = CGLS2017Tests.Cgls("300", "200", "500")
                .Fact("RP", "Tax.Losses.TransferredLossCancelledByHeadCompany.Indicator", "false")
                .Fact("RP", "Tax.Losses.BalanceOfTaxLossesBroughtForwardFromPriorYear.Amount", "500")
                .Fact("RP", "Tax.Losses.CarriedForward.LaterIncomeYearsTotal.Amount", "500");

            RequestFile reqFile = Program.ValidateLodgement(new[] { "2017", "CGLS=" + Save(clean, "clean.xml") });

            // With no messages there is no highest severity, so the code is null rather than an
            // empty string.
            Assert.Null(reqFile.Response.MaximumSeverityCode);
            Assert.Empty(reqFile.Response.MessageList);
        }

        [Fact]
        public void TheWindowShowsTheResponseOfAFileNamedWithoutADot()
        {
            // The name client1 has no extension, and the window is expected to show it whole as
            // the client.
            RequestFile reqFile = Program.ValidateLodgement(new[] { "2017", "CGLS=" + Save(CGLS2017Tests.Cgls("300", "200", "400"), "client1") });

            using (var form = new ResponseForm { reqFile = reqFile })
            {
                form.Show();
                // The message box is a private field, so its text is read by reflection after Show
                // has filled it.
                string text = ((RichTextBox)typeof(ResponseForm).GetField("rtbMessage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text;

                Assert.Contains("Client: client1", text);
                Assert.Contains("Status: Rejected", text);
                Assert.Contains("Error: CMN.PRIBEZA.CGLS.404010 ", text);
            }
        }

        [Fact]
        public void ElsDataOfAnotherYearThanTheOneGivenIsAnArgumentMistake()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, MappingTests.Ptr("111111111", "1200", "53"));

            // The data written is of 2019, and the message names that year beside the 2020 passed
            // in.
            Assert.EndsWith(" is of 2019, not 2020.", Assert.Throws<ArgumentException>(() => Program.LodgeElsData(2020, file)).Message);
        }

        [Theory]
        [InlineData("Give the year", "CGLS=x.xml")]
        [InlineData("\"CGLS\" is not", "2017", "CGLS")]
        [InlineData("The program has no library that reads form XYZ of 2017.", "2017", "XYZ=x.xml")]
        [InlineData("The program has no library that reads form IDS of 2019.", "2019", "IDS=x.xml")]
        [InlineData("There is no file", "2017", "CGLS=no such file.xml")]
        [InlineData("Cannot read", "2017", "CGLS=")]
        public void AnArgumentMistakeIsToldPlainly(string message, params string[] args)
        {
            // The "Cannot read" case needs an existing file whose content is not an instance, so a
            // temp file is written and its path is appended to the bare CGLS= argument.
            if (args.Last() == "CGLS=")
            {
                string file = Path.GetTempFileName();
                File.WriteAllText(file, "not an instance");
                args[args.Length - 1] += file;
            }

            Assert.StartsWith(message, Assert.Throws<ArgumentException>(() => Program.ValidateLodgement(args)).Message);
        }
    }
}
