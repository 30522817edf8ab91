/*
 * Declares a void callback signature that passes one untyped object as its only argument.
 */
namespace CyleDor.MJCommons
{
    public delegate void onSimpleMessage(object obj);
}
