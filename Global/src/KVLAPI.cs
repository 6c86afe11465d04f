/*
 * Declares the cdecl entry points of the native kvllib library, the callback type it uses to
 * report request results, and conversions between algorithm ids and display names. Callers read
 * the version, initialize the connection and register one callback, then send requests with an
 * unmanaged payload pointer. Results are reported back through the registered delegate.
 */
namespace Global
{
    using System;
    using System.Runtime.InteropServices;

    public class KVLAPI
    {
        private const string libPath = "kvllib.dll";

        /// <summary>
        /// Returns a pointer to a native string, which the controller reads as ANSI text.
        /// </summary>
        [DllImport(libPath, CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr Kvl_GetVersion();
        [DllImport(libPath, CallingConvention=CallingConvention.Cdecl)]
        public static extern int Kvl_Init(string ip = "", uint port = 0);
        /// <summary>
        /// data points to a message-specific struct, or is IntPtr.Zero for messages without a
        /// payload.
        /// </summary>
        [DllImport(libPath, EntryPoint="Kvl_SendRequest", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Kvl_SendRequest(UniKVLMessageType type, IntPtr data);

        [DllImport(libPath, ExactSpelling=true, SetLastError=true, CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
        public static extern void Kvl_SetCallback_SendRequest(UC_CALLBACK_REQUEST_RESULT callback);
        /// <summary>
        /// Unknown values fall back to the localized unencrypted label, the same text returned for
        /// Unencrypted itself.
        /// </summary>
        public static string AlgorithmIDTypeToString(AlgorithmIDType type)
        {
            if (type == AlgorithmIDType.AlgorithmIDType_Unencrypted)
            {
                return Global.Properties.Resources.P_Unencrypted;
            }
            if (type == AlgorithmIDType.AlgorithmIDType_DES)
            {
                return "DES";
            }
            if (type == AlgorithmIDType.AlgorithmIDType_AES128)
            {
                return "AES-128";
            }
            if (type == AlgorithmIDType.AlgorithmIDType_AES256)
            {
                return "AES-256";
            }
            if (type == AlgorithmIDType.AlgorithmIDType_URC4)
            {
                return "URC4";
            }
            return Global.Properties.Resources.P_Unencrypted;
        }

        /// <summary>
        /// Case-insensitive inverse of AlgorithmIDTypeToString through ToUpper. Null, empty and
        /// unrecognized text all yield Unencrypted, including the localized unencrypted label, so
        /// that label still round-trips to Unencrypted.
        /// </summary>
        public static AlgorithmIDType StringToAlgorithmIDType(string type)
        {
            if (string.IsNullOrEmpty(type))
            {
                return AlgorithmIDType.AlgorithmIDType_Unencrypted;
            }
            string str = type.ToUpper();
            if (str == "DES")
            {
                return AlgorithmIDType.AlgorithmIDType_DES;
            }
            if (str == "AES-128")
            {
                return AlgorithmIDType.AlgorithmIDType_AES128;
            }
            if (str == "AES-256")
            {
                return AlgorithmIDType.AlgorithmIDType_AES256;
            }
            if (str == "URC4")
            {
                return AlgorithmIDType.AlgorithmIDType_URC4;
            }
            return AlgorithmIDType.AlgorithmIDType_Unencrypted;
        }

        /// <summary>
        /// Must match the native callback signature and calling convention, and the delegate
        /// instance must stay referenced while it is registered.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UC_CALLBACK_REQUEST_RESULT(int reqId, UniKVLMessageType type, UniKVLErrorCode errorCode, IntPtr data);
    }
}
