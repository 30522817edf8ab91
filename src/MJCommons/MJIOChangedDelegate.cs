/*
 * Declares a void callback signature that receives one integer parameter named percent.
 */
namespace CyleDor.MJCommons
{
    public delegate void onIOChanged(int percent);
}
