using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// ObterAlertasValidacaoDoc
    /// </summary>
    public class AlertasValidacaoDocumentosInputData : InputData
    {

    }
}
