/*
 * Supplies the edition name "Terminal Server" through IEditionProperties.
 */
using taldario.PDFCreator.Setup.GUI;

namespace PDFCreatorTerminalServer
{
    public class TerminalServerEditionProperties : IEditionProperties
    {
        public string Name => "Terminal Server";
    }
}
