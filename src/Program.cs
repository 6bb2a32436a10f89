/*
 * Entry point that passes the arguments and a bootstrapper factory for this edition to
 * ProgramBase.Main.
 */
using EditionBase;

namespace PDFCreatorTerminalServer
{
    internal class Program
    {
        [System.STAThread]
        public static void Main(string[] args)
        {
            ProgramBase.Main(args, () => new PDFCreatorTerminalServerBootstrapper());
        }
    }
}
