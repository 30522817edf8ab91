/*
 * Declares a void completion callback that receives an MJFileInfo instance and a boolean success
 * flag.
 */
using CyleDor.MJFileInfo;

namespace CyleDor.MJCommons
{
    public delegate void onIOCompleted(MJFileInfo.MJFileInfo fInfo, bool isSuccess);
}
