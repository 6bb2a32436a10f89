/*
 * Builds a SimpleInjector container for one setup edition: CreateContainer starts it empty and
 * calls the five abstract registration hooks in a fixed order, edition properties first and launch
 * conditions last, so a subclass only has to supply each group of registrations.
 */
using SimpleInjector;

namespace EditionBase
{
    public abstract class Bootstrapper
    {
        public Container CreateContainer()
        {
            var container = new Container();
            RegisterEditionProperties(container);
            RegisterWorkflowSteps(container);
            RegisterBannerManager(container);
            RegisterLicenseChecker(container);
            RegisterLaunchConditions(container);
            return container;
        }

        protected abstract void RegisterEditionProperties(Container container);
        protected abstract void RegisterWorkflowSteps(Container container);
        protected abstract void RegisterBannerManager(Container container);
        protected abstract void RegisterLicenseChecker(Container container);
        protected abstract void RegisterLaunchConditions(Container container);
    }
}
