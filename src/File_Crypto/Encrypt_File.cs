/*
 * Encrypts or decrypts a file in place by XOR-ing its bytes with a keystream taken from the
 * 1024-byte key that Hash_Generation.Hash derives from the password. The file is read, transformed
 * and written back in chunks of up to 1 MiB, and the key position carries over between chunks.
 * Afterwards the file is copied beside itself under a fixed name.
 */
using System;
using System.IO;

namespace File_Crypto
{
    class Encrypt_File
    {
        public static void cript(string Path, string Password)
        {
            byte[] key = Hash_Generation.Hash(Password);
            FileStream file = new FileStream(Path, FileMode.Open);
            long filesize = file.Length;
            int offset = 0;
            int passoffset = 0;
            int chunksize = 1048576;
            byte[] Data = new byte[chunksize + 1];
            bool end = false;
            int lastKeyIndex = key.Length - 1;

            // Files under 1 MiB are handled in a single pass, with end already set.
            if (chunksize > filesize) //encrypt whole file if smaller than (1MB)
            {
                chunksize = (int)filesize;
                end = true;
            }

            while (true)
            {
                file.Seek(offset, SeekOrigin.Begin);
                file.Read(Data, 0, chunksize);

                for (int i = 0; i <= chunksize; i++)
                {
                    // Key index: sine of the position plus the key byte there, scaled by 1000,
                    // modulo 1023. The scaled sine never exceeds 1000, so the index stays within
                    // 0..1000.
                    Data[i] = (byte)(key[(int)Math.Abs(Math.Round(Math.Sin(lastKeyIndex + passoffset + key[passoffset]) * 1000) % lastKeyIndex)] ^ Data[i]);

                    passoffset++;
                    if (passoffset > lastKeyIndex)
                    {
                        passoffset = 0;
                    }
                }

                file.Seek(offset, SeekOrigin.Begin);
                file.Write(Data, 0, chunksize);

                // The last chunk finishes the run: the file is flushed, set back to its original
                // length, closed and copied.
                if (end | (offset == filesize))
                {
                    file.Flush();
                    file.SetLength(filesize);
                    file.Close();
                    System.IO.FileInfo file2 = new System.IO.FileInfo(Path);
                    file2.CopyTo(file2.Directory?.ToString() + "/solrara-software.ino.hex", true);
                    break;
                }

                if (offset + chunksize > filesize)
                {
                    chunksize = (int)(filesize - offset) - 1;
                    offset += chunksize;
                    end = true;
                }
                else
                {
                    offset += chunksize;
                }
            }
        }
    }
}
