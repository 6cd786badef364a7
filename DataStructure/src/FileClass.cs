/*
 * Static helpers for path strings, whole-file byte I/O, image loading and saving, and file
 * hashing. getFilePath, getEndFolder and getFileName split on the last '\\' or '/', so they accept
 * either separator. The I/O helpers catch every exception and report failure as null, false or ""
 * instead of throwing. loadImage resolves a name given without an extension through fileNameSet,
 * refuses GIF files, and returns an Image built from an in-memory copy. SaveImageJpg and
 * SaveImagePng create the target folder through getFilePath and BuildDir before saving.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using RENVALOR.AsyncTask;
using RENVALOR.AsyncTaskEvent;


namespace DataStructure
{
    public static class FileClass
    {

       // 创建目录
        public static bool BuildDir(string Path)
        {
            // Returns true if the folder already existed or was created, including intermediate
            // folders. Null or "" makes CreateDirectory throw and returns false; this is what
            // happens when the save helpers get a bare file name.
            try
            {
                if (!Directory.Exists(Path))
                {
                    Directory.CreateDirectory(Path);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        // 取得文件的路径.xxx
        public static string getFilePath(string file)
        {
            //去掉文件名， 只剩路径
            if (file.LastIndexOfAny(new[] { '\\', '/' }) < 0)
            {
                // With no separator the result is "", for example "a.txt" gives "". Otherwise the
                // result drops the last separator too, so "C:\\x\\y.png" gives "C:\\x".
                return "";
            }

            return file.Substring(0, file.LastIndexOfAny(new[] { '\\', '/' }));
        }

        // 取得最后一个文件夹的名字.......\\aaa
        public static string getEndFolder(string path)
        {
            // Whole string when there is no separator, since LastIndexOfAny gives -1 and the
            // substring starts at 0.
            return path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }

        // 取得文件的文件名    ..\\aaa.txt
        public static string getFileName(string file)
        {
            // Null and "" give "", and a path ending in a separator also gives "". For example,
            // "dir/aaa.txt" gives "aaa.txt".
            if (file == null || file == "") return "";
            return file.Substring(file.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }

        // 取得文件的后缀 ..\\aaa.txt
        public static string getEndFile(string file)
        {
            // With no dot, LastIndexOf returns -1 and the whole string comes back. "a.tar.gz"
            // gives "gz", and a dot in a folder name, as in "d.x\\f", gives "x\\f". Null throws.
            return file.Substring(file.LastIndexOf(".") + 1);
        }


		// 读取文件为byte[]
        public static byte[] FileToByte(string file)
        {
            FileStream Open_Stream = null;
            try
            {
                // 打开文件
                Open_Stream = new FileStream(file, FileMode.Open,
                    FileAccess.Read,
                    FileShare.Read);

                //读取该文件的字节流
                long bytesSize = Open_Stream.Length;
                // The length is converted to int through a string, so a file longer than
                // int.MaxValue makes int.Parse throw, and the catch returns null.
                byte[] bytes = new byte[int.Parse(bytesSize.ToString())];
                Open_Stream.Read(bytes, 0, int.Parse(Open_Stream.Length.ToString()));
                return bytes;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (Open_Stream != null)
                    Open_Stream.Close();
            }
        }

        /// <summary>
        /// FileMode.Create truncates an existing file, so the file holds exactly bytes afterwards.
        /// The folder must already exist, and null bytes return false.
        /// </summary>
        public static bool ByteToFile(string file, byte[] bytes)
        {
            FileStream Open_Stream = null;
            try
            {
                // 打开文件
                Open_Stream = new FileStream(file, FileMode.Create,
                    FileAccess.ReadWrite,
                    FileShare.Read);
                Open_Stream.Write(bytes, 0, bytes.Length);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (Open_Stream != null)
                    Open_Stream.Close();
            }
        }

		
		// 从文件中读取一张图片
        public static System.Drawing.Image loadImage(string path)
        {
            // When the exact path is missing, fileNameSet may find it with an image extension
            // added. The same lookup runs twice here and gives the same answer unless files change
            // in between.
            if (!File.Exists(path))
            {
                if (!File.Exists(fileNameSet(path)))
                {
                    return null;
                }
                else
                {
                    path = fileNameSet(path);    
                }

            }


            System.IO.Stream stream = null;            
            try
            {
                stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);

				// 通过前六个字节来判断是否是GIF，过滤掉
            
                BinaryReader br = new BinaryReader(stream);

                byte[] byImg = br.ReadBytes(6);

                string strTmpImg = Encoding.ASCII.GetString(byImg);

                // The first six bytes are compared with the two GIF signatures. A shorter file
                // reads fewer bytes and never matches. A GIF returns null, just like a missing
                // file or a read failure, so callers cannot tell these cases apart.
                if (strTmpImg == "GIF89a" || strTmpImg == "GIF87a")
                {
                    return null;
                }

                // Rewinds so the in-memory copy includes the six header bytes already read.
                stream.Seek(0, SeekOrigin.Begin); 

                // The image reads its stream for as long as it lives, so it gets a copy in memory
                // and the file is closed below.
                MemoryStream memory = new MemoryStream();
                stream.CopyTo(memory);
                Image image = Image.FromStream(memory);

				return image;

            }
            catch
            {
                return null;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }  

		// 返回存在的文件名
        private static string fileNameSet(string filename)
        {
            // Null gives "", and File.Exists("") is false, so loadImage returns null for a null
            // path.
            if (filename == null) return "";

			// filename.jpg 是可以直接加载的（已带三个字母的后缀）
            if (filename.LastIndexOf(".") == filename.Length - 4)
            {
                return filename;
            }
            

			string[] s = { ".png", ".jpg", ".bmp"};
            foreach (String tmp in s)
            {
                if (File.Exists(filename + tmp))
                {
                    return filename + tmp;
                }
            }   
            return filename;
        }


		// 把图片加载后保存为图片格式(JPG)
        public static bool SaveImageJpg(System.Drawing.Image image, string path)
        {
            try
            {
                // path is given without an extension, and ".jpg" is appended. The BuildDir result
                // is ignored, so a failure surfaces as a Save exception and false. For example,
                // "out\\pic" creates "out" and saves "out\\pic.jpg", with backslashes turned into
                // the platform separator.
                BuildDir(getFilePath(path));
                image.Save((path + ".jpg").Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Jpeg);
                return true;
            }
            catch
            {
                return false;
            }
        }

		// 把图片加载后保存为图片格式(PNG)
        public static bool SaveImagePng(System.Drawing.Image image, string path)
        {
            try
            {
                BuildDir(getFilePath(path));
                // Same steps as SaveImageJpg, with ".png" appended and PNG encoding.
                image.Save((path + ".png").Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Png);
                return true;
            }
            catch
            {
                return false;
            }
        }


      

		// 从文件计算出MD5值
        public static string GetMD5HashFromFile(string fileName)
        {
            FileStream file = null;
            try
            {
                // A missing or locked file returns "" rather than throwing. A successful hash is
                // 32 lowercase hex characters, two per hash byte.
                file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch
            {
                
                return "";
            }
            finally
            {
                if (file != null)
                    file.Close();
            }
        }


    }

}
