using PrineMex.BL.DatabaseCache;

namespace PrineMex.BL
{
    /// <summary>The scan settings of this server that the jobs read.</summary>
    public interface IScanConfig
    {
        TsysConfigCache TsysConfig { get; }

        /// <summary>Deployment tasks running now (counted by the task handler).</summary>
        int DeploymentThreads { get; set; }

        int MaxDeploymentThreads { get; }
    }
}
