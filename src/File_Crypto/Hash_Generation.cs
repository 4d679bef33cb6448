using System;
using System.Text;

namespace File_Crypto
{
    class Hash_Generation
    {
        public static byte[] Hash(string Password)
        {
            byte[] B;
            int S;
            int start = new int();
            byte[] Hash = new byte[1024];

            int count = 0;
            int passoffset = 0;

            S = Password.Length;
            B = Encoding.ASCII.GetBytes(Password);

            for (byte h = 0; h < 255; h++)
            {
                for (int i = 0; i < S; i++)
                {
                    Hash[passoffset] = (byte)(Hash[passoffset] ^ (int)(Math.Abs(Math.Round((Math.Cos(start) * 1000)))) ^ B[(int)(Math.Abs(Math.Round(Math.Sin(h * i * S * (passoffset))) * 1000) % S)]);
                    passoffset++;
                    if (!(passoffset < 1024))
                        passoffset = 0;
                    start++;
                }
            }

            return Hash;
        }
    }
}
