/*
 * Round-trips files through CompressTool's public pack and unpack methods against a fresh
 * temporary folder per test instance, which xUnit creates and disposes around each test.
 * WriteSample writes repeatable bytes to disk and returns them, so each test compares the unpacked
 * or decoded result byte for byte with what was written. The LZMA single-file test also checks the
 * packed file's header layout. The folder tests check that only files with the given extension are
 * packed. The encode test checks that the coded bytes differ from the plain ones and decode back
 * to them.
 */
using System;
using System.IO;
using Xunit;

// Job 25: the config file tool packs and unpacks files through its own public methods.
public class CompressToolTests : IDisposable
{
	/// <summary>
	/// The path ends with a separator, so the tests build file paths by plain string concatenation.
	/// </summary>
	private readonly string dir = Path.Combine(Path.GetTempPath(), "compress-" + Guid.NewGuid().ToString("N")) + "/";

	public CompressToolTests()
	{
		Directory.CreateDirectory(dir);
	}

	public void Dispose()
	{
		Directory.Delete(dir, true);
	}

	private byte[] WriteSample(string path, int size)
	{
		byte[] data = new byte[size];
		// The fixed seed gives the same noise bytes on every run, so the sample and its packed
		// size are repeatable.
		Random random = new Random(7);
		for (int i = 0; i < size; i++)
		{
			// text-like runs with some noise, so LZMA has something to pack
			data[i] = i % 97 < 60 ? (byte)('a' + i % 26) : (byte)random.Next(256);
		}
		File.WriteAllBytes(path, data);
		return data;
	}

	[Fact]
	public void LzmaPackedFileUnpacksToTheSameBytes()
	{
		byte[] original = WriteSample(dir + "config.db", 60000);
		CompressTool.GetInstance().CompressSingleFile7Zip(dir + "config.db", dir + "config.7z");
		byte[] packed = File.ReadAllBytes(dir + "config.7z");
		// The offsets work out as 4 bytes of name length plus 18 bytes for the nine UTF-16
		// characters of the name, putting the 8-byte packed length at offset 22 and the packed
		// data at offset 30.
		Assert.True(packed.Length < original.Length);
		// name length, the name "config.db" in UTF-16, then the packed length: all the bytes that follow
		Assert.Equal(packed.Length - 30, BitConverter.ToInt64(packed, 22));

		Directory.CreateDirectory(dir + "out/");
		CompressTool.GetInstance().DecompressSingleFile7Zip(dir + "config.7z", dir + "out/");

		Assert.Equal(original, File.ReadAllBytes(dir + "out/config.db"));
	}

	[Fact]
	public void LzmaPackOfAFolderUnpacksEveryFileWithItsExtension()
	{
		Directory.CreateDirectory(dir + "in/");
		byte[] first = WriteSample(dir + "in/a.db", 3000);
		byte[] second = WriteSample(dir + "in/b.db", 5000);
		File.WriteAllText(dir + "in/skip.txt", "not packed");

		// Here the extension comes last; the GZip pair takes it second, and the two Decompress
		// methods take archive and folder in opposite orders. No out folder is created first, so
		// the asserts pass only if unpacking creates it.
		CompressTool.GetInstance().CompressFiles7Zip(dir + "in", dir + "all.7z", "db");
		// the folder given without a closing separator
		CompressTool.GetInstance().DecompressFiles7Zip(dir + "all.7z", dir + "out");

		Assert.Equal(first, File.ReadAllBytes(dir + "out/a.db"));
		Assert.Equal(second, File.ReadAllBytes(dir + "out/b.db"));
		Assert.False(File.Exists(dir + "out/skip.txt"));
	}

	[Fact]
	public void GZipPackOfAFolderUnpacksEveryFileWithItsExtension()
	{
		Directory.CreateDirectory(dir + "in/");
		byte[] first = WriteSample(dir + "in/a.db", 3000);
		byte[] second = WriteSample(dir + "in/b.db", 5000);
		File.WriteAllText(dir + "in/skip.txt", "not packed");

		CompressTool.GetInstance().CompressFilesGZip(dir + "in", "db", dir + "all.gz");
		CompressTool.GetInstance().DecompressFilesGZip(dir + "out/", dir + "all.gz");

		Assert.Equal(first, File.ReadAllBytes(dir + "out/a.db"));
		Assert.Equal(second, File.ReadAllBytes(dir + "out/b.db"));
		Assert.False(File.Exists(dir + "out/skip.txt"));
	}

	[Fact]
	public void AesEncodedFileDecodesToTheSameBytes()
	{
		// 4100 bytes is 256 blocks of 16 plus 4, so the round trip also covers a final partial AES
		// block.
		byte[] original = WriteSample(dir + "plain.db", 4100);
		CompressTool.GetInstance().EncodeSingleFile(dir + "plain.db", dir + "coded.db");
		Assert.NotEqual(original, File.ReadAllBytes(dir + "coded.db"));

		CompressTool.GetInstance().DecodeSingleFile(dir + "coded.db", dir + "back.db");

		Assert.Equal(original, File.ReadAllBytes(dir + "back.db"));
	}
}
