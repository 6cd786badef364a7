/*
 * Holds static state shared across the program: a resource cache, save paths and pack types keyed
 * by type id, the signed-in user, the main form and a tag list. initType fills typeName with type
 * ids 1 to 6. Calling initType a second time throws, because Hashtable.Add rejects a key that is
 * already present.
 */
using DataStructure;
using System.Collections;
using System.Collections.Generic;
using RENVALOR;

namespace SeldeVo.Root
{
    public class TempVar
    {
        public static ResCacheF Cache = new ResCacheF();
        public static Hashtable SavePath = new Hashtable();
        public static bool resLock = false;
        public static Hashtable typePack = new Hashtable();
        public static UserInfo uInfo;
        public static BackClass backClass = new BackClass();
        public static Main MainForm;
        public static Hashtable typeName = new Hashtable();
        public static List<PackTag> tagList;

        public static void initType()
        {
            typeName.Add(1, "背景图");
            typeName.Add(2, "立绘");
            typeName.Add(3, "音乐");
            typeName.Add(4, "音效");
            typeName.Add(5, "CG");
            typeName.Add(6, "其他素材");
        }

        /// <summary>
        /// A type with no stored path gives "". Otherwise a trailing backslash is added when
        /// missing, so "C:\res" becomes "C:\res\" and "C:\res\" is returned unchanged.
        /// </summary>
        public static string getBaseSavePath(int type)
        {
            var p = SavePath[type];
            if (p == null) return "";
            string path = p.ToString();
            if (path.Substring(path.Length - 1, 1) == "\\") return path;
            else return path + "\\";
        }
    }
}
