/*
 * Checks a serial number against the name and e-mail it was issued to. A serial is an RSA signature
 * (SHA-256, PKCS #1) of "name\nmail", written in Base64. Only the public half of the signing key is
 * here; the private half, which issues serials, is not part of this project, so the check can undo
 * a signature but no serial can be made from it.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace PhoneSearcher
{
    class Decrypt
    {
        const string PublicKey = "<RSAKeyValue><Modulus>0um7gzTiiDdGJteQCx+/NUD9JrhXW/+ZDpER+dPlV9NNewzV8M0Lhf0Gkcir0EDt0WVGiBZJ8ublxHenpAdF0NoVjqRP2RXZzD3fPFN491KcHB7P9PIEoNkUTmRx0IrqDz5/T15k0UtwL/25YXWyVB8+rMoVmci/OJ/mtrtldz4MjyTEDeddjtArzddEpN3nad8W+71r1qjH92HAhU27Jb95FvuRwGY4cHVnvOToJYgrag89KlHywnC4petBCv+EzzligPv4cC0v6MCo6gtgL9P3EH1/coAoQns6ymsr2vV69FpO4pVCWH+Wz5VDi9E7mCrl8t0RCCzUkdCC2CG0Ew==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// True only when the serial decrypts to the signature of this name and mail; an empty,
        /// malformed or wrong serial gives false.
        /// </summary>
        public bool DecryptData(string serial, string name, string mail)
        {
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(PublicKey);
                    byte[] data = Encoding.UTF8.GetBytes(name + "\n" + mail);
                    return rsa.VerifyData(data, Convert.FromBase64String(serial.Trim()), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
