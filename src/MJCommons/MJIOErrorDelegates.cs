/*
 * Declares a void error callback signature that receives the Exception as its only argument.
 */
using System;

namespace CyleDor.MJCommons
{
    public delegate void onIOError(Exception e);
}
