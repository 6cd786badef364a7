namespace DataStructure
{
    /// <summary>
    /// A tag of a pack type: its place in the type's tag list.
    /// </summary>
    public class PackTag
    {
        public int Id;
    }

    public class UserInfo
    {
    }

    public class BackClass
    {
    }
}
