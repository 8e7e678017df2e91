/*
 * Draws eight buttons each frame, and each button runs one encode, decode, compress or decompress
 * call on the shared CompressTool against fixed paths under one directory, filtered to xml where
 * the call takes an extension.
 */
using UnityEngine;

public class TestCompress : MonoBehaviour {
    /// <summary>
    /// The trailing separator is required, because every path here is built by concatenation.
    /// </summary>
    private string dirPath = "/Users/devuser/Desktop/TestCompress/";
    private string compressFile = "/Users/devuser/Desktop/TestCompress/compress.zip";
    /// <summary>
    /// Given without a dot, because GetExtentName returns the text after the last dot.
    /// </summary>
    private string extentName = "xml";
    void OnGUI()
    {
        if (GUI.Button(new Rect(10, 50, 120, 40), "encode"))
        {
            CompressTool.GetInstance().EncodeFiles(dirPath, dirPath + "Encode/",extentName);
        }
        if (GUI.Button(new Rect(150, 50, 120, 40), "encodeSingle"))
        {
            // The Encode folder must already exist, because the single-file calls do not create
            // directories.
            CompressTool.GetInstance().EncodeSingleFile(dirPath + "buyCornConfig.xml", dirPath + "Encode/buycornConfig.dx");
        }
        if (GUI.Button(new Rect(10, 100, 120, 40), "decode"))
        {
            CompressTool.GetInstance().DecodeFiles(dirPath + "Encode/", dirPath + "Decode/", extentName);
        }
        if (GUI.Button(new Rect(150, 100, 120, 40), "decodeSingle"))
        {
            CompressTool.GetInstance().DecodeSingleFile(dirPath + "Encode/buycornConfig.dx", dirPath + "Decode/buycornConfig.xml");
        }


        // The archive sits inside dirPath but ends in zip, so the xml filter keeps it out of its
        // own contents.
        if (GUI.Button(new Rect(10, 150, 120, 40), "compress"))
        {
            CompressTool.GetInstance().CompressFiles7Zip(dirPath, compressFile, extentName);
        }
        if (GUI.Button(new Rect(150, 150, 120, 40), "compressSingle"))
        {
            CompressTool.GetInstance().CompressSingleFile7Zip(dirPath + "buyCornConfig.xml", dirPath + "TestSingle/buyCornConfig.zip");
        }


        if (GUI.Button(new Rect(10, 200, 120, 40), "decompress"))
        {
            // DecompressFiles7Zip creates the Decompress folder if it is missing.
            CompressTool.GetInstance().DecompressFiles7Zip(compressFile, dirPath + "Decompress/");
        }
        if (GUI.Button(new Rect(150, 200, 120, 40), "decompressSingle"))
        {
            // The TestSingle folder must already exist, which the compressSingle button also
            // requires.
            CompressTool.GetInstance().DecompressSingleFile7Zip(dirPath + "TestSingle/buyCornConfig.zip", dirPath + "TestSingle/");
        }

    }
}
