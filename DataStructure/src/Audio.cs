/*
 * Plays sound through four independent AudioClass channels held in static fields. init must run
 * before any other call, because every method uses these fields directly. The path-taking play
 * methods set the channel's FileName and call Play with a volume that defaults to 80, and they
 * turn any exception into false. The byte-array BGM_Play first writes the data to a file named by
 * its MD5 hex plus an extension, in a RES folder under the user's application data, and then plays
 * that file. The helpers at the end hash bytes, check for an ID3 header and run an external
 * encoder process.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;

namespace DataStructure
{
    public class Audio
    {
        // 这3种播放类型,独立
        private static AudioClass BGM;   // 背景
        private static AudioClass BGS;
        private static AudioClass SE;

        // 这2种播放类型,独立
        private static AudioClass VOICE; // 语音

        /// <summary>
        /// Calling init again replaces all four channels with new instances; the old ones are not
        /// stopped here.
        /// </summary>
        public static void init()
        {
            BGM   = new AudioClass();
            BGS   = new AudioClass();
            SE    = new AudioClass();
            VOICE = new AudioClass();
        }

        // 循环播放指定的mp3音频文件 。
        public static bool BGM_Play(byte[] bytes, int v = 80, string end=".mp3")
        {
            // 把字节流保存为临时文件
            string md5_key = GetMD5HashFromByte(bytes) + end;            
            // The name is the 32-character lowercase MD5 hex plus end, so identical byte arrays
            // map to the same file and are not stored twice under different names. Add_MUSIC
            // lowercases the whole key when writing, and its result is not checked.
            Add_MUSIC(md5_key, bytes);


            // 播放
		    return BGM_Play(getSavePath()+md5_key, v);
		}

        public static bool BGM_Play(string path, int v = 80)
        {
            try
            {
                // FileName is assigned before Play, so if Play throws, the channel still holds the
                // new path while the method returns false.
                BGM.FileName = path;
                BGM.Play(v);
                return true;
            }
            catch
            {
                return false;
            }


        }

        // 当前是否在播放音频.
        public static bool BGM_IsPlayIng()
        {
            // Only the mPlaying state counts as playing; every other state returns false.
            if (BGM.GetState() == AudioClass.State.mPlaying)
            {
                return true;
            }

            return false;
        }


        public static bool BGS_Play(string path, int v = 80)
        {
            try
            {
                BGS.FileName = path;
                BGS.Play(v);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool SE_Play(string path, int v = 80)
        {
            try
            {
                SE.FileName = path;
                SE.Play(v);
                return true;
            }
            catch
            {
                return false;
            }

        }


        public static bool SE_Play(byte[] bytes, int v = 80)
        {
            return false;
        } 

        // 播放语音
        public static bool VOICE_Play(string path, int v = 80)
        {
            try
            {
                VOICE.FileName = path;
                VOICE.Play(v);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// The stop methods have no try block, so exceptions from AudioClass reach the caller,
        /// unlike the play methods.
        /// </summary>
        public static void BGM_Stop()
        {
            BGM.Stop();
        }


        public static void BGS_Stop()
        {
            BGS.Stop();
        }

        public static void SE_Stop()
        {
            SE.Stop();
        }

        public static void VOICE_Stop()
        {
            VOICE.Stop();
        }



        /////////////////////////////////////////////////


        private static string fileNameSet(string filename)
        {
            // A name whose last dot sits at index 3, such as "abc.mp3", is returned unchanged.
            // Otherwise ".mp3" and then ".wav" are appended and probed, the first existing file
            // wins, and the input comes back if neither exists.
            if (filename.LastIndexOf(".") == 3)
            {
                return filename;
            }


            string[] s = { ".mp3", ".wav" };
            foreach (String tmp in s)
            {
                if (File.Exists(filename + tmp))
                {
                    return filename + tmp;
                }
            }
            return filename;
        }


        private static string getSavePath()
        {
            // The path is joined with a backslash, and the directory is created on every call. A
            // BuildDir failure is not reported here; it shows up later as a failed write.
            string userPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\RES\\";
            BuildDir(userPath);

            return userPath;
        }


        private static void Add_MUSIC(string key, byte[] image)
        {
            string userPath = getSavePath();
            ByteToFile(userPath + key.ToLower(), image);
        }


       

        private static bool BuildDir(string Path)
        {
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

        private static bool ByteToFile(string file, byte[] bytes)
        {
            FileStream Open_Stream = null;
            try
            {
                // 打开文件
                Open_Stream = new FileStream(file, FileMode.OpenOrCreate,
                    FileAccess.ReadWrite,
                    FileShare.Read);
                // FileMode.OpenOrCreate writes from offset 0 without truncating. Because callers
                // name the file by the content's MD5, an existing file normally already holds the
                // same bytes.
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

        // 从字节流计算出MD5值
        public static string GetMD5HashFromByte(byte[] bytes)
        {
            try
            {
				// A null array makes MemoryStream throw, and the catch rethrows it as a plain
				// Exception; the file-based hash in FileClass returns "" instead. Each hash byte
				// becomes two lowercase hex digits, for example 0x0A becomes "0a", giving 32
				// characters in total.
				MemoryStream file = new MemoryStream(bytes); 
				System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
				byte[] retVal = md5.ComputeHash(file);
				file.Close();

				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < retVal.Length; i++)
				{
					sb.Append(retVal[i].ToString("x2"));
				}
				return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
            }

        }

        public static bool IsMp3File(string path)
        {
            // There is no try block, so a missing or locked file throws to the caller. A file
            // shorter than 3 bytes reads fewer bytes and returns false. ToUpper makes the "ID3"
            // match case-insensitive, and an MP3 without an ID3v2 tag returns false.
            FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            BinaryReader sr = new BinaryReader(file);
            byte[] h1 = sr.ReadBytes(3);  // ID3v2.x
            string tmp = Encoding.ASCII.GetString(h1).ToUpper();
            sr.Close();
            file.Close();
            if (tmp == "ID3")
            {
                return true;
            }
            return false;
        }

        public static bool CompressMusic(string path1, string path2, int lv, string StartupPath)
        {
            try
            {
                // Changes the process-wide current directory so the relative executable name
                // resolves in StartupPath. The change stays in effect after return and affects
                // every later relative path in the process.
                Environment.CurrentDirectory = StartupPath;
                Process Proc = new Process();
                Proc.StartInfo = new ProcessStartInfo();
                Proc.StartInfo.FileName = "lame.exe";
                // Paths are quoted so spaces survive. With lv 2, "a.wav" and "b.mp3" the arguments
                // are -V2 "a.wav" "b.mp3".
                Proc.StartInfo.Arguments = String.Format("-V{0} \"{1}\" \"{2}\"", lv, path1, path2);
                Proc.StartInfo.CreateNoWindow = true;
                Proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                Proc.Start();
                // Blocks the calling thread until the encoder exits, and only exit code 0 counts
                // as success.
                Proc.WaitForExit();
                int res = Proc.ExitCode;
                Proc.Dispose();

                if (res == 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
