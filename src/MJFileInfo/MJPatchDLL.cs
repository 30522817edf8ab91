namespace CyleDor.MJFileInfo
{
    /// <summary>
    /// The patch DLL named by the list.
    /// </summary>
    public class MJPatchDLL : MJFileInfo
    {
    }
}
