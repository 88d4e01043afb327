using System;
using System.Security.Cryptography;
using System.Text;

namespace QuariDor
{
    /// <summary>
    /// Licence check: a registration key belongs to one licence number and one machine serial.
    /// </summary>
    public class COwnerRegistration
    {
        /// <summary>
        /// True only when Anahtar (16 characters, without dashes) is the code of this owner and
        /// serial number.
        /// </summary>
        public bool IsKeyOK(string Anahtar, string Sahip, string SeriNo)
        {
            if (string.IsNullOrEmpty(Anahtar) || string.IsNullOrEmpty(Sahip) || string.IsNullOrEmpty(SeriNo) || Anahtar.Length != 16)
                return false;
            using (var sha = SHA256.Create())
            {
                byte[] ozet = sha.ComputeHash(Encoding.UTF8.GetBytes(Sahip.Trim() + "|" + SeriNo.Trim()));
                string kod = BitConverter.ToString(ozet).Replace("-", "").Substring(0, 16);
                return string.Equals(kod, Anahtar, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
