/*
 * Input data carrying a single JWT string, Jwt.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.App2App
{
    public class EncryptJWTInputData : InputData
    {
        public string Jwt { get; set; }
    }
}
