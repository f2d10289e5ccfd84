/*
 * Keeps the national transfer query output in one lazily created shared instance. It holds the
 * data for later use until Reset sets it back to null.
 */
using meltania.Proxies;

namespace MelraTia.App
{
    public class TransferenciaNacionalPdfData
    {
        private static TransferenciaNacionalPdfData _instance;
        public static TransferenciaNacionalPdfData Current
        {
            get
            {
                if (_instance == null)
                    _instance = new TransferenciaNacionalPdfData();
                return _instance;
            }
        }


        public ConsultaTransferenciaNacionalOutput ConsultaTransferenciaNacionalOutput { get; set; }

        public void Reset()
        {
            this.ConsultaTransferenciaNacionalOutput = null;
        }
    }
}
