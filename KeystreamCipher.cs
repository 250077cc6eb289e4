/// <summary>
/// XORs the buffer in place with a keystream built from key bytes 0–2, the length and each previous
/// input byte, and returns the same array.
/// </summary>
internal static class KeystreamCipher
{
    public static byte[] ApplyKeystream(byte[] key, byte[] data)
    {
        byte k0 = key[1];
        int n = data.Length;
        byte prev = (byte)(n + 11 ^ k0 + 7);
        uint seed = (uint)(key[0] | ((uint)key[2] << 8)) + ((uint)prev << 3);
        ushort z = 0;
        for (int i = 0; i < n; i++)
        {
            // Each generator step yields 16 bits, used as two bytes: the low byte at even i, the
            // high byte at odd i.
            if ((i & 1) == 0)
            {
                seed = seed * 0x0343FDu + 0x269EC3u;
                z = (ushort)(seed >> 16);
            }
            byte low = (byte)(z & 0xFF);
            z >>= 8;
            byte cur = data[i];
            data[i] = (byte)(cur ^ k0 ^ (byte)(prev + 3) ^ low);
            prev = cur;
        }
        return data;
    }
}
