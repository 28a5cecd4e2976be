/*
 * Declares a long set of rule hooks on IDS2021Validator, and every one of them has an empty body.
 * Each takes the shared response list of ProcessMessageDocument and the IDS2021 report. None reads
 * the report or touches the list, so calling any of them in any order, any number of times, leaves
 * the response unchanged: a list holding two messages still holds two afterwards. The hooks form
 * two families, one named from VRATOGEN438000 and one from VRATOGEN438001, and within a family the
 * names differ only in how many underscores trail them.
 */
using System.Collections.Generic;
using DataContracts;
using Pribeza.EN.IntegrationServices.CodeGenerationIDS;

namespace Pribeza.EN.IntegrationServices.CodeGenerationIDS
{
    public partial class IDS2021Validator
    {
        /// <summary>
        /// Every method below has this same shape: protected, void, taking the list that receives
        /// messages and then the report being checked. Because the body is empty, a null response
        /// or a null report raises no exception here. Any null handling would have to go into a
        /// body before it dereferences either argument.
        /// </summary>
        protected void VRATOGEN438000______________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// All these methods share one parameter list, so C# can tell them apart only by name. The
        /// number of trailing underscores is what makes each name unique. Giving two of them the
        /// same count, across every declaration of this partial class, stops the class from
        /// compiling.
        /// </summary>
        protected void VRATOGEN438000_______________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// These are instance methods, yet none of them uses this, so nothing stored on the
        /// validator object affects a call or is changed by one.
        /// </summary>
        protected void VRATOGEN438000________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000__________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000___________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// Protected and not virtual: a derived class can call these but cannot override them. A
        /// method of the same name declared there would only hide this one for calls made through
        /// the derived type.
        /// </summary>
        protected void VRATOGEN438000____________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_____________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000______________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_______________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000__________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000___________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000____________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_____________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000______________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_______________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// The list is a reference type passed by value. A body that called response.Add would
        /// change the caller's list, while one that assigned a new list to response would not be
        /// seen by the caller. These empty bodies do neither, so the caller's list keeps both its
        /// identity and its contents.
        /// </summary>
        protected void VRATOGEN438000__________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000___________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000____________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_____________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000______________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_______________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000__________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000___________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// The hooks below it are the rest of the calls ValidateCrossFormRules makes. Like the others, it produces no
        /// message for any input.
        /// </summary>
        protected void VRATOGEN438000____________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_____________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000______________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_______________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000__________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000___________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000____________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// The report parameter is only declared, never read, so adding, removing or renaming
        /// members of IDS2021 cannot break these methods. Only renaming or removing the IDS2021 or
        /// ProcessMessageDocument types themselves would.
        /// </summary>
        protected void VRATOGEN438000_____________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000______________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_______________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000________________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_________________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000__________________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000___________________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438000_____________________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// The 438001 family starts here with the bare name and then adds one underscore per
        /// method. Its members are as empty as the 438000 family's, so moving a call from one
        /// family to the other changes no output.
        /// </summary>
        protected void VRATOGEN438001(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001__(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001___(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001____(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_____(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001______(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_______(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001__________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001___________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001____________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_____________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// Within the 438001 family the underscore runs jump here from a short run to a much longer
        /// one. Nothing in the code depends on the counts being consecutive, only on each name
        /// being distinct among the class's methods with this parameter list.
        /// </summary>
        protected void VRATOGEN438001_____________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001______________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_______________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001__________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001___________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001____________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_____________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001______________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_______________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001__________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001___________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001____________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_____________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001______________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_______________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001__________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001___________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001____________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_____________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001______________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_______________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001________________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001_________________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        protected void VRATOGEN438001__________________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
        /// <summary>
        /// Like the rest, the last method returns at once. A caller that runs it after all the
        /// others sees response with the same count it had before the whole series began.
        /// </summary>
        protected void VRATOGEN438001___________________________________________________________________________(List<ProcessMessageDocument> response, IDS2021 report)
        {
        }
    }
}
