namespace DataStructure
{
    public static class ToolClass
    {
        /// <summary>
        /// The program's version, sent with the user's records.
        /// </summary>
        public const string ToolVersion = "1.0.0";
    }
}
