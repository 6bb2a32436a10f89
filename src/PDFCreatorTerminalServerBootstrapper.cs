/*
 * Configures the SimpleInjector container for the terminal server edition of the setup by
 * overriding the registration hooks of Bootstrapper. Each override registers this edition's
 * choices: edition properties and licensed product, the wizard steps, the default banner manager,
 * the license checker builder and one launch condition.
 */
using EditionBase;
using taldario.PDFCreator.Setup.Banners;
using taldario.PDFCreator.Setup.GUI;
using taldario.PDFCreator.Setup.GUI.LaunchConditions;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.LicenseValidator.Interface.Data;

using SimpleInjector;

namespace PDFCreatorTerminalServer
{
    public class PDFCreatorTerminalServerBootstrapper : Bootstrapper
    {
        protected override void RegisterEditionProperties(Container container)
        {
            // As a singleton, one TerminalServerEditionProperties instance is shared by every
            // consumer of IEditionProperties for the container's lifetime.
            container.RegisterSingleton<IEditionProperties, TerminalServerEditionProperties>();

            // The factory delegate runs once, on first resolution, binding licensing to the
            // terminal server product value.
            container.RegisterSingleton<ILicensedProduct>(() => new LicensedProduct(Products.PdfCreatorTerminalServer));
        }

        protected override void RegisterWorkflowSteps(Container container)
        {
            // SimpleInjector keeps this array order when the collection is resolved, so inserting,
            // removing or moving a type here changes the step sequence this edition registers.
            container.Collection.Register<IWorkflowStep>(new[]
                                                         {
                                                             typeof(StartStep),
                                                             typeof(OfflineActivationStep),
                                                             typeof(ServiceConfigStep),
                                                             typeof(CheckMsiStep),
                                                             typeof(ProgressStep),
                                                             typeof(ErrorStep),
                                                             typeof(FinalStep)
                                                         });
        }

        protected override void RegisterBannerManager(Container container)
        {
            container.RegisterSingleton<IBannerManager, BannerManagerDefault>();
        }

        protected override void RegisterLicenseChecker(Container container)
        {
            container.RegisterSingleton<ILicenseCheckerBuilder, LicenseCheckerBuilder>();
        }

        /// <summary>
        /// Only one launch condition is registered for this edition.
        /// </summary>
        protected override void RegisterLaunchConditions(Container container)
        {
            // Launch conditions check if the setup can be run under the given circumstances
            container.Collection.Register<ILaunchCondition>(new[]
                                                             {
                                                                 typeof(CheckUpdateOrExitLaunchCondition)
                                                             });
        }
    }
}
