using System;
using System.Collections;

namespace DataStructure
{
    /// <summary>
    /// One resource of a pack, made from a row of the resource list (its values JTokens). Md5s
    /// holds md51 preview, md52 original, md53 720P, md54 540P and md55 960P.
    /// </summary>
    public class Resources : IComparable<Resources>
    {
        public int Id;
        public int PId;
        public string RName;
        public string ShowName;
        public Hashtable Md5s = new Hashtable();

        public Resources(Hashtable row)
        {
            Id = (int)WebClass.JPropertyToObj(row["id"], typeof(int));
            PId = (int)WebClass.JPropertyToObj(row["pid"], typeof(int));
            RName = (string)WebClass.JPropertyToObj(row["rname"], typeof(string));
            ShowName = RName;
            for (int i = 1; i <= 5; i++)
                Md5s["md5" + i] = WebClass.JPropertyToObj(row["md5" + i], typeof(string));
        }

        public int CompareTo(Resources other)
        {
            return Id.CompareTo(other.Id);
        }
    }
}
