/*
 * Fills a temporary file with seeded random bytes and runs cript on it twice with the same
 * password. The first run must change the content but not its length, and leave an identical copy
 * named solrara-software.ino.hex in the same folder. The second run must restore the original
 * bytes.
 */
using System;
using System.IO;
using File_Crypto;
using Xunit;

public class FileCryptoTests
{
    [Theory]
    [InlineData(1000)]
    [InlineData(2500000)]
    public void CriptChangesTheFileCopiesItAndTheSamePasswordRestoresIt(int size)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        string path = Path.Combine(folder, "f.hex");
        byte[] original = new byte[size];
        // Seeding with size makes each case's data repeatable.
        new Random(size).NextBytes(original);
        File.WriteAllBytes(path, original);

        Encrypt_File.cript(path, "pw");
        byte[] encrypted = File.ReadAllBytes(path);
        Assert.Equal(size, encrypted.Length);
        Assert.NotEqual(original, encrypted);
        Assert.Equal(encrypted, File.ReadAllBytes(Path.Combine(folder, "solrara-software.ino.hex")));

        Encrypt_File.cript(path, "pw");
        Assert.Equal(original, File.ReadAllBytes(path));
        Directory.Delete(folder, true);
    }
}
