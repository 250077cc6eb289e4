using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.InteropServices;

public sealed class CryptoUtil
{
    /// <summary>
    /// This class contains functions used for encrypting passwords.
    /// </summary>

    ///Public default string value.
    public static string DefaultValue = ResourceStrings.DecodeString(-985638350);

    /// <summary>
    /// Function to generate random salt bytes.
    /// </summary>
    /// <returns></returns>
    public static byte[] GenerateRandomBytes()
    {
        int length = 13;
        byte[] salt = new byte[length];
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            rng.GetBytes(salt);
        }
        return salt;
    }

    /// <summary>
    /// Function to free memory from RAM
    /// </summary>
    /// <param name="buffer"></param>
    public static void ClearBytes(byte[] buffer)
    {
        if (buffer == null)
        {
            throw new ArgumentException(ResourceStrings.DecodeString(-985638337));
        }
        for (int i = 0; i < buffer.Length; i++)
        {
            buffer[i] = 0;
        }
    }

    /// <summary>
    /// Function to encrypt data.
    /// </summary>
    /// <param name="bytesToBeEncrypted"></param>
    /// <param name="passwordBytes"></param>
    /// <returns></returns>
    public static byte[] Encrypt(byte[] bytesToBeEncrypted, byte[] passwordBytes)
    {
        try
        {
            using (var encryption = Rijndael.Create())
            {
                KeyMaterialProvider keyMaterial = new KeyMaterialProvider();
                string encryptValue = keyMaterial.GetEncryptValue();
                byte[] salt = Encoding.UTF8.GetBytes(Localizer.Enc(keyMaterial.Answer, encryptValue));
                var key = new Rfc2898DeriveBytes(passwordBytes, salt, 1000);
                encryption.KeySize = 256;
                encryption.Key = key.GetBytes(encryption.KeySize / 8);
                encryption.BlockSize = 256;
                encryption.IV = key.GetBytes(encryption.BlockSize / 8);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryption.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    return ms.ToArray();
                }
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Function to decrypt data.
    /// </summary>
    /// <param name="bytesToBeDecrypted"></param>
    /// <param name="passwordBytes"></param>
    /// <returns></returns>
    public static byte[] Decrypt(byte[] bytesToBeDecrypted, byte[] passwordBytes)
    {
        try
        {
            KeyMaterialProvider keyMaterial = new KeyMaterialProvider();
            string encryptValue = keyMaterial.GetEncryptValue();
            byte[] salt = Encoding.UTF8.GetBytes(Localizer.Enc(keyMaterial.Answer, encryptValue));
            using (var encryption = Rijndael.Create())
            {
                var key = new Rfc2898DeriveBytes(passwordBytes, salt, 1000);
                encryption.KeySize = 256;
                encryption.Key = key.GetBytes(encryption.KeySize / 8);
                encryption.BlockSize = 256;
                encryption.IV = key.GetBytes(encryption.BlockSize / 8);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryption.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    return ms.ToArray();
                }
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Function to encrypt data.
    /// </summary>
    /// <param name="bytesToBeEncrypted"></param>
    /// <param name="length"></param>
    /// <param name="passwordBytes"></param>
    /// <param name="rand"></param>
    /// <returns></returns>
    public static byte[] EncryptWithSalt(byte[] bytesToBeEncrypted, int length, byte[] passwordBytes, out byte[] rand)
    {
        byte[] salt = GenerateRandomBytes();
        try
        {
            rand = Encrypt(salt, passwordBytes);
            using (var encryption = Rijndael.Create())
            {
                var key = new Rfc2898DeriveBytes(passwordBytes, salt, 1000);
                encryption.KeySize = 256;
                encryption.Key = key.GetBytes(encryption.KeySize / 8);
                encryption.BlockSize = 256;
                encryption.IV = key.GetBytes(encryption.BlockSize / 8);
                ClearBytes(salt);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryption.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeEncrypted, 0, length);
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    return ms.ToArray();
                }
            }
        }
        catch (Exception e)
        {
            ClearBytes(salt);
            throw e;
        }
    }

    /// <summary>
    /// Function to dncrypt data.
    /// </summary>
    /// <param name="bytesToBeDecrypted"></param>
    /// <param name="passwordBytes"></param>
    /// <param name="randBytes"></param>
    /// <returns></returns>
    public static byte[] DecryptWithSalt(byte[] bytesToBeDecrypted, byte[] passwordBytes, byte[] randBytes)
    {
        try
        {
            byte[] salt = Decrypt(randBytes, passwordBytes);
            using (var encryption = Rijndael.Create())
            {
                var key = new Rfc2898DeriveBytes(passwordBytes, salt, 1000);
                encryption.KeySize = 256;
                encryption.Key = key.GetBytes(encryption.KeySize / 8);
                encryption.BlockSize = 256;
                encryption.IV = key.GetBytes(encryption.BlockSize / 8);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryption.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    return ms.ToArray();
                }
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Fuction to convert object to byte.
    /// </summary>
    /// <param name="anytype"></param>
    /// <returns></returns>
    public static byte[] StructToBytes(object anytype)
    {
        try
        {
            int size = Marshal.SizeOf(anytype);
            byte[] bytes = new byte[size];

            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(anytype, ptr, false);
            Marshal.Copy(ptr, bytes, 0, size);
            Marshal.FreeHGlobal(ptr);
            return bytes;
        }
        catch (Exception e)
        {
            throw e;
        }

    }

    /// <summary>
    /// Function to convert byte to object.
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="anytype"></param>
    /// <returns></returns>
    public static object BytesToStruct(byte[] bytes, Type anytype)
    {
        try
        {
            int size = Marshal.SizeOf(anytype);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(bytes, 0, ptr, size);
                return Marshal.PtrToStructure(ptr, anytype);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }


    /// <summary>
    /// Function to convert to file size data.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>

    // Provides a method to convert the size of a file
    // in bytes to a more understandable format
    public static string FormatByteSize(long value)
    {
        if (value < 1024){
            return value.ToString() + " Bytes";
        }

        double inBytes = (double)value / 1024;

        // Check if inBytes is less than a kilobyte
        if (inBytes < 1024)
        {
            // Display it in kilobytes
            return inBytes.ToString("0.0") + " KB";

        }

        inBytes /= 1024;

        // Check if inBytes is less than a meg
        if (inBytes < 1024)
        {
            // Display it in megabytes
            return inBytes.ToString("0.0") + " MB";

        }

        inBytes /= 1024;

        // Check if inBytes is less than a gig
        if (inBytes < 1024)
        {
            // Display it in gigabytes
            return inBytes.ToString("0.0") + " GB";

        }

        inBytes /= 1024;

        // Check if inBytes is less than a Tb
        if (inBytes < 1024)
        {
            // Display it in terabytes
            return inBytes.ToString("0.0") + " TB";

        }

        // If not, return an empty string
        return string.Empty;
    }

    /// <summary>
    /// Functtion to compare two arrays.
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public static bool ArraysEqual(byte[] a, byte[] b)
    {
        if (null == a || null == b)
        {
            return false;
        }

        if (a.Length != b.Length)
        {
            return false;
        }

        for (int i = 0; i < a.Length; ++i)
        {
            if (a[i] != b[i])
            {
                return false;
            }
        }

        return true;
    }
}
