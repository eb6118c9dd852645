/*
 * Encrypts text into a Base64 string and turns it back, with both methods deriving the same key
 * and IV from a passphrase. Text is encoded as UTF-16, run through a Rijndael stream with default
 * mode and padding, and Base64 encoded. Decryption undoes these steps in reverse, so the two
 * methods must keep identical derivation.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using IO = System.IO;

namespace BPMNDesignerPackages.Base
{
    public class DesignerSecurity
    {
        public static string EncryptString(string pInputText, string pKey)
        {
            try
            {
                RijndaelManaged _RijndaelManaged = new RijndaelManaged();
                Byte[] _Data = Encoding.Unicode.GetBytes(pInputText);
                // The salt is the ASCII digits of the passphrase length. For example, key "secret"
                // has length 6, so the salt is the single byte for "6".
                Byte[] _Key = Encoding.ASCII.GetBytes(pKey.Length.ToString());
                PasswordDeriveBytes _PasswordDeriveBytes = new PasswordDeriveBytes(pKey, _Key);
                // The 32-byte key is read before the 16-byte IV from the same derived stream, and
                // DecryptString reads them in the same order. Swapping the order would give
                // different values.
                ICryptoTransform _CryptoTransform = _RijndaelManaged.CreateEncryptor(_PasswordDeriveBytes.GetBytes(32), _PasswordDeriveBytes.GetBytes(16));
                MemoryStream _MemoryStream = new MemoryStream();
                CryptoStream _CryptoStream = new CryptoStream(_MemoryStream, _CryptoTransform, CryptoStreamMode.Write);
                _CryptoStream.Write(_Data, 0, _Data.Length);
                // FlushFinalBlock writes the padded last block; without it, ToArray would miss the
                // tail of the ciphertext.
                _CryptoStream.FlushFinalBlock();
                Byte[] _Result = _MemoryStream.ToArray();
                _MemoryStream.Close();
                _CryptoStream.Close();
                return Convert.ToBase64String(_Result);
            }
            catch
            {
                throw;
            }
        }
        public static string DecryptString(string pInputText, string pKey)
        {
            try
            {
                string _DecryptText = string.Empty;
                // An empty input returns an empty string without decrypting.
                if (pInputText != "")
                {
                    RijndaelManaged _RijndaelManaged = new RijndaelManaged();
                    Byte[] _InputData = Convert.FromBase64String(pInputText);
                    Byte[] _Key = Encoding.ASCII.GetBytes(pKey.Length.ToString());
                    PasswordDeriveBytes _PasswordDeriveBytes = new PasswordDeriveBytes(pKey, _Key);
                    ICryptoTransform _CryptoTransform = _RijndaelManaged.CreateDecryptor(_PasswordDeriveBytes.GetBytes(32), _PasswordDeriveBytes.GetBytes(16));
                    MemoryStream _MemoryStream = new MemoryStream(_InputData);
                    CryptoStream _CryptoStream = new CryptoStream(_MemoryStream, _CryptoTransform, CryptoStreamMode.Read);
                    // Padded ciphertext is never shorter than its plaintext, so a buffer the size
                    // of the input is enough. _ResultCount then trims the result to the bytes
                    // actually read.
                    Byte[] _Result = new byte[_InputData.Length];
                    Int32 _ResultCount = _CryptoStream.Read(_Result, 0, _Result.Length);
                    _MemoryStream.Close();
                    _CryptoStream.Close();
                    _DecryptText = Encoding.Unicode.GetString(_Result, 0, _ResultCount);
                }
                return _DecryptText;
            }
            catch
            {
                throw;
            }
        }
    }
}
