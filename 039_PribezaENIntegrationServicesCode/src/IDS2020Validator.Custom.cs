/*
 * Adds validation rule methods to the IDS2020Validator partial class, each taking the shared
 * response list and the IDS2020 report. Two rules compare the IDS2 answer with the count of
 * foreign country codes. One reports an error when IDS2 is false but codes are present, the other
 * when IDS2 is true but none are present, so a single report can trigger at most one of the two.
 * Each error becomes a ProcessMessageDocument appended to response, carrying the rule identifier
 * and the IDS2 value as parameters. The methods named VRATOGEN402009, VRATOGEN438000 and
 * VRATOGEN438001, with or without trailing underscores, return at once and append nothing.
 */
using DataContracts;
using DocumentInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    /// <summary>
    /// class for validating version 2 of the IDS 2020 record.  The "Custom" portion of the file contains functionality for adding new functionality without having to replace the base generated code.
    /// </summary>
	public partial class IDS2020Validator
	{
		/// <summary>
		/// Instance int field; as in any C# class, it holds 0 until something assigns it, and
		/// nothing in the methods below reads or writes it.
		/// </summary>
		int _maxParameterNameLength;
		/// <summary>
		/// Instance int field that, like the one above, starts at 0 until assigned, and the methods
		/// below neither read nor change it.
		/// </summary>
		int _maxParameterValueLength;
		/// <summary>
		/// Instance string field that starts as null, not as an empty string, until assigned; the
		/// methods below do not touch it.
		/// </summary>
		string _emptyParameterValue;

		/// <summary>
		/// Has the same (response, report) signature as the rules further down but returns
		/// immediately, so a call leaves response with the same entries it had and reads nothing
		/// from report.
		/// </summary>
		protected void VRATOGEN402009(List<ProcessMessageDocument> response, IDS2020 report)
		{
			// The explicit return changes nothing: the method would also end here without it, and
			// it has no effect on response.
			return;
		}

		/// <summary>
		/// First of a long run of methods that share the base name VRATOGEN438000 and differ only
		/// in the number of trailing underscores. Every one of them, down to the last, has an
		/// identical empty body that returns immediately.
		/// </summary>
		protected void VRATOGEN438000(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// Uses the same base name plus one underscore, which makes it a separate method rather
		/// than an overload, since all of these methods share one parameter list. Calling it adds
		/// no message.
		/// </summary>
		protected void VRATOGEN438000_(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000__(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// Like its neighbours, it ignores both arguments. A null report or null response passed
		/// here causes no exception, because neither is dereferenced.
		/// </summary>
		protected void VRATOGEN438000___(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000____(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_____(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000______(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_______(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000__________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000___________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000____________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_____________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000______________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_______________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000__________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// Another member of the VRATOGEN438000 underscore series. It returns without reading
		/// report, so it does not depend on any values in the report.
		/// </summary>
		protected void VRATOGEN438000___________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000____________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_____________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000______________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_______________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000__________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000___________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000____________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_____________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000______________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_______________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000__________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// Identical to the rest of its series, it makes no change to response. Any message count a
		/// caller sees after invoking it equals the count before.
		/// </summary>
		protected void VRATOGEN438000___________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000____________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_____________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000______________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_______________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000__________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000___________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000____________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_____________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000______________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_______________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000__________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000___________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// Same empty body as the methods around it. Running these methods in any order, or
		/// repeating a call, has no effect on the result.
		/// </summary>
		protected void VRATOGEN438000____________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_____________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000______________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_______________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000__________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000___________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000____________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_____________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000______________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_______________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000__________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000___________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000____________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// Still in the VRATOGEN438000 series; it returns immediately and leaves response
		/// unchanged.
		/// </summary>
		protected void VRATOGEN438000_____________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000______________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_______________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000_________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000__________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000___________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438000____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// Last method with the VRATOGEN438000 base name. Like all the others in its series, it
		/// returns straight away and adds no message.
		/// </summary>
		protected void VRATOGEN438000_____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}

		/// <summary>
		/// Begins a second series with the base name VRATOGEN438001, following the same underscore
		/// pattern. Each method in this series also has an empty body that returns immediately.
		/// </summary>
		protected void VRATOGEN438001(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// One trailing underscore makes this distinct from VRATOGEN438001. It neither reads report
		/// nor appends to response.
		/// </summary>
		protected void VRATOGEN438001_(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001__(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001___(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001____(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_____(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001______(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_______(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001__________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001___________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001____________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_____________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001______________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_______________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001__________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001___________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001____________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// Part of the VRATOGEN438001 series. A call leaves the response list with exactly the
		/// entries it had before.
		/// </summary>
		protected void VRATOGEN438001_____________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001______________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_______________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001__________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001___________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001____________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_____________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001______________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_______________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001__________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001___________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001____________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_____________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001______________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_______________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001__________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// Same empty body as its neighbours. It does not dereference either argument, so null
		/// inputs pass through it without an error.
		/// </summary>
		protected void VRATOGEN438001___________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001____________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_____________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001______________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_______________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001__________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001___________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001____________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_____________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001______________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_______________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001__________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001___________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001____________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// Still in the VRATOGEN438001 underscore series, returning without touching response or
		/// report.
		/// </summary>
		protected void VRATOGEN438001_____________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001______________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_______________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001__________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001___________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001____________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_____________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001______________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_______________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001_________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001__________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001___________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		protected void VRATOGEN438001____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}
		/// <summary>
		/// Last of the VRATOGEN438001 series. Like the rest, it returns at once without adding to
		/// response.
		/// </summary>
		protected void VRATOGEN438001_____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2020 report)
		{
			return;
		}

		/// <summary>
		/// Checks that foreign country codes are only given when the related party dealings answer
		/// is true. A match appends one error to the response and leaves earlier entries
		/// in place. Nothing is appended otherwise.
		/// </summary>
		protected void VRATOIDS440003(List<ProcessMessageDocument> response, IDS2020 report)
		{
			// Both parts must hold. For example, IDS2 false with two country codes gives a Count
			// of 2, which is not 0, so the rule fires; IDS2 false with no codes gives 0 and
			// nothing is added. Because the test is an explicit == false, any IDS2 value that
			// compares equal to neither true nor false, such as null should the property be
			// nullable, skips this rule.
			if (((report.IDS2 == false)) && (Count(report.ForeignCountriesCollectionCount) != 0))
			{
				// The message is built only inside the if block, so a report that passes allocates
				// nothing. Code is the CMN-prefixed identifier, while Location points at the
				// indicator element, not at the country codes that caused the mismatch.
				ProcessMessageDocument processMessage = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440003"
				, Severity = ProcessMessageSeverity.Error
				, Description = "International related party dealings question incorrect"
				, LongDescription = "If the foreign country codes have been completed then the response to 'Did you have dealings with international related parties, apart from dealings with related parties located in specified countries?' must be 'True'"
				, Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartiesTransactions.Indicator"
				, Parameters = new ProcessMessageParameters
				{
					new ProcessMessageParameter
					{
						// RuleIdentifier is always the first parameter. Its VR-prefixed value
						// differs from the CMN-prefixed Code above, so each rule is identified by
						// two distinct strings.
						Name = "RuleIdentifier"
						, Value = "VR.PRIBEZA.IDS.440003"
					},
				}
				};


				// The IDS2 parameter is added after the object initializer has run, so the
				// Parameters list always ends with RuleIdentifier first and IDS2 second. How
				// GetValueOrEmpty renders the answer depends on that helper, not on this rule.
				processMessage.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS2"
					, Value = GetValueOrEmpty(report.IDS2)
				});
				// Errors are added to the shared list, not thrown. Later rules still run,
				// and the caller decides from severity whether to reject the lodgement.
				response.Add(processMessage);
			}
		}

		/// <summary>
		/// Checks that a true answer to the related party dealings question comes with at least one
		/// foreign country code. It reports an error against the indicator, not against the
		/// country collection.
		/// </summary>
		protected void VRATOIDS440004(List<ProcessMessageDocument> response, IDS2020 report)
		{
			// The mirror of rule 440003. For example, IDS2 true with zero codes makes Count return
			// 0, so the rule fires; IDS2 true with three codes gives 3 and nothing is added.
			// Because the two rules need IDS2 to be false and true respectively, a report can fail
			// only one of them. IDS2 false with zero codes passes both.
			if (((report.IDS2 == true)) && (Count(report.ForeignCountriesCollectionCount) == 0))
			{
				// Same message layout as rule 440003 and the same Location, so both errors point
				// to the same indicator element and are told apart by Code and RuleIdentifier.
				ProcessMessageDocument processMessage = new ProcessMessageDocument
				{
					Code = "CMN.PRIBEZA.IDS.440004"
				, Severity = ProcessMessageSeverity.Error
				, Description = "Foreign country code required"
				, LongDescription = "If there is a 'True' response to 'Did you have dealings with international related parties, apart from dealings with related parties located in specified countries?' then a foreign country code must be completed"
				, Location = "/xbrli:xbrl/tns:InternationalDealings.RelatedPartiesTransactions.Indicator"
				, Parameters = new ProcessMessageParameters
				{
					new ProcessMessageParameter
					{
						// First parameter, set in the collection initializer; the IDS2 parameter
						// appended below follows it.
						Name = "RuleIdentifier"
						, Value = "VR.PRIBEZA.IDS.440004"
					},
				}
				};


				// Appended after construction, so the parameter order matches rule 440003:
				// RuleIdentifier, then IDS2. The reported value lets a reader see which answer led
				// to the error.
				processMessage.Parameters.Add(new ProcessMessageParameter
				{
					Name = "IDS2"
					, Value = GetValueOrEmpty(report.IDS2)
				});
				// Exactly one message is appended per call that fails the check, after any entries
				// already in response, and the caller's list is modified in place rather than a
				// new list being returned.
				response.Add(processMessage);
			}
		}
	}
}
