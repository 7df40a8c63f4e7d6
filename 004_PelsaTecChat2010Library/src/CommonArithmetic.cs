/*
 * Computes an MD5 digest of a string encoded with the system default code page and returns it as
 * lowercase hex, 32 characters for the 16-byte hash.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace PelsaTec.Chat2010.Library
{
    public class CommonArithmetic
        {
            public static string GenerateMD5Hash(string input)
            {
                MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
                byte[] bt = MD5.ComputeHash(System.Text.Encoding.Default.GetBytes(input));

                StringBuilder sb = new StringBuilder();
                for (Int32 i = 0; i < bt.Length; i++)
                {
                    // "x2" writes each byte as two zero-padded lowercase digits, so 10 becomes
                    // "0a".
                    sb.Append(bt[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }
}
