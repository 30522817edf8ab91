namespace CyleDor.MJFileInfo
{
    /// <summary>
    /// The fast-ping tool named by the list.
    /// </summary>
    public class MJFastPing : MJFileInfo
    {
    }
}
