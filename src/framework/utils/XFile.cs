/*
 * File helpers for reading and writing plain text under a directory plus file name, and for
 * serializing any T with protobuf-net to a zlib-compressed file and back. GetProtubfFile mirrors
 * SaveProtubfFile by decompressing before it deserializes, and it falls back to reading the bytes
 * as uncompressed protobuf.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.IO.Compression;
using ComponentAce.Compression.Libs.zlib;
using ProtoBuf;
using WebSocketSharp;

namespace framework.utils
{
    public class XFile
    {
        public XFile()
        {
        }

        /// <summary>
        /// Path and name are joined with "//". Any failure to open the file, not only a missing
        /// file, yields null.
        /// </summary>
        public static string LoadFile(string path, string name)
        {
            StreamReader sr = null;
            try
            {
                sr = File.OpenText(path + "//" + name);
            }
            catch (Exception e)
            {
                //路径与名称未找到文件则直接返回空  
                return null;
            }
            string line = sr.ReadToEnd(); //读TXT  
            sr.Dispose();
            return line;
        }

        /// <summary>
        /// CreateText creates or overwrites the file, and WriteLine adds a line terminator after
        /// info, so LoadFile returns info followed by a newline.
        /// </summary>
        public static void CreateFile(string path, string name, string info)
        {
            //文件流信息  
            StreamWriter sw;
            FileInfo t = new FileInfo(path + "//" + name);
            sw = t.CreateText();

            //以行的形式写入信息  
            sw.WriteLine(info);
            //关闭流  
            sw.Close();
            //销毁流  
            sw.Dispose();
        }

        /// <summary>
        /// A missing file yields default(T). If decompression or deserialization throws, the stream
        /// is rewound to the start and read as raw protobuf, so uncompressed files also load.
        /// </summary>
        public static T GetProtubfFile<T>(string path)
        {
            T instance = default(T);
            FileInfo f = new FileInfo(path);
            if (f.Exists)
            {
                FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                try
                {
                    Stream ms = Zlib.deCompressStream(fileStream);
                    ms.Position = 0;

                    instance = (T) Serializer.Deserialize<T>(ms);
                    ms.Close();
                    ms.Dispose();
                }
                catch (Exception e)
                {
                    fileStream.Position = 0;
                    instance = (T) Serializer.Deserialize<T>(fileStream);
                }

                fileStream.Close();
                fileStream.Dispose();
            }
            return instance;

        }


        /// <summary>
        /// A null path writes nothing. FileMode.Create truncates an existing file, so a shorter
        /// payload leaves no old bytes behind. The instance is serialized to memory first and then
        /// compressed into the file.
        /// </summary>
        public static void SaveProtubfFile<T>(string path, T instance)
        {
            if (path == null)
                return;
            FileInfo f = new FileInfo(path);
            FileStream fileStream;
            if (!f.Exists)
            {
                fileStream = f.Create();
            }
            else
                fileStream = f.Open(FileMode.Create);
            fileStream.Position = 0;
            using (MemoryStream ms = new MemoryStream())
            {
                Serializer.Serialize<T>(ms, instance);
                ms.Position = 0;
                Stream zipstream = Zlib.compressStream(ms);
                zipstream.Position = 0;
                zipstream.CopyTo(fileStream);
                zipstream.Close();
                zipstream.Dispose();
                ms.Close();
                ms.Dispose();
            }
            fileStream.Close();
            fileStream.Dispose();
        }
    }
}
