/*
 * Exercises the static helper classes through their public calls: byte encryption and byte
 * utilities in CryptoUtil, paths and directories in DirectoryHelper, text files in FileHelper, XML
 * entries in XmlHelper and one registry value in RegistryHelper. File tests work in a fresh folder
 * under the temp directory, made in the constructor and removed in Dispose for each test instance.
 * The registry test writes under HKEY_LOCAL_MACHINE, so it needs rights to write there, and
 * deletes its value in a finally block.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace ScreenShotTools.Tests
{
    public class CryptoUtilTests
    {
        private static readonly byte[] Password = Encoding.UTF8.GetBytes("pass word");
        private static readonly byte[] Data = Encoding.UTF8.GetBytes("a screenshot's bytes");

        [StructLayout(LayoutKind.Sequential)]
        private struct Sample
        {
            public int Number;
            public double Ratio;
            public short Flag;
        }

        [Fact]
        public void EncryptThenDecryptGivesDataBackOnlyWithSamePassword()
        {
            // Encryption is expected to be deterministic: the same data and password give the same
            // bytes twice, and a different password makes Decrypt throw rather than return other
            // bytes.
            byte[] encrypted = CryptoUtil.Encrypt(Data, Password);
            Assert.False(CryptoUtil.ArraysEqual(Data, encrypted));
            Assert.Equal(Data, CryptoUtil.Decrypt(encrypted, Password));
            Assert.Equal(encrypted, CryptoUtil.Encrypt(Data, Password));
            Assert.ThrowsAny<CryptographicException>(() => CryptoUtil.Decrypt(encrypted, Encoding.UTF8.GetBytes("other")));
        }

        [Fact]
        public void SaltedEncryptionRoundTripsWithItsRandomSalt()
        {
            byte[] rand;
            // Each salted call draws a new salt, so two encryptions of the same data differ;
            // decrypting needs the salt returned by the call that made the bytes.
            byte[] encrypted = CryptoUtil.EncryptWithSalt(Data, Data.Length, Password, out rand);
            byte[] rand2;
            Assert.NotEqual(encrypted, CryptoUtil.EncryptWithSalt(Data, Data.Length, Password, out rand2));
            Assert.Equal(Data, CryptoUtil.DecryptWithSalt(encrypted, Password, rand));
        }

        [Fact]
        public void StructRoundTripsThroughBytes()
        {
            // With sequential layout the marshalled size includes padding: the int, four padding
            // bytes, the double and the short padded out give 24, not 14.
            Sample sample = new Sample { Number = 42, Ratio = 0.5, Flag = -3 };
            byte[] bytes = CryptoUtil.StructToBytes(sample);
            Assert.Equal(Marshal.SizeOf(typeof(Sample)), bytes.Length);
            Assert.Equal(sample, (Sample)CryptoUtil.BytesToStruct(bytes, typeof(Sample)));
        }

        [Fact]
        public void FormatByteSizePicksTheUnit()
        {
            // Units step by 1024: 1536 is 1.5 KB and 2 << 20 is 2 MB; the expected strings use
            // ToString("0.0") so the decimal separator follows the current culture.
            Assert.Equal("1023 Bytes", CryptoUtil.FormatByteSize(1023));
            Assert.Equal(1.5.ToString("0.0") + " KB", CryptoUtil.FormatByteSize(1536));
            Assert.Equal(2.0.ToString("0.0") + " MB", CryptoUtil.FormatByteSize(2L << 20));
            Assert.Equal(3.0.ToString("0.0") + " GB", CryptoUtil.FormatByteSize(3L << 30));
            Assert.Equal(4.0.ToString("0.0") + " TB", CryptoUtil.FormatByteSize(4L << 40));
            // 1 << 50 is 1024 TB, past the largest unit, and gives an empty string.
            Assert.Equal(string.Empty, CryptoUtil.FormatByteSize(1L << 50));
        }

        [Fact]
        public void ByteHelpersCompareGenerateAndClear()
        {
            Assert.False(CryptoUtil.ArraysEqual(null, Data));
            Assert.False(CryptoUtil.ArraysEqual(Data, new byte[] { 1 }));
            Assert.False(CryptoUtil.ArraysEqual(new byte[] { 1, 2 }, new byte[] { 1, 3 }));
            Assert.True(CryptoUtil.ArraysEqual(new byte[] { 1, 2 }, new byte[] { 1, 2 }));

            // Random bytes come 13 at a time and two calls are expected to differ; ClearBytes
            // zeroes an array in place and rejects null with ArgumentException.
            byte[] random = CryptoUtil.GenerateRandomBytes();
            Assert.Equal(13, random.Length);
            Assert.NotEqual(random, CryptoUtil.GenerateRandomBytes());

            CryptoUtil.ClearBytes(random);
            Assert.Equal(new byte[13], random);
            Assert.Throws<ArgumentException>(() => CryptoUtil.ClearBytes(null));
        }
    }

    public class FileAndDirectoryHelperTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps runs from sharing files.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "helpers-" + Guid.NewGuid());

        public FileAndDirectoryHelperTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "source", "sub"));
            File.WriteAllText(Path.Combine(root, "source", "a.txt"), "12345");
            File.WriteAllText(Path.Combine(root, "source", "sub", "b.txt"), "123");
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        [Fact]
        public void DirectorySizeCountsTheWholeTree()
        {
            // a.txt holds 5 bytes and sub/b.txt 3, so 8 shows the subfolder is counted.
            Assert.Equal(8, DirectoryHelper.GetDirectorySize(Path.Combine(root, "source")));
        }

        [Fact]
        public void PathSplittersTakeBackslashPathsApart()
        {
            string directoryName, name, extension, tabName, fileExt, parent;
            // These paths use backslashes and drive letters, and directory parts keep their
            // trailing backslash.
            DirectoryHelper.SplitFilePath(@"D:\test\Hello.txt", out directoryName, out name, out extension);
            Assert.Equal(new[] { @"D:\test\", "Hello", ".txt" }, new[] { directoryName, name, extension });
            DirectoryHelper.GetFileNameWithoutExtension(@"D:\test\Hello.txt", out tabName);
            Assert.Equal("Hello", tabName);
            // The second case shows a dot in a folder name is ignored, while GetFileExtension and
            // GetExtension take only the part after the last dot.
            Assert.Equal("c", DirectoryHelper.GetFileNameBeforeFirstDot(@"D:\a\c.tar.gz"));
            Assert.Equal("c", DirectoryHelper.GetFileNameBeforeFirstDot(@"D:\a.b\c.txt"));
            DirectoryHelper.GetFileExtension(@"D:\a\c.tar.gz", out fileExt);
            Assert.Equal(".gz", fileExt);
            Assert.Equal(".gz", DirectoryHelper.GetExtension(@"D:\a\c.tar.gz"));
            DirectoryHelper.GetParentDirectory(@"D:\a\b\c.txt", out parent);
            Assert.Equal(@"D:\a\b\", parent);
            Assert.Equal(@"D:\a\b\", DirectoryHelper.GetParentDirectoryPath(@"D:\a\b\c.txt"));
            DirectoryHelper.SplitFileNameAndExtension(@"D:\a\b\c.txt", out name, out extension);
            Assert.Equal(new[] { "c", ".txt" }, new[] { name, extension });
            // A trailing backslash does not change the last segment, and a name with no dot makes
            // GetExtension throw.
            Assert.Equal("b", DirectoryHelper.GetLastPathSegment(@"D:\a\b"));
            Assert.Equal("b", DirectoryHelper.GetLastPathSegment(@"D:\a\b\"));
            Assert.Throws<ArgumentOutOfRangeException>(() => DirectoryHelper.GetExtension(@"D:\a\noext"));
        }

        [Fact]
        public void CopyMoveAndDeleteKeepTheTreeUnderTheSourceName()
        {
            string source = Path.Combine(root, "source");
            string copy = Path.Combine(root, "copy");
            Directory.CreateDirectory(copy);
            // Copy and move place the source folder inside the target, so files appear under
            // copy\source and moved\source; copy keeps the source, move removes it.
            DirectoryHelper.CopyDirectory(source, copy);
            Assert.Equal("123", File.ReadAllText(Path.Combine(copy, "source", "sub", "b.txt")));
            Assert.True(Directory.Exists(source));

            string moved = Path.Combine(root, "moved");
            Directory.CreateDirectory(moved);
            DirectoryHelper.MoveDirectory(source, moved);
            Assert.Equal("12345", File.ReadAllText(Path.Combine(moved, "source", "a.txt")));
            Assert.False(Directory.Exists(source));

            DirectoryHelper.DeleteDirectory(copy);
            Assert.False(Directory.Exists(copy));
        }

        [Fact]
        public void FileHelperReadsWritesAndTellsContent()
        {
            string file = Path.Combine(root, "note.txt");
            // A missing file reads as empty text and has no content, and so does an empty file
            // once written.
            Assert.False(FileHelper.FileHasContent(file));
            Assert.Equal(string.Empty, FileHelper.ReadFileText(file));

            FileHelper.WriteFileText(file, string.Empty);
            Assert.False(FileHelper.FileHasContent(file));
            FileHelper.WriteFileText(file, "first");
            Assert.True(FileHelper.FileHasContent(file));
            FileHelper.SaveFileText(file, "second");
            Assert.Equal("second", FileHelper.ReadFileText(file));

            // A write that cannot happen reaches the caller.
            Assert.Throws<DirectoryNotFoundException>(() => FileHelper.WriteFileText(Path.Combine(root, "missing", "x.txt"), "x"));
            Assert.Throws<DirectoryNotFoundException>(() => FileHelper.SaveFileText(Path.Combine(root, "missing", "x.txt"), "x"));
        }

        [Fact]
        public void XmlHelperFallsBackWithoutItsHiddenNames()
        {
            string file = Path.Combine(root, "entries.xml");
            File.WriteAllText(file, "<root><entry><value>x</value></entry></root>");
            // The file holds an entry with value x, yet the flag reads 0 and x is not found: the
            // helper falls back to these defaults for this layout.
            Assert.Equal(0, XmlHelper.GetEntryFlag(file));
            Assert.False(XmlHelper.ContainsEntry(file, "x"));

            // Adding to a file that does not exist yet leaves no open stream behind.
            string created = Path.Combine(root, "new.xml");
            Assert.ThrowsAny<Exception>(() => XmlHelper.AddEntry(created, "x"));
            // Writing the same path right after the failed AddEntry fails if a handle is still
            // open, which is how the test checks that none was left.
            File.WriteAllText(created, "<root/>");
        }
    }

    public class RegistryHelperTests
    {
        [Fact]
        public void WriteUpdateTestAndReadAValue()
        {
            // A GUID name cannot clash with existing values; before writing, the value does not
            // exist and reads as an empty string.
            string name = "test-" + Guid.NewGuid();
            Assert.False(RegistryHelper.RegistryValueExists(name));
            Assert.Equal(string.Empty, RegistryHelper.ReadRegistryValue(name));
            try
            {
                RegistryHelper.WriteRegistryValue(name, "first");
                Assert.True(RegistryHelper.RegistryValueExists(name));
                Assert.Equal("first", RegistryHelper.ReadRegistryValue(name));
                RegistryHelper.UpdateRegistryValue(name, "second");
                Assert.Equal("second", RegistryHelper.ReadRegistryValue(name));
            }
            finally
            {
                // Removes the test value even after a failed assertion; false means no exception
                // if it was never written.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\telrezaScreenshot", true))
                {
                    key.DeleteValue(name, false);
                }
            }
        }
    }
}
