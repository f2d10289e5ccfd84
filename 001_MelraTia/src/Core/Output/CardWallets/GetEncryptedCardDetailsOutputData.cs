/*
 * Holds an encrypted card payload as strings: the key fingerprint, the wrapped key, the
 * ciphertext, the OAEP hash name and the IV. No decryption happens here.
 */
using DorroVan;

namespace MelraTia.Core.Output.CardWallets
{
	public class GetEncryptedCardDetailsOutputData: OutputData
    {
        public string PublicKeyFingerprint { get; set; }
        public string EncryptedKey { get; set; }
        public string EncryptedData { get;  set; }
        public string OaepHashingAlgorithm { get;  set; }
        public string InitializationVector { get; set; }
    }
}
