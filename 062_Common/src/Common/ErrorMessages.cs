/*
 * Fixed user-facing texts for connection failures, unexpected errors, lodgment failures and ABN or
 * action mismatches, kept as constants so callers show the same wording.
 */
namespace Common
{
    public static class ErrorMessages
    {
        public const string INTERNET_CONNECTION_ERROR =
            "We couldn’t connect to the Australian Tax Office. " +
            "Please check your Internet connection and try again. " +
            "If the problem persists, contact support on 1800 000 000.";

        public const string IT_IS_ERROR = "Oops... Something went wrong!";
        public const string GENERAL_LODGEMENT_ERROR = "Lodgment failure. Please contact Software Assistant Support.";
        public const string ABN_MISMATCH = "ABN does not match the AUSkey.";
        public const string ACTION_MISMATCH = "Action for the claim not found.";
    }
}
