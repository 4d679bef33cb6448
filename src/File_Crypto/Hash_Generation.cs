/*
 * Derives a 1024-byte key from a password by XOR-ing cosine-derived values and sine-selected ASCII
 * password bytes into a zeroed buffer over 255 rounds.
 */
using System;
using System.Text;

namespace File_Crypto
{
    class Hash_Generation
    {
        public static byte[] Hash(string Password)
        {
            byte[] passwordBytes;
            int passwordLength;
            int start = 0;
            byte[] Hash = new byte[1024];

            int passoffset = 0;

            passwordLength = Password.Length;
            passwordBytes = Encoding.ASCII.GetBytes(Password);

            for (byte h = 0; h < 255; h++)
            {
                for (int i = 0; i < passwordLength; i++)
                {
                    // Example: when start is 0, Math.Cos(0) * 1000 gives 1000, and the byte cast
                    // keeps 1000 mod 256 = 232.
                    Hash[passoffset] = (byte)(Hash[passoffset] ^ (int)Math.Abs(Math.Round(Math.Cos(start) * 1000)) ^ passwordBytes[(int)(Math.Abs(Math.Round(Math.Sin(h * i * passwordLength * passoffset)) * 1000) % passwordLength)]);
                    passoffset++;
                    // The write position wraps at 1024, so long passwords fold back over the
                    // buffer.
                    if (!(passoffset < 1024))
                        passoffset = 0;
                    start++;
                }
            }

            return Hash;
        }
    }
}
