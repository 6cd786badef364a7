using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace DataStructure
{
    /// <summary>
    /// A pack of resources, made from a row of the pack list (its values JTokens), or filled in by
    /// the upload screen and posted with getAddPackUrlPart and getAddPackPars.
    /// </summary>
    public class ResPack
    {
        public int Id;
        public string Name = "";
        public int Type;
        public string Msg = "";
        public string PicMD5 = "";
        public int DownCount;
        public int ResCount;
        public Hashtable ResList = new Hashtable();
        public List<int> TidList = new List<int>();

        public ResPack()
        {
        }

        public ResPack(Hashtable row)
        {
            Id = (int)WebClass.JPropertyToObj(row["id"], typeof(int));
            Name = (string)WebClass.JPropertyToObj(row["name"], typeof(string));
            Type = (int)WebClass.JPropertyToObj(row["type"], typeof(int));
            Msg = (string)WebClass.JPropertyToObj(row["msg"], typeof(string)) ?? "";
            PicMD5 = (string)WebClass.JPropertyToObj(row["picmd5"], typeof(string));
            DownCount = (int)WebClass.JPropertyToObj(row["downcount"], typeof(int));
            ResCount = (int)WebClass.JPropertyToObj(row["rescount"], typeof(int));
        }

        public string getAddPackUrlPart()
        {
            return WebClass.getAddPackStr();
        }

        /// <summary>
        /// The form-encoded body of the add-pack POST: name, type, message and preview MD5, with
        /// ResList as JSON and the tag ids when asked for.
        /// </summary>
        public byte[] getAddPackPars(bool withResList, bool withTags)
        {
            string pars = "name=" + Uri.EscapeDataString(Name) + "&type=" + Type
                + "&msg=" + Uri.EscapeDataString(Msg) + "&picmd5=" + PicMD5;
            if (withResList)
                pars += "&reslist=" + Uri.EscapeDataString(JsonConvert.SerializeObject(ResList));
            if (withTags)
                pars += "&tids=" + string.Join(",", TidList);
            return Encoding.UTF8.GetBytes(pars);
        }
    }
}
