/*
 * Runs SNMPv3 requests against one agent: it discovers the agent's engine over a single UdpTarget,
 * keeps the resulting SecureAgentParameters and reuses them while the engine time still validates.
 * Get passes each request through DoPDURequest, which ensures discovery, re-applies credentials
 * and calls DoRequest; DoRequest repeats the request once when the reply reports an unknown
 * engine, a time-window problem or an unknown user, or when configured to always repeat. If an
 * AES128 or AES192 request throws, gets no reply or reports a decryption error, TryCfbFallback
 * switches to the matching CFB protocol, rediscovers and retries. Replies become an OID-to-value
 * dictionary, empty on any failure. The target, parameters, discovery flag and privacy protocol
 * are instance state that all calls share and change, and Dispose releases the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using PrineMex.Logging;
using PrineMex.Domain;
using PrineMex.Utilities;
using PrineMex.Utilities.SNMP;
using SnmpSharpNet;
using Oid = SnmpSharpNet.Oid;

namespace PrineMex.SnmpScanning
{
    /// <summary>
    /// One instance holds the target and discovered parameters across calls; a successful CFB
    /// fallback changes the protocol for every later call on the same instance.
    /// </summary>
    public class SnmpV3Provider : SnmpProvider, IDisposable
    {
        private readonly IPAddress ip;
        private readonly int port;
        private readonly string login;
        private readonly string authPassword;
        private readonly string privacyPassword;
        private readonly AuthenticationDigests authDigest;
        /// <summary>
        /// Not readonly because TryCfbFallback swaps it to a CFB variant and may restore the
        /// original.
        /// </summary>
        private PrivacyProtocols privacyProtocol;
        private readonly string context;
        /// <summary>
        /// Replaced on every rediscovery in EnsureEngineDiscovered; null until the first request.
        /// </summary>
        private UdpTarget target;
        private SecureAgentParameters secureParameters;
        private bool engineDiscovered;
        private bool disposed;
        /// <summary>
        /// Set only when a CFB retry succeeds; failed attempts leave it false, so a later request
        /// may try the fallback again.
        /// </summary>
        private bool triedCfbFallback;

        public SnmpV3Provider(string ip, string login, string authPassword, string privacyPassword, string context, int timeout = 4000, AuthenticationDigests authDigest = AuthenticationDigests.None, PrivacyProtocols privacyProtocol = PrivacyProtocols.None, int port = 161) : base(timeout)
        {
            this.login = login;
            this.authPassword = authPassword;
            this.privacyPassword = privacyPassword;
            // Parsed once here, so an invalid address string makes the constructor throw instead
            // of a later request.
            this.ip = IPAddress.Parse(ip);
            this.port = port;
            this.privacyProtocol = privacyProtocol;
            this.authDigest = authDigest;
            this.context = context;
            // Passwords go through MaskPassword, so the log shows only their lengths.
            Logger.LogSection(LogSection.SNMPv3, LogLevel.Verbose, $"Scanning SNMPv3 for {ip} creating V3 provider with user={login}, " +
                                                                    $"privacypassword={MaskPassword(privacyPassword)}, authpass={MaskPassword(authPassword)}, " +
                                                                    $"privacyprotocol={this.privacyProtocol}, authdigest={this.authDigest}, context={this.context}");
        }

        /// <summary>
        /// Report varbinds are checked for these counters: DoRequest repeats on not-in-time-window,
        /// unknown user name or unknown engine ID, while a decryption error leads to the CFB
        /// fallback.
        /// </summary>
        private static readonly Oid UsmStatsNotInTimeWindowOid = new Oid("1.3.6.1.6.3.15.1.1.2.0");
        private static readonly Oid UsmStatsUnknownUserNamesOid = new Oid("1.3.6.1.6.3.15.1.1.3.0");
        private static readonly Oid UsmStatsDecryptionErrorsOid = new Oid("1.3.6.1.6.3.15.1.1.6.0");
        private static readonly Oid UsmStatsUnknownEngineIdsOid = new Oid("1.3.6.1.6.3.15.1.1.4.0");

        //If SnmpV3AlwaysDoubleRequest is set to 1, we will always perform the request twice.
        private static readonly bool alwaysDoubleRequest = ConfigurationReader.GetIntSetting("SnmpV3AlwaysDoubleRequest", 0) == 1;

        public override SnmpVersion Version => SnmpVersion.V3;

        /// <summary>
        /// Every character becomes '*', so "secret" logs as "******"; null or whitespace gives an
        /// empty string.
        /// </summary>
        private static string MaskPassword(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            return new string('*', value.Length);
        }

        /// <summary>
        /// Copies login, digest, secrets and the current privacyProtocol onto the parameters. A
        /// non-blank context field always wins; otherwise a vlanContext of "10" becomes context
        /// name "vlan-10", and a blank one gives an empty context.
        /// </summary>
        private void ApplyCredentials(SecureAgentParameters parameters, string vlanContext)
        {
            if (!string.IsNullOrWhiteSpace(vlanContext))
            {
                vlanContext = "vlan-" + vlanContext;
            }

            parameters.SecurityName.Set(login);
            parameters.Authentication = authDigest;
            parameters.AuthenticationSecret.Set(authPassword);
            parameters.Privacy = privacyProtocol;
            parameters.PrivacySecret.Set(privacyPassword);

            if (string.IsNullOrWhiteSpace(context))
            {
                parameters.ContextName.Set(string.IsNullOrWhiteSpace(vlanContext) ? string.Empty : vlanContext);
            }
            else
            {
                parameters.ContextName.Set(context);
            }
        }

        /// <summary>
        /// Returns at once while the cached parameters pass ValidateEngineTime; otherwise disposes
        /// the old target and rebuilds target and parameters from scratch, so a changed
        /// privacyProtocol takes effect here.
        /// </summary>
        private bool EnsureEngineDiscovered(string vlanContext)
        {
            if (engineDiscovered && secureParameters != null && secureParameters.ValidateEngineTime())
            {
                return true;
            }

            target?.Dispose();
            target = new UdpTarget(ip, port, Timeout, 1);

            secureParameters = new SecureAgentParameters();
            ApplyCredentials(secureParameters, vlanContext);
            Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, $"SNMPv3 engine discovery starting for {ip} with Auth={authDigest}, Privacy={privacyProtocol}, Context='{vlanContext}'");
            engineDiscovered = target.Discovery(secureParameters);
            Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, $"SNMPv3 engine discovery {(engineDiscovered ? "succeeded" : "failed")} for {ip}. EngineBoots: {secureParameters.EngineBoots}, EngineTime: {secureParameters.EngineTime}");
            // Credentials are written again after the discovery exchange, so the parameters used
            // for requests carry this provider's user, secrets and context.
            ApplyCredentials(secureParameters, vlanContext);

            if (engineDiscovered)
            {
                // Security keys are built only after a successful discovery and then reused by
                // every request until the next rediscovery.
                secureParameters.BuildCachedSecurityKeys();
            }

            return engineDiscovered;
        }

        /// <summary>
        /// Never returns null: an exception, a failed discovery, a Report reply or an error status
        /// above tooBig each yield an empty dictionary.
        /// </summary>
        public override Dictionary<Oid, AsnType> Get(Pdu pdu, string context = "")
        {
            SnmpV3Packet returnedPacket;
            try
            {
                returnedPacket = DoPDURequest(pdu, context);
            }
            catch (Exception e)
            {
                Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, e, $"Error getting {pdu.VbList.FirstOrDefault()} from SNMPv3 on {ip}");
                return new Dictionary<Oid, AsnType>();
            }

            if (returnedPacket == null)
            {
                return new Dictionary<Oid, AsnType>();
            }

            if (returnedPacket.Pdu.Type == PduType.Report)
            {
                string noticeType = SNMPV3ReportError.TranslateError(returnedPacket);
                string errorMessage = SnmpV3ErrorTranslator.MakeErrorHumanReadable(noticeType);
                Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, $"Received report while getting {pdu.VbList.FirstOrDefault()} from SNMPv3 on {ip}: {noticeType}. {Environment.NewLine} {errorMessage}");
                return new Dictionary<Oid, AsnType>();
            }

            // The default branch covers statuses below tooBig, which includes a reply with no
            // error.
            switch (returnedPacket.Pdu.ErrorStatus)
            {
                case SnmpConstants.ErrTooBig:
                    switch (pdu.Type)
                    {
                        case PduType.Get:
                            return HandleResponse(pdu, context);
                        case PduType.GetBulk:
                            // Changes the caller's PDU type and resends it through Get; if the
                            // GetNext reply is also tooBig, the inner switch finds no matching
                            // type and the varbinds are returned as they came.
                            pdu.Type = PduType.GetNext;
                            return Get(pdu, context);
                    }

                    return HandleVbCollection(returnedPacket.Pdu.VbList);
                case int errorStatus when errorStatus > SnmpConstants.ErrTooBig:
                    // The errored varbind's text is added only when ErrorIndex lies inside the
                    // varbind list.
                    string result = $"SNMP target {ip} has returned error code {SnmpSharpNet.SnmpError.ErrorMessage(returnedPacket.Pdu.ErrorStatus)} on index {returnedPacket.Pdu.ErrorIndex}: oid {(returnedPacket.Pdu.VbList.Count > returnedPacket.Pdu.ErrorIndex && returnedPacket.Pdu.VbList[returnedPacket.Pdu.ErrorIndex] != null ? returnedPacket.Pdu.VbList[returnedPacket.Pdu.ErrorIndex].ToString() : string.Empty)}";
                    Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, result);
                    return new Dictionary<Oid, AsnType>();
                default:
                    return HandleVbCollection(returnedPacket.Pdu.VbList);
            }
        }

        /// <summary>
        /// For a multi-varbind Get, sends one single-varbind Get per OID through Get and merges the
        /// answers; an OID whose own request fails adds nothing. With three OIDs where only the
        /// second stays too big, the result holds the first and the third.
        /// </summary>
        private Dictionary<Oid, AsnType> HandleResponse(Pdu pdu, string context)
        {
            //Very new agents sometimes return Responses which are too big. Then we need to do the responses separately
            if (pdu.VbList.Count > 1 && pdu.Type == PduType.Get)
            {
                Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, $"SNMP result on target {ip} too big, splitting the query.");

                var result = new Dictionary<Oid, AsnType>();
                foreach (Vb vb in pdu.VbList)
                {
                    var responses = Get(new FixedPdu(new VbCollection {vb}), context);
                    if (responses != null && responses.Count > 0)
                    {
                        foreach (var response in responses)
                        {
                            result[response.Key] = response.Value;
                        }
                    }
                }

                return result;
            }

            // A single varbind that is still too big cannot be split further, so it gives up with
            // an empty result.
            if (pdu.VbList.Count == 1)
            {
                Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, $"SNMP result on target {ip} too big for {pdu.VbList.FirstOrDefault()}.");
                return new Dictionary<Oid, AsnType>();
            }

            Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, $"SNMP result on target {ip} too big for empty PDU.");
            return new Dictionary<Oid, AsnType>();
        }

        /// <summary>
        /// Returns null when discovery fails. Credentials are re-applied with this call's context
        /// because the cached discovery path in EnsureEngineDiscovered skips ApplyCredentials.
        /// </summary>
        private SnmpV3Packet DoPDURequest(Pdu pdu, string context)
        {
            if (!EnsureEngineDiscovered(context))
            {
                return null;
            }

            ApplyCredentials(secureParameters, context);

            SnmpV3Packet returnedPacket;
            try
            {
                returnedPacket = DoRequest(pdu, context);
            }
            catch (SnmpException e) when (ShouldTryCfbFallback())
            {
                Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, e, $"SNMPv3 request threw for {ip} with {privacyProtocol}. Attempting CFB key expansion fallback.");
                return TryCfbFallback(pdu, context);
            }

            // A null reply also counts as a decryption failure here, so a timeout with AES128 or
            // AES192 triggers the CFB attempt too.
            if (IsDecryptionFailure(returnedPacket) && ShouldTryCfbFallback())
            {
                returnedPacket = TryCfbFallback(pdu, context);
            }

            return returnedPacket;
        }

        /// <summary>
        /// The repeated request re-applies credentials and its reply, even null, replaces the first
        /// one; only one repeat is made.
        /// </summary>
        private SnmpV3Packet DoRequest(Pdu pdu, string context)
        {
            Logger.LogSection(LogSection.SNMP, LogLevel.All, $"Performing an SNMP request for {ip}. SNMP Version: {Version}, OID's: {string.Join(", ", pdu.VbList.Select(x => x.Oid.ToString()))}");

            var returnedPacket = (SnmpV3Packet)target.Request(pdu, secureParameters);
            bool retry = alwaysDoubleRequest;
            if (returnedPacket != null)
            {
                retry = retry || returnedPacket.Pdu.VbList.ContainsOid(UsmStatsUnknownEngineIdsOid) ||
                        returnedPacket.Pdu.VbList.ContainsOid(UsmStatsNotInTimeWindowOid) || returnedPacket.Pdu.VbList.ContainsOid(UsmStatsUnknownUserNamesOid);
            }

            if (retry)
            {
                if (returnedPacket != null && returnedPacket.Pdu.Type == PduType.Report)
                {
                    string translated = SNMPV3ReportError.TranslateError(returnedPacket);
                    Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, $"SNMPv3 request returned Report for {ip}: {translated}. Retrying with synchronized engine time.");
                }

                ApplyCredentials(secureParameters, context);
                returnedPacket = (SnmpV3Packet)target.Request(pdu, secureParameters);
            }

            return returnedPacket;
        }

        /// <summary>
        /// True only for AES128 or AES192 before a successful switch; after the switch
        /// privacyProtocol is a CFB variant, so this is false anyway.
        /// </summary>
        private bool ShouldTryCfbFallback()
        {
            if (triedCfbFallback)
            {
                return false;
            }

            return privacyProtocol == PrivacyProtocols.AES128 ||
                   privacyProtocol == PrivacyProtocols.AES192;
        }
        /// <summary>
        /// Only reached after ShouldTryCfbFallback has confirmed one of the two AES protocols.
        /// </summary>
        private PrivacyProtocols GetCfbFallbackProtocol()
        {
            switch (privacyProtocol)
            {
                case PrivacyProtocols.AES128:
                    return PrivacyProtocols.AES128_CFB;
                case PrivacyProtocols.AES192:
                    return PrivacyProtocols.AES192_CFB;
                default:
                    throw new InvalidOperationException($"Unexpected privacy protocol in CFB fallback: {privacyProtocol}");
            }
        }

        /// <summary>
        /// Clearing engineDiscovered forces EnsureEngineDiscovered to build new parameters and keys
        /// with the CFB protocol. A failed discovery, a null or Report reply, or an exception
        /// restores the original protocol; the exception is rethrown and Get turns it into an empty
        /// result.
        /// </summary>
        private SnmpV3Packet TryCfbFallback(Pdu pdu, string context)
        {
            var cfbProtocol = GetCfbFallbackProtocol();

            Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, $"SNMPv3 request failed for {ip} with {privacyProtocol} key expansion. " +
                         $"Retrying with CFB key expansion ({cfbProtocol}).");

            var originalProtocol = privacyProtocol;
            privacyProtocol = cfbProtocol;
            engineDiscovered = false;

            try
            {
                if (!EnsureEngineDiscovered(context))
                {
                    privacyProtocol = originalProtocol;
                    return null;
                }

                ApplyCredentials(secureParameters, context);

                var cfbPacket = DoRequest(pdu, context);
                bool packetInvalidate = cfbPacket == null || cfbPacket.Pdu.Type == PduType.Report;
                if (packetInvalidate)
                {
                    Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, $"SNMPv3 CFB fallback also failed for {ip}. Restoring original protocol.");
                    privacyProtocol = originalProtocol;
                    engineDiscovered = false;
                }
                else
                {
                    triedCfbFallback = true;
                    Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, $"SNMPv3 CFB fallback succeeded for {ip}. Using {cfbProtocol} for subsequent requests.");
                }

                return cfbPacket;
            }
            catch
            {
                privacyProtocol = originalProtocol;
                engineDiscovered = false;
                throw;
            }
        }
        /// <summary>
        /// A missing packet counts as a failure; a non-Report packet never does; a Report counts
        /// only when it carries the decryption error counter.
        /// </summary>
        internal static bool IsDecryptionFailure(SnmpV3Packet returnedPacket)
        {
            if (returnedPacket == null)
            {
                return true;
            }

            if (returnedPacket.Pdu.Type != PduType.Report)
            {
                return false;
            }

            return returnedPacket.Pdu.VbList.ContainsOid(UsmStatsDecryptionErrorsOid);
        }

        /// <summary>
        /// The first varbind for an OID wins and later duplicates are skipped. NoSuchObject and
        /// NoSuchInstance become null values, so a requested but absent OID still appears as a key,
        /// unlike an OID that fails outright.
        /// </summary>
        private static Dictionary<Oid, AsnType> HandleVbCollection(VbCollection vbs)
        {
            var returnDictionary = new Dictionary<Oid, AsnType>(vbs.Count);
            foreach (Vb vb in vbs)
            {
                if (!returnDictionary.ContainsKey(vb.Oid))
                {
                    if (vb.Value is NoSuchObject || vb.Value is NoSuchInstance)
                    {
                        returnDictionary.Add(vb.Oid, null);
                    }
                    else
                    {
                        returnDictionary.Add(vb.Oid, vb.Value);
                    }
                }
            }

            return returnDictionary;
        }

        /// <summary>
        /// MD5 authentication is rejected outright when the machine allows only FIPS algorithms.
        /// </summary>
        public override bool Valid
        {
            get
            {
                if (CryptoConfig.AllowOnlyFipsAlgorithms && this.authDigest == AuthenticationDigests.MD5)
                {
                    Logger.LogSection(LogSection.SNMP, LogLevel.Warning,
                        $"SNMPv3 authentication configuration: {this.authDigest} is invalid due to AllowOnlyFipsAlgorithms: {CryptoConfig.AllowOnlyFipsAlgorithms}. FIPS enabled on this server.");
                    return false;
                }
                try
                {
                    // Discovery runs on a throwaway target and parameters, leaving the cached
                    // target and discovery state untouched; only the context field applies because
                    // the VLAN context is empty.
                    var newSecureParameters = new SecureAgentParameters();
                    ApplyCredentials(newSecureParameters, string.Empty);

                    using var newTarget = new UdpTarget(ip, port, Timeout, 1);
                    return newTarget.Discovery(newSecureParameters);
                }
                catch (Exception e)
                {
                    Logger.LogSection(LogSection.SNMP, LogLevel.Verbose, e, $"Could not validate SNMPv3 on {ip}");
                    return false;
                }   
            }
        }

        /// <summary>
        /// Bulk walking is not performed for SNMPv3; every call returns an empty dictionary.
        /// </summary>
        public override Dictionary<Oid, AsnType> GetBulk(string root, int expectedSize = 20)
        {
            return new Dictionary<Oid, AsnType>();
        }

        /// <summary>
        /// Safe to call twice: the flag stops a second pass, and the target is set to null after
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            if (disposed) return;

            target?.Dispose();
            target = null;

            disposed = true;
        }
    }
}
