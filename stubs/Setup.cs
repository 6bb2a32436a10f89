// Stand-in for the setup's GUI library, licence validator and update server (answer: SETUP_LATEST_VERSION).
using System;
using System.Linq;
using System.Windows.Forms;
using SimpleInjector;
using taldario.LicenseValidator.Interface.Data;
using taldario.PDFCreator.Setup.Banners;
using taldario.PDFCreator.Setup.GUI.LaunchConditions;

namespace taldario.LicenseValidator.Interface.Data
{
    public enum Products { PdfCreatorTerminalServer }

    public interface ILicensedProduct { Products Product { get; } }

    public class LicensedProduct : ILicensedProduct
    {
        public LicensedProduct(Products product) => Product = product;

        public Products Product { get; }
    }
}

namespace taldario.PDFCreator.Setup.Banners
{
    public interface IBannerManager { string Banner { get; } }

    public class BannerManagerDefault : IBannerManager
    {
        public string Banner => "";
    }
}

namespace taldario.PDFCreator.Setup.GUI.LaunchConditions
{
    public interface ILaunchCondition { string Check(); }

    public class CheckUpdateOrExitLaunchCondition : ILaunchCondition
    {
        public string Check() =>
            Version.TryParse(Environment.GetEnvironmentVariable("SETUP_LATEST_VERSION"), out var latest)
            && latest > GetType().Assembly.GetName().Version
                ? "Please run the setup of version " + latest + "."
                : null;
    }
}

namespace taldario.PDFCreator.Setup.GUI
{
    public interface IEditionProperties { string Name { get; } }

    public interface ILicenseCheckerBuilder { Func<string> Build(); }

    public class LicenseCheckerBuilder : ILicenseCheckerBuilder
    {
        private readonly ILicensedProduct _licensedProduct;

        public LicenseCheckerBuilder(ILicensedProduct licensedProduct) => _licensedProduct = licensedProduct;

        public Func<string> Build() => () => "No license server can activate " + _licensedProduct.Product + ".";
    }
}

namespace taldario.PDFCreator.Setup.GUI.Workflow
{
    public interface IWorkflowStep { string Next(); }

    public class Step : IWorkflowStep
    {
        public virtual string Next() => null;
    }

    public class StartStep : Step { }
    public class ServiceConfigStep : Step { }
    public class CheckMsiStep : Step { }
    public class ProgressStep : Step { }
    public class ErrorStep : Step { }
    public class FinalStep : Step { }

    public class OfflineActivationStep : Step
    {
        private readonly Func<string> _check;

        public OfflineActivationStep(ILicenseCheckerBuilder licenseCheckerBuilder) => _check = licenseCheckerBuilder.Build();

        public override string Next() => _check();
    }

    public static class Wizard
    {
        public static void Run(Container container)
        {
            var title = container.GetInstance<IEditionProperties>().Name;
            var reason = container.GetAllInstances<ILaunchCondition>().Select(condition => condition.Check()).FirstOrDefault(check => check != null);
            foreach (var step in container.GetAllInstances<IWorkflowStep>().TakeWhile(step => reason == null))
            {
                MessageBox.Show(container.GetInstance<IBannerManager>().Banner + step.GetType().Name, title);
                reason = step.Next();
            }
            if (reason != null)
            {
                MessageBox.Show(reason, title);
            }
        }
    }
}
