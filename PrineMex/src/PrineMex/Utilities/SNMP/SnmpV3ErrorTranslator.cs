using System.Collections.Generic;

namespace PrineMex.Utilities.SNMP
{
    /// <summary>
    /// Turns the counter named in an SNMPv3 Report into advice on the credentials.
    /// </summary>
    public static class SnmpV3ErrorTranslator
    {
        /// <summary>
        /// Keys are counter names as they appear in the report text, and are matched
        /// case-sensitively.
        /// </summary>
        private static readonly Dictionary<string, string> Advice = new Dictionary<string, string>
        {
            { "usmStatsUnsupportedSecLevels", "The device does not accept the security level used: check whether authentication and privacy are set for this user on the device." },
            { "usmStatsNotInTimeWindows", "The request fell outside the device's time window: the device's engine time or boots changed." },
            { "usmStatsUnknownUserNames", "The device does not know this SNMPv3 user name." },
            { "usmStatsUnknownEngineIDs", "The device did not recognise its engine ID in the request: engine discovery did not complete." },
            { "usmStatsWrongDigests", "Authentication failed: check the authentication password and protocol (MD5/SHA)." },
            { "usmStatsDecryptionErrors", "The device could not decrypt the request: check the privacy password and protocol (DES/AES)." },
            { "snmpUnknownSecurityModels", "The device does not support the user-based security model." },
            { "snmpInvalidMsgs", "The device found the request's message header invalid." },
            { "snmpUnknownPDUHandlers", "The device cannot handle this kind of request." }
        };

        /// <param name="reportError">Output of SNMPV3ReportError.TranslateError, e.g. "usmStatsWrongDigests: 3".</param>
        public static string MakeErrorHumanReadable(string reportError)
        {
            // Covers null, empty and whitespace-only input.
            if (string.IsNullOrWhiteSpace(reportError))
            {
                return "The device answered with an SNMPv3 report that names no known error.";
            }

            // The key is the text before the first colon: "usmStatsWrongDigests: 3" gives
            // "usmStatsWrongDigests". An unknown name echoes the whole input.
            var name = reportError.Split(':')[0].Trim();
            return Advice.TryGetValue(name, out var advice) ? advice : $"The device reported an SNMPv3 error: {reportError}.";
        }
    }
}
