using System;
using System.Collections;
using RENVALOR;
using RENVALOR.OSS;

namespace DataStructure
{
    /// <summary>
    /// The addresses of the resource service, built from the API base address that
    /// AsyncTaskManager.InitFromMainHandle puts in MiniOSS.API_BASE_URL.
    /// </summary>
    public static class WebClass
    {
        /// <summary>
        /// The public address base of stored objects: DOWN_URL + objectname.
        /// </summary>
        public static string DOWN_URL
        {
            get { return "http://" + MiniOSS.OSS_HOST + "/"; }
        }

        /// <summary>
        /// The hex form that the sign service takes for a name.
        /// </summary>
        public static string StrToHex(string str)
        {
            return Utils.HexEncode(str);
        }

        public static Hashtable jsonToHash(string json)
        {
            return Utils.JsonToHash(json);
        }

        public static object JPropertyToObj(object value, Type type)
        {
            return Utils.JPropertyToObj(value, type);
        }

        public static string getTypeTagList()
        {
            return MiniOSS.API_BASE_URL + "res_get_tags.php";
        }

        /// <summary>
        /// One page of a type's packs with the tag; the tag 全部 gives every pack of the type.
        /// </summary>
        public static string getPackListStr(int type, string tag, int page)
        {
            return MiniOSS.API_BASE_URL + "res_get_packs.php?type=" + type + "&tag=" + StrToHex(tag) + "&page=" + page;
        }

        public static string getResListByPidStr(int pid)
        {
            return MiniOSS.API_BASE_URL + "res_get_res.php?pid=" + pid;
        }

        public static string getAddPackStr()
        {
            return MiniOSS.API_BASE_URL + "res_add_pack.php";
        }

        public static string getUpLogStr(int id, int pid, string kind)
        {
            return MiniOSS.API_BASE_URL + "res_down_log.php?id=" + id + "&pid=" + pid + "&kind=" + StrToHex(kind);
        }

        public static string getUserAddRecordStr(string session, string type, string name, string version)
        {
            return MiniOSS.API_BASE_URL + "res_add_record.php?sessionid=" + session + "&type=" + type
                + "&name=" + StrToHex(name) + "&version=" + version;
        }
    }
}
