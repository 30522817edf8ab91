/*
 * Decrypts a set of resource payloads into readable strings and keeps them in a static list. init
 * passes each stored byte array through MJCryptor.mDecrypt, decodes the result as UTF-8 and fills
 * message in payload order. message stays null until init has run, so callers must call init
 * before reading it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using CyleDor.MJIO;
using System.Runtime.CompilerServices;

namespace CyleDor
{
    public class MesssagingBox //Utf-8 encryped msg box (mDecrypt --> Encoding.UTF8.GetString <--)
    {
        /// <summary>
        /// The 34 constants run from 0 to 33 without gaps or repeats, and as Byte values they can
        /// never exceed 255.
        /// </summary>
        public const Byte MM_UPDATOR_ERRORPAGE          = 0;
        public const Byte MM_UPDATOR_ERRORPAGE2         = 1;
        public const Byte MM_UPDATOR_LOADAPPINFO        = 2;
        public const Byte MM_UPDATOR_FAILUPDATE         = 3;
        public const Byte MM_UPDATOR_SUCCESSUPDATE      = 4;
        public const Byte MM_PATCH_LOAD                 = 5;
        public const Byte MM_PATCH_LOADFAIL             = 6;
        public const Byte MM_PATCH_DECODING             = 7;
        public const Byte MM_PATCH_DECODINGFAIL         = 8;
        public const Byte MM_PATCH_BOXINGFAIL           = 9;
        public const Byte MM_PATCH_BOXING               = 10;
        public const Byte MM_PATCH_SUCCESSPATCH         = 11;
        public const Byte MM_LINBIN_LOAD                = 12;
        public const Byte MM_LINBIN_FAIL                = 13;
        public const Byte MM_LINBIN_SUCCESS             = 14;
        public const Byte MM_CONTROL_ERRORPAGE          = 15;
        public const Byte MM_CONTROL_ERRORPAGE2         = 16;
        public const Byte MM_CONTROL_NEEDPATCH          = 17;
        public const Byte MM_CONTROL_NEEDLINBIN         = 18;
        public const Byte MM_CONTROL_SUCCESS            = 19;
        public const Byte MM_CONNECT_NOT_INITIALIZE     = 20;
        public const Byte MM_CONNECT_MAXCLIENT          = 21;
        public const Byte MM_CONNECT_INVALIDDATA        = 22;
        public const Byte MM_PATH_32                    = 23;
        public const Byte MM_PATH_64                    = 24;
        public const Byte MM_PATH_BASE                  = 25;
        public const Byte MM_DW_AGENT                   = 26;
        public const Byte MM_DW_HEADER                  = 27;
        public const Byte MM_UPDATOR_LOADSERVINFO       = 28;
        public const Byte MM_UPDATOR_COMPLETEDLOAD      = 29;
        public const Byte MM_FASTPING_DOWNLOAD          = 30;
        public const Byte MM_FASTPING_COMPLETED         = 31;
        public const Byte MM_FASTPING_FAIL              = 32;
        public const Byte MM_UPDATOR_DELETECOOKIE       = 33;

        /// <summary>
        /// Each call builds a new list and replaces any earlier one. NoInlining keeps this as a
        /// separate call instead of letting the JIT fold it into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void init()
        {
            // Capacity is preset to the payload count. An empty Payloads gives an empty list, and
            // a null Payloads throws here before message is assigned.
            message = new List<string>(Payloads.Length);
            foreach(byte[] x in Payloads)
            {
                // Entries keep payload order, so message[i] is the decoded text of Payloads[i]. An
                // exception from mDecrypt stops the loop and leaves message holding only the
                // entries added before it.
                message.Add(Encoding.UTF8.GetString(MJCryptor.mDecrypt(x)));
            }
        }

        public static List<string> message;
        /// <summary>
        /// Set from the resources when the class is first initialized. init reads this field at
        /// each call, so assigning another array before init changes which texts are loaded.
        /// </summary>
        public static byte[][] Payloads = global::CyleDor.Properties.Resources.MessagePayloads;
    }
}
