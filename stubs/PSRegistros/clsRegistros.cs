// Stand-in for the maker's encryption library PSRegistros, which no package registry serves.
// It offers only the two calls that PS_Alralix makes: a reversible AES cipher whose output is
// Base64 text, so it fits a VARCHAR column, and Desencriptar(Encriptar(x)) == x.
using System;
using System.Security.Cryptography;
using System.Text;

namespace PSRegistros
{
    public class clsRegistros
    {
        static readonly byte[] clave = new SHA256Managed().ComputeHash(Encoding.UTF8.GetBytes("PSRegistros"));

        public string Encriptar(string texto)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = clave;
                aes.GenerateIV();
                byte[] datos = Encoding.UTF8.GetBytes(texto ?? "");
                byte[] cifrado = aes.CreateEncryptor().TransformFinalBlock(datos, 0, datos.Length);
                byte[] salida = new byte[aes.IV.Length + cifrado.Length];
                aes.IV.CopyTo(salida, 0);
                cifrado.CopyTo(salida, aes.IV.Length);
                return Convert.ToBase64String(salida);
            }
        }

        public string Desencriptar(string texto)
        {
            byte[] datos = Convert.FromBase64String(texto ?? "");
            using (Aes aes = Aes.Create())
            {
                aes.Key = clave;
                byte[] iv = new byte[16];
                Array.Copy(datos, iv, 16);
                aes.IV = iv;
                byte[] plano = aes.CreateDecryptor().TransformFinalBlock(datos, 16, datos.Length - 16);
                return Encoding.UTF8.GetString(plano);
            }
        }
    }
}
