using System.Drawing;
using ThreadMode;

namespace DataStructure
{
    /// <summary>
    /// The program's view of the local cache of stored objects, kept by MD5.
    /// </summary>
    public class ResCacheF
    {
        public byte[] Get_Byte(string md5)
        {
            return ResCache.Get_Byte(md5);
        }

        public Image Get_Image(string md5)
        {
            return ResCache.Get_Image(md5);
        }
    }
}
