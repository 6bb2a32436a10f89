/*
 * Shared entry point that makes a bootstrapper with the given factory and runs the wizard on its
 * container.
 */
using System;
using taldario.PDFCreator.Setup.GUI.Workflow;

namespace EditionBase
{
    public static class ProgramBase
    {
        public static void Main(string[] args, Func<Bootstrapper> createBootstrapper)
        {
            Wizard.Run(createBootstrapper().CreateContainer());
        }
    }
}
