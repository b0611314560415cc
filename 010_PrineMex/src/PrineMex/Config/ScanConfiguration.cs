using System;
using PrineMex.BL;
using PrineMex.BL.DatabaseCache;
using PrineMex.Utilities;

namespace PrineMex.Config
{
    /// <summary>This server's scan settings: its name, the global config row and the deployment thread limit (appSetting "MaxDeploymentThreads").</summary>
    public class ScanConfiguration : IScanConfig
    {
        public string ThisServer { get; } = Environment.MachineName;

        public TsysConfigCache TsysConfig { get; } = new TsysConfigCache();

        public int DeploymentThreads { get; set; }

        public int MaxDeploymentThreads => ConfigurationReader.GetIntSetting("MaxDeploymentThreads", 10);
    }
}
