/*
 * Packs files into single archive files with LZMA or GZip, and encrypts or decrypts files with
 * Rijndael in ECB mode, all through one shared, lazily created instance. Each packed entry starts
 * with a header: the file name length as a 4-byte int, the name as 2-byte chars, and the payload
 * length as an 8-byte long, all in BitConverter's machine byte order. The payload follows the
 * header directly. Entries are appended back to back with no count or index, so the multi-file
 * decompressors read headers until the stream position reaches its length. For LZMA the payload
 * itself begins with the 5 coder property bytes and the original length. Extraction paths pass
 * through GetEntryPath, which rejects names that resolve outside the target directory.
 */
using SevenZip.Compression.LZMA;
using System;
using System.Text;
using System.IO;
using System.IO.Compression;
using LitJson;

using System.Security.Cryptography;

public class CompressTool {
    /// <summary>
    /// The same bytes key both the encryptor and the decryptor through PrepareCodeInfo, so output
    /// of EncodeSingleFile can only be decoded with these exact bytes.
    /// </summary>
    private byte[] keyArray = System.Text.Encoding.UTF8.GetBytes("01234567890123456789012345678901");

    public CompressTool() { }
    private static CompressTool instance = null;
    /// <summary>
    /// Creates the shared instance on the first call and returns that same object afterwards. The
    /// public constructor still allows separate instances, and these hold the same key value.
    /// </summary>
    public static CompressTool GetInstance()
    {
        if (instance == null)
        {
            instance = new CompressTool();
        }
        return instance;
    }
    #region 操作Mut压缩
    /// <summary>
    /// Copies until Read returns 0, writing only readSize bytes each pass, so a short last read of,
    /// say, 300 out of 1024 writes 300 bytes. DecompressGZip uses it to drain the inflating stream.
    /// </summary>
    private void CopyStream(Stream desStream, Stream srcStream, int blockSize = 1024)
    {
        byte[] buffer = new byte[blockSize];
        int readSize;
        while ((readSize = srcStream.Read(buffer, 0, blockSize)) > 0)
        {
            desStream.Write(buffer, 0, readSize);
        }
    }

    private void CopyStreamPartly(Stream desStream, Stream srcStream, long totalSize = -1, int blockSize = 1024)
    {
        if (totalSize < 0)
        {
            return;
        }
        else if (totalSize == -1)
        {
            CopyStream(desStream, srcStream, blockSize);
            return;
        }

        // Sizes up to blockSize are taken with a single Read, e.g. 700 with the default 1024.
        // Larger sizes are copied byte by byte and stop early at end of stream, e.g. 5000 copies
        // 5000 single bytes. Copying exactly the entry length is what leaves the source stream on
        // the next header.
        byte[] buffer = new byte[blockSize];
        if (totalSize <= blockSize)
        {
            int readSize = srcStream.Read(buffer, 0, Convert.ToInt32(totalSize));
            desStream.Write(buffer, 0, readSize);
            return;
        }
        
        int aByte;
        for (long i = 0; i < totalSize && (aByte = srcStream.ReadByte()) != -1; ++i) {
            desStream.WriteByte(Convert.ToByte(aByte));

        }
    }
    
    /// <summary>
    /// With isFullName false, everything from the last dot on is dropped, so "a.b.xml" gives "a.b".
    /// A name without a dot makes LastIndexOf return -1, and Substring(0, -1) throws. Every caller
    /// in this class passes true.
    /// </summary>
    private string GetFileName(string fullPath, bool isFullName = false)
    {
        string name = Path.GetFileName(fullPath);
        if (!isFullName) {
            name = name.Substring(0, name.LastIndexOf("."));
        }   
        return name;
    }

    /// <summary>
    /// Returns the text after the last dot without the dot, so "cfg.xml" gives "xml" and extension
    /// filters must be given without a dot. A path with no dot returns whole, because -1 + 1 is 0.
    /// </summary>
    private string GetExtentName(string fullPath) {
        return fullPath.Substring(fullPath.LastIndexOf(".") + 1);
    }

    /// <summary>
    /// Resolves the entry against the directory and requires the result to lie strictly inside the
    /// normalized base, which always ends with a separator. With dirPath "out", entry "../x"
    /// resolves outside and throws. An empty entry resolves to the base itself, fails the length
    /// check and throws. A rooted entry replaces dirPath in Path.Combine and is rejected the same
    /// way. An empty dirPath means the current directory, and the comparison is ordinal, so case
    /// must match.
    /// </summary>
    private string GetEntryPath(string dirPath, string entryName)
    {
        string fullPath = Path.GetFullPath(Path.Combine(dirPath, entryName));
        string prefix = Path.GetFullPath(string.IsNullOrEmpty(dirPath) ? "./" : dirPath);
        string baseDir = prefix;
        if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            baseDir += Path.DirectorySeparatorChar;
        }
        if (!fullPath.StartsWith(baseDir, StringComparison.Ordinal) || fullPath.Length == baseDir.Length)
        {
            throw new IOException("Invalid entry name: " + entryName);
        }
        return fullPath;
    }

    #region stream 转换
    private void WriteValueToStream(Stream stream, long value)
    {
        byte[] arrValue = BitConverter.GetBytes(value);
        stream.Write(arrValue, 0, arrValue.Length);
    }

    private void WriteValueToStream(Stream stream, int value) {
        byte[] arrValue = BitConverter.GetBytes(value);
        stream.Write(arrValue, 0, arrValue.Length);
    }

    /// <summary>
    /// Writes each char as two UTF-16 bytes with no length prefix, so "a.xml" becomes 10 bytes.
    /// Callers write name.Length first so the reader knows how many chars follow.
    /// </summary>
    private void WriteValueToStream(Stream stream, string value) {
        int length = value.Length;
        for (int i = 0; i < length; ++i) {
            byte[] arrValue = BitConverter.GetBytes(value[i]);
            stream.Write(arrValue, 0, arrValue.Length);
        }
    }

    /// <summary>
    /// Inverse of the long writer. It must be called exactly where the 8 bytes begin, because the
    /// header fields carry no markers.
    /// </summary>
    private long ReadLongFromStream(Stream stream)
    {
        int readSize = sizeof(long);
        byte[] arrValue = new byte[readSize];
        stream.Read(arrValue, 0, readSize);
        return BitConverter.ToInt64(arrValue, 0);
    }

    private int ReadIntFromStream(Stream stream) {
        int readSize = sizeof(int);
        byte[] arrValue = new byte[readSize];
        stream.Read(arrValue, 0, readSize);
        return BitConverter.ToInt32(arrValue, 0);
    }

    /// <summary>
    /// Reads 2 * length bytes and rebuilds each char from consecutive byte pairs, mirroring the
    /// string writer. The length comes from the preceding int header field.
    /// </summary>
    private string ReadStringFromStream(Stream stream, int length)
    {
        StringBuilder result = new StringBuilder("");
        int totalSize = sizeof(char) * length;
        byte[] arrValue = new byte[totalSize];
        stream.Read(arrValue, 0, totalSize);
        for (int i = 0; i < length; ++i)
        {
            result.Append(BitConverter.ToChar(arrValue, 2 * i));
        }
        return result.ToString();
    }
    #endregion
    #region MyRegion

    /// <summary>
    /// For a name "cfg.xml" the header is 4 + 14 + 8 = 26 bytes, followed by compressLength payload
    /// bytes. Only the file name with its extension is stored, and the directory part is dropped.
    /// </summary>
    private void WriteCompressInfo(Stream resultStream, string filePath, long compressLength)
    {
        string name = GetFileName(filePath, true);
        WriteValueToStream(resultStream, name.Length);
        WriteValueToStream(resultStream, name);
        WriteValueToStream(resultStream, compressLength);
        GLogger.Log("dbg test WriteCompressInfo name" + name + " name length" + name.Length + " compresslength" + compressLength);
    }

    /// <summary>
    /// Reads the fields in the same order WriteCompressInfo writes them, and must start at the
    /// first byte of a header.
    /// </summary>
    private void ReadCompressInfo(Stream input, out string fileName, out long compressLength)
    {
        int nameLength = ReadIntFromStream(input);
        fileName = ReadStringFromStream(input, nameLength);
        GLogger.Log("dbg test write fileName " + fileName);
        compressLength = ReadLongFromStream(input);
        GLogger.Log("dbg test compressLength " + compressLength);
    }
    

    #endregion
    
    #region 7ZipCompress
    /// <summary>
    /// Encodes the whole file into memory first, so its compressed size is known before the header
    /// is written to output. The header's payload length counts the 5 property bytes, the 8-byte
    /// original length and the LZMA data together.
    /// </summary>
    private void CompressFile7Zip(string fullPath, System.IO.Stream output)
    {
        System.IO.FileStream input = new System.IO.FileStream(fullPath, System.IO.FileMode.Open);

        MemoryStream memoryStream = new MemoryStream();

        SevenZip.Compression.LZMA.Encoder coder = new SevenZip.Compression.LZMA.Encoder();
        // DecompressFile7Zip reads exactly 5 property bytes back from the start of the payload, so
        // this must stay the first thing written.
        coder.WriteCoderProperties(memoryStream);
        // The decoder is given this original length as its output size, so it stays right after
        // the properties.
        WriteValueToStream(memoryStream,input.Length);
        coder.Code(input, memoryStream, input.Length, -1, null);
        #region 压缩信息
         //压缩信息 长度+名称 + 内容
        string name = GetFileName(fullPath, true);
        GLogger.Log("dbg test fileName " + name);
        WriteValueToStream(output, name.Length);
        WriteValueToStream(output, name);
        WriteValueToStream(output, memoryStream.Length);
        #endregion
       
        // GetBuffer returns the underlying array, which can be longer than the written data, so
        // the copy loop is bounded by memoryStream.Length and not by the array length.
        byte[] resultByte = memoryStream.GetBuffer();
        GLogger.Log("dbg test compress content" + JsonMapper.ToJson(resultByte));
        //压缩后内容
        for (long i = 0; i < memoryStream.Length; ++i)
        {
            output.WriteByte(resultByte[i]);
        }
        memoryStream.Close();
        input.Close();
    }

    /// <summary>
    /// Extracts one entry from input's current position into path. Afterwards input sits right
    /// after that entry's payload, which lets DecompressFiles7Zip call this repeatedly.
    /// </summary>
    private  void DecompressFile7Zip(string path, System.IO.Stream input) {
        MemoryStream memoryStream = new MemoryStream();
        SevenZip.Compression.LZMA.Decoder coder = new SevenZip.Compression.LZMA.Decoder();
        #region 压缩信息
        int nameLength = ReadIntFromStream(input);
        string name = ReadStringFromStream(input, nameLength);
        // GetEntryPath throws for names that would land outside path. The output file is created
        // here, before the payload length is read.
        System.IO.FileStream output = new System.IO.FileStream(GetEntryPath(path, name), System.IO.FileMode.Create);
        GLogger.Log("dbg test write fileName " + path+name);
        long compressLength = ReadLongFromStream(input);
        GLogger.Log("dbg test compressLength " + compressLength);
        #endregion
        // Copying exactly compressLength bytes is what leaves input on the next entry's header.
        for (long i = 0; i < compressLength; ++i)
        {
            memoryStream.WriteByte((byte)input.ReadByte());
        }
        // Rewinds so the property bytes are read from the start of the buffered payload.
        memoryStream.Seek(0, SeekOrigin.Begin);
        GLogger.Log("dbg test compress content " + JsonMapper.ToJson(memoryStream.GetBuffer()));
        
		byte[] properties = new byte[5];
        memoryStream.Read(properties, 0, 5);
        GLogger.Log("dbg test properties " + JsonMapper.ToJson(properties));
        // After the 5 property bytes and this 8-byte length, memoryStream sits at the first byte
        // of the LZMA data that coder.Code reads.
        long originalLength = ReadLongFromStream(memoryStream);
        GLogger.Log("dbg test originalLength " + originalLength);

        
        
        #region 解壓
        {
            coder.SetDecoderProperties(properties);
            // The decoder writes originalLength bytes to output, so the length field written
            // during compression decides the size of the restored file.
            coder.Code(memoryStream, output, compressLength, originalLength, null);
        }
        #endregion


        memoryStream.Close();
        output.Flush();
        output.Close();
    }

    /// <summary>
    /// Writes one entry in the same layout as the multi-file archive, so DecompressFiles7Zip can
    /// also read this output.
    /// </summary>
    public void CompressSingleFile7Zip(string inputFilePath, string outputFilePath)
    {
        if (!File.Exists(inputFilePath))
        {
            GLogger.LogError("未找到待压缩文件！" + inputFilePath);
            return;
        }
        GLogger.Log("dbg test sourece " + inputFilePath);
        GLogger.Log("dbg test outputPath " + outputFilePath);

        System.IO.FileStream output = new System.IO.FileStream(outputFilePath, System.IO.FileMode.Create);
        CompressFile7Zip(inputFilePath, output);
        output.Flush();
        output.Close();
        GLogger.Log("CompressSingleFile7Zip success");
    }

    /// <summary>
    /// Reads only the first entry. outputDirPath must already exist, since unlike
    /// DecompressFiles7Zip this method does not create it.
    /// </summary>
    public void DecompressSingleFile7Zip(string inputFilePath, string outputDirPath)
    {
        if (!File.Exists(inputFilePath))
        {
            GLogger.LogError("未找待解缩文件！" + inputFilePath);
            return;
        }
        GLogger.Log("dbg test sourece " + inputFilePath);
        GLogger.Log("dbg test outputPath " + outputDirPath);

        using (System.IO.FileStream input = new System.IO.FileStream(inputFilePath, System.IO.FileMode.Open))
        {
            DecompressFile7Zip(outputDirPath, input);
            input.Flush();
            input.Close();
        }
        GLogger.Log("DecompressSingleFile7Zip success");
    }

    /// <summary>
    /// Takes only the top-level files of inputDirPath, in Directory.GetFiles order, and appends one
    /// entry per matching file to a single output file.
    /// </summary>
    public void CompressFiles7Zip(string inputDirPath, string outputFilePath, string extendName) {
        if (!Directory.Exists(inputDirPath)) {
            GLogger.LogError("未找待压缩文件目录! "+inputDirPath);
            return;
        }
        string[] files = Directory.GetFiles(inputDirPath);

        System.IO.FileStream output = new System.IO.FileStream(outputFilePath, System.IO.FileMode.Create);
        
        {
            for (int i = 0; i < files.Length; ++i)
            {
                // An empty extendName keeps every file. Otherwise the extension must match
                // exactly, without a dot.
                if (extendName != string.Empty && GetExtentName(files[i]) != extendName)
                {
                    continue;
                }
                GLogger.Log("dbg test files[i]" + files[i]);

                CompressFile7Zip(files[i], output);
            }
        }
        GLogger.Log("all content length" + output.Length);
        output.Flush();
        output.Close();
    }

    /// <summary>
    /// //可以在这里设置存储解压文件夹
    /// </summary>
    public void DecompressFiles7Zip(string inputFilePath, string outputDirPath) {
        if (!File.Exists(inputFilePath))
        {
            GLogger.LogError("未找待解压文件！" + inputFilePath);
            return;
        }
        if (!Directory.Exists(outputDirPath))
        {
            Directory.CreateDirectory(outputDirPath);
        }


        using (System.IO.FileStream input = new System.IO.FileStream(inputFilePath, System.IO.FileMode.Open))
        {
            // Each pass extracts one entry, then skips zero bytes that may sit between entries.
            while (input.Position < input.Length) {
                GLogger.Log("dbg test input.Position" + input.Position + " input.Length" + input.Length);
                DecompressFile7Zip(outputDirPath, input);
                //较早写成的文件中间有填补的零
                while (input.ReadByte() == 0) {
                    GLogger.Log("dbg test zero byte");
                }
                // The skip loop consumed the first nonzero byte, which belongs to the next header,
                // so the position steps back one. For bytes 00 00 07, two zeros are skipped, 07 is
                // read, and the seek returns to 07. At end of stream ReadByte returns -1 without
                // advancing, so no seek is done.
                if (input.Position<input.Length) {
                    input.Seek(-1, SeekOrigin.Current);
                }
            }

            input.Flush();
            input.Close();
        }

    }

    #endregion
    #region 加密
    /// <summary>
    /// RijndaelManaged uses a 128-bit block by default, and ECB uses no IV. PKCS7 pads the output
    /// up to the next multiple of 16 bytes, so 100 bytes become 112 and 32 become 48.
    /// </summary>
    private RijndaelManaged PrepareCodeInfo(byte[] keyArray)
    {
        RijndaelManaged encryptInfo = new RijndaelManaged();
        encryptInfo.Key = keyArray;
        encryptInfo.Mode = CipherMode.ECB;
        encryptInfo.Padding = PaddingMode.PKCS7;

        return encryptInfo;
    }

    /// <summary>
    /// Fills one array sized to the whole file in readSize chunks. For 2500 bytes with 1024, it
    /// does two full reads and then one of 452.
    /// </summary>
    private byte[] ReadFileToBytes(string filePath,int readSize = 1024)
    {
        FileStream input = new System.IO.FileStream(filePath, System.IO.FileMode.Open);
        long length = input.Length;
        int readStart = 0;
        byte[] resultArray = new byte[length];
        while(length/readSize > 0)
        {
            input.Read(resultArray, readStart, readSize);
            length -= readSize;
            readStart += readSize;
        }
        if (length > 0)
        {
            input.Read(resultArray, readStart, Convert.ToInt32(length));
        }
        input.Close();
        return resultArray;
    }

    /// <summary>
    /// Joins lines with their line breaks removed, so a file of "a" and "b" on two lines returns
    /// "ab".
    /// </summary>
    private string ReadFileToString(string filePath,int readSize = 1024)
    {
        FileStream input = new System.IO.FileStream(filePath, System.IO.FileMode.Open);
        StreamReader streamReader = new StreamReader(input);

        StringBuilder result = new StringBuilder();
        string result2;
        while ((result2 = streamReader.ReadLine()) != null)
        {
            result.Append(result2);
        }
        streamReader.Close();
        input.Close();

        return result.ToString();
    }

    /// <summary>
    /// Encrypts the whole file in memory with one TransformFinalBlock call and overwrites
    /// outputFilePath.
    /// </summary>
    public void EncodeSingleFile(string inputFilePath,string outputFilePath)
    {
        if (!File.Exists(inputFilePath))
        {
            GLogger.LogError("未找待加密文件！");
            return;
        }
        GLogger.Log("dbg test dbSourcePath " + inputFilePath);
        GLogger.Log("dbg test outputPath " + outputFilePath);

        ICryptoTransform encryptor = PrepareCodeInfo(keyArray).CreateEncryptor();

        byte[] testArray = ReadFileToBytes(inputFilePath, 1024);
        GLogger.Log("dbg test OriginalArray " + JsonMapper.ToJson(testArray));

        byte[] encryptArray = encryptor.TransformFinalBlock(testArray, 0, testArray.Length);
        GLogger.Log("dbg test EncryptArray " + JsonMapper.ToJson(encryptArray));

        FileStream output = new System.IO.FileStream(outputFilePath, System.IO.FileMode.Create);
        output.Write(encryptArray, 0, encryptArray.Length);
        output.Flush();
        output.Close();
    }

    /// <summary>
    /// The input length must be a multiple of 16 with valid PKCS7 padding and the same key,
    /// otherwise TransformFinalBlock throws a CryptographicException.
    /// </summary>
    public void DecodeSingleFile(string inputFilePath,string outputFilePath)
    {
        if (!File.Exists(inputFilePath))
        {
            GLogger.LogError("未找待解密文件！");
            return;
        }
        GLogger.Log("dbg test dbSourcePath " + inputFilePath);
        GLogger.Log("dbg test outputPath " + outputFilePath);

        ICryptoTransform decryptor = PrepareCodeInfo(keyArray).CreateDecryptor();

        byte[] testArray = ReadFileToBytes(inputFilePath,1024);
        GLogger.Log("dbg test EncryptArray " + JsonMapper.ToJson(testArray));


        byte[] decryptArray = decryptor.TransformFinalBlock(testArray, 0, testArray.Length);
        GLogger.Log("dbg test OriginalArray " + JsonMapper.ToJson(decryptArray));

        FileStream decrypOutPut = new System.IO.FileStream(outputFilePath, System.IO.FileMode.Create);
        decrypOutPut.Write(decryptArray, 0, decryptArray.Length);
        decrypOutPut.Flush();
        decrypOutPut.Close();

    }

    /// <summary>
    /// Output paths are built by plain concatenation, so outputDirPath needs a trailing separator,
    /// e.g. "Encode/" + "a.xml". Each file keeps its full name.
    /// </summary>
    public void EncodeFiles(string inputDirPath, string outputDirPath, string extendName = "")
    {
        if (!Directory.Exists(inputDirPath))
        {
            GLogger.LogError("未找待加密文件目录！");
            return;
        }
        if (!Directory.Exists(outputDirPath))
        {
            Directory.CreateDirectory(outputDirPath);
        }
        string[]  files = Directory.GetFiles(inputDirPath);

        for (int i = 0; i < files .Length; ++i)
        {
            if (extendName == string.Empty || GetExtentName(files[i]) == extendName)
            {
                EncodeSingleFile(files[i], outputDirPath + GetFileName(files[i], true));
            }
        }
    }

    /// <summary>
    /// Mirrors EncodeFiles. outputDirPath also needs a trailing separator, and an empty extendName
    /// takes every file.
    /// </summary>
    public void DecodeFiles(string inputDirPath, string outputDirPath, string extendName = "") {
        if (!Directory.Exists(inputDirPath))
        {
            GLogger.LogError("未找待解密文件目录！");
            return;
        }
        if (!Directory.Exists(outputDirPath)) {
            Directory.CreateDirectory(outputDirPath);
        }
        string[]  files = Directory.GetFiles(inputDirPath);

        for (int i = 0; i < files.Length; ++i)
        {
            if (extendName == string.Empty || GetExtentName(files[i]) == extendName)
            {
                DecodeSingleFile(files[i], outputDirPath + GetFileName(files[i], true));
            }
        }
    }
    #endregion
  #endregion
    #region 压缩 带有压缩信息
    /// <summary>
    /// Compresses into memory first, so the packed length is known for the header.
    /// </summary>
    private void CompressGZip(string fileName, System.IO.Stream output)
    {
        GLogger.Log("dbg test CompressGZip " + fileName);
     
        System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
        using (MemoryStream fs = new MemoryStream())
        {
            using (System.IO.Compression.GZipStream compressStream =
          new System.IO.Compression.GZipStream(fs, System.IO.Compression.CompressionMode.Compress))
            {
                byte[] readBytes = new byte[fileStream.Length];
                fileStream.Read(readBytes, 0, readBytes.Length);
                compressStream.Write(readBytes, 0, readBytes.Length);

            }
            // The inner using closes the GZipStream first, which flushes its final block and
            // footer into fs before ToArray.
            byte[] packed = fs.ToArray();
            GLogger.Log(string.Format("Compressed {0} from {1} to {2} bytes.",
                     fileName, fileStream.Length.ToString(), packed.Length.ToString()));
            WriteCompressInfo(output, fileName, packed.Length);
            output.Write(packed, 0, packed.Length);
        }
        fileStream.Close();
    }

    /// <summary>
    /// Unlike CompressFiles7Zip, an empty extendName does not select all files. Only files whose
    /// text after the last dot equals extendName are packed.
    /// </summary>
    public void CompressFilesGZip(string DirPath, string extendName, string compressPath)
    {
        GLogger.Log("dbg test compressPath" + compressPath);
        System.IO.FileStream output = new System.IO.FileStream(compressPath, System.IO.FileMode.Create);
        string[] files = Directory.GetFiles(DirPath);
        for (int i = 0; i < files.Length; ++i)
        {
            if (extendName.CompareTo(GetExtentName(files[i])) != 0)
            {
                continue;
            }
            if (!File.Exists(files[i]))
            {
                GLogger.LogError("no such file");
                return;
            }
            CompressGZip(files[i], output);
        }

        output.Flush();
        output.Close();
    }

    /// <summary>
    /// Reads one header, buffers exactly that entry's bytes so compressStream ends on the next
    /// header, then inflates the buffer into the named file.
    /// </summary>
    private void DecompressGZip(System.IO.Stream compressStream, string DirPath)
    {
        string nameConvey;
        long length;
        ReadCompressInfo(compressStream, out nameConvey, out length);
        System.IO.MemoryStream memoryStream = new MemoryStream();
        CopyStreamPartly(memoryStream, compressStream, length);
        memoryStream.Seek(0, SeekOrigin.Begin);

        FileStream outputFileStream = new FileStream(GetEntryPath(DirPath, nameConvey), FileMode.Create);

        GZipStream decompressStream = new GZipStream(memoryStream, CompressionMode.Decompress);
        CopyStream(outputFileStream, decompressStream);

        decompressStream.Close();
        memoryStream.Close();
        outputFileStream.Flush();
        outputFileStream.Close();
    }
    
    /// <summary>
    /// Reads entries until the end of the file. Unlike DecompressFiles7Zip it skips no zero bytes,
    /// so entries must be contiguous.
    /// </summary>
    public void DecompressFilesGZip(string DirPath, string compressPath)
    {
        if (!File.Exists(compressPath))
        {
            GLogger.LogError("no such file");
            return;
        }
        if (!Directory.Exists(DirPath))
        {
            Directory.CreateDirectory(DirPath);
        }
        using (System.IO.FileStream input = new System.IO.FileStream(compressPath, System.IO.FileMode.Open))
        {
            while (input.Position < input.Length)
            {
                GLogger.Log("dbg test input.Position" + input.Position + " input.Length" + input.Length);
                DecompressGZip(input, DirPath);
            }


            input.Flush();
            input.Close();
        }
    }
    #endregion
}
