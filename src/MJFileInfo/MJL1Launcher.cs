namespace CyleDor.MJFileInfo
{
    /// <summary>
    /// The launcher named by the list.
    /// </summary>
    public class MJL1Launcher : MJFileInfo
    {
    }
}
