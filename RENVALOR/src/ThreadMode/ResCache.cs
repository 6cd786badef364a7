/*
 * A disk cache keyed by name, where the key, lowercased on save, is the file name. Files live in a
 * fixed folder under the user's ApplicationData directory, which getSavePath creates on demand at
 * every call. Add_Image writes raw bytes, while Get_Image and Get_Byte return null when the file
 * is missing or cannot be read. The stream helpers close their files in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;

namespace ThreadMode
{
    public class ResCache
    {
        //添加图片缓存
        public static void Add_Image(string key, byte[] image)
        {
            // Overwrites any entry with the same key; key "Icon.PNG" is stored as "icon.png".
            // ByteToFile returns false on failure rather than throwing.
            var savePath = getSavePath();
            ByteToFile(savePath + key.ToLower(), image);
        }

        //获取图片缓存
        public static Image Get_Image(string key)
        {
            var savePath = getSavePath();
            if (File.Exists(savePath + key.ToLower()))
            {
                return loadImage(savePath + key);
            }
            else return null;
        }

        //获取字节缓存
        public static byte[] Get_Byte(string key)
        {
            var savePath = getSavePath();
            if (File.Exists(savePath + key.ToLower()))
            {
                return FileToByte(savePath + key);
            }
            else return null;
        }

        /// <summary>
        /// Appends the cache folder to ApplicationData and makes sure it exists. The trailing
        /// backslash lets callers append the key directly.
        /// </summary>
        public static string getSavePath()
        {
            String storePath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            storePath = storePath + @"\66RPG\AVGOrange\";
            BuildDir(storePath);
            return storePath;
        }

        static public bool ByteToFile(string file, byte[] bytes)
        {
            FileStream fs = null;
            try
            {
                // FileMode.Create truncates an existing file, so rewriting a key fully replaces
                // its old content.
                fs = new FileStream(file, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                fs.Write(bytes, 0, bytes.Length);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (fs != null) fs.Close();
            }

        }

        static public byte[] FileToByte(string file)
        {
            FileStream filestream = null;
            try
            {
                filestream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                long fsLength = filestream.Length;
                // A length beyond the Int32 range fails the parse, and the method returns null.
                byte[] bytes = new byte[Int32.Parse(fsLength.ToString())];
                filestream.Read(bytes, 0, int.Parse(filestream.Length.ToString()));
                return bytes;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (filestream != null) filestream.Close();
            }
        }

        public static Image loadImage(string path)
        {
            Stream stream = null;
            try
            {
                stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The image reads its stream for as long as it lives, so it gets a copy in memory
                // and the file is closed below.
                MemoryStream memory = new MemoryStream();
                stream.CopyTo(memory);
                Image img = Image.FromStream(memory);
                return img;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (stream != null) stream.Close();
            }
        }

        /// <summary>
        /// Returns false instead of throwing when creation fails; CreateDirectory also creates any
        /// missing parent folders.
        /// </summary>
        public static bool BuildDir(string Path)
        {
            try
            {
                if (!Directory.Exists(Path))
                    Directory.CreateDirectory(Path);

                return true;
            }
            catch
            {
                return false;
            }
        }

        //byte[] 转bitmap
        public static Bitmap BytesToBitmap(byte[] bytes)
        {
            try
            {
                // The stream stays open: the bitmap reads it for as long as it lives.
                MemoryStream ms = new MemoryStream(bytes);
                Bitmap bit = (Bitmap)Image.FromStream(ms);
                return bit;
            }
            catch
            {
                // Bytes that cannot be decoded, including a null array, yield a 1x1 bitmap instead
                // of null, so callers always get an image object.
                return new Bitmap(1, 1);
            }

        }
    }
}
