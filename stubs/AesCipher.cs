// Stand-in for the maker's AES cipher class (IV, Key, Encrypt, Decrypt), which is not part of this
// source. It is a small working replacement on System.Security.Cryptography: AES in CBC mode with
// PKCS7 padding. Decrypt returns null when the key is wrong or the padding is bad.
using System.Security.Cryptography;

internal sealed class AesCipher
{
    public byte[] IV { get; set; }

    public byte[] Key { get; set; }

    public byte[] Encrypt(byte[] plain)
    {
        using (Aes aes = Create())
        using (ICryptoTransform t = aes.CreateEncryptor())
        {
            return t.TransformFinalBlock(plain, 0, plain.Length);
        }
    }

    public byte[] Decrypt(byte[] cipher)
    {
        try
        {
            using (Aes aes = Create())
            using (ICryptoTransform t = aes.CreateDecryptor())
            {
                return t.TransformFinalBlock(cipher, 0, cipher.Length);
            }
        }
        catch (CryptographicException)
        {
            return null;
        }
    }

    private Aes Create()
    {
        Aes aes = Aes.Create();
        aes.Mode = CipherMode.CBC;
        aes.Padding = PaddingMode.PKCS7;
        aes.Key = Key;
        aes.IV = IV;
        return aes;
    }
}
