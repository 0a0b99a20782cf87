namespace ZalleFen
{
    /// <summary>
    /// The tester that this program drives (type 7). It uses CommonLL17's register map, whose
    /// parameter block holds every field that the parameter window shows.
    /// </summary>
    internal class CommonFENRIVIO : CommonLL17
    {
        public CommonFENRIVIO(int nType)
            : base(nType)
        {
        }
    }
}
