/*
 * At exit, calls Install again for each supported client that already reports Installed, so that
 * its entry points at the runner found now. Nothing happens when no runner is found. A config
 * error from one client is ignored, so the remaining clients are still processed.
 */
namespace FenraVex.App;

public sealed class McpExitCleanup : IExitCleanup
{
    private readonly System.Collections.Generic.List<IMcpConfigManager> managers;
    private readonly IRunnerLocator runnerLocator;

    public McpExitCleanup(System.Collections.Generic.IEnumerable<IMcpConfigManager> managers, IRunnerLocator runnerLocator)
    {
        // The managers are copied once, so later changes to the source sequence do not affect this
        // list.
        this.managers = new System.Collections.Generic.List<IMcpConfigManager>(managers);
        this.runnerLocator = runnerLocator;
    }

    public void Run()
    {
        string runnerPath = runnerLocator.FindRunner();
        if (runnerPath == null)
        {
            return;
        }

        foreach (IMcpConfigManager manager in managers)
        {
            if (!manager.IsSupported)
            {
                continue;
            }

            try
            {
                if (manager.GetStatus() == McpInstallStatus.Installed)
                {
                    manager.Install(runnerPath);
                }
            }
            catch (McpConfigException)
            {
            }
        }
    }
}
