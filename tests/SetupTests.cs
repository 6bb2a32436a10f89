/*
 * Builds the Terminal Server container and checks what it resolves: one launch condition that asks
 * for a newer setup only once SETUP_LATEST_VERSION is set, and seven workflow steps in wizard
 * order whose offline activation step refuses the product.
 */
using System;
using System.Linq;
using PDFCreatorTerminalServer;
using taldario.PDFCreator.Setup.GUI.LaunchConditions;
using taldario.PDFCreator.Setup.GUI.Workflow;
using Xunit;

public class SetupTests
{
    /// <summary>
    /// xUnit makes a new class instance for each test, so each test gets its own container.
    /// </summary>
    private readonly SimpleInjector.Container _container = new PDFCreatorTerminalServerBootstrapper().CreateContainer();

    [Fact]
    public void UpdateCheckAsksOnlyForANewerVersion()
    {
        var condition = _container.GetAllInstances<ILaunchCondition>().Single();
        Assert.Null(condition.Check());
        // Version keeps the two parts it was given, so the expected message shows "2.0" rather
        // than a four-part version.
        Environment.SetEnvironmentVariable("SETUP_LATEST_VERSION", "2.0");
        Assert.Equal("Please run the setup of version 2.0.", condition.Check());
    }

    [Fact]
    public void StepsComeInOrderAndActivationIsRefused()
    {
        var steps = _container.GetAllInstances<IWorkflowStep>().ToList();
        Assert.Equal(new[] { "StartStep", "OfflineActivationStep", "ServiceConfigStep", "CheckMsiStep", "ProgressStep", "ErrorStep", "FinalStep" },
                     steps.Select(step => step.GetType().Name));
        Assert.Equal("No license server can activate PdfCreatorTerminalServer.", steps[1].Next());
    }
}
