/*
 * Declares the entry points of the native radio library and the delegate types of its callbacks;
 * the library is loaded the first time one of them is called. A delegate handed to a SetCallback
 * function is held natively only as a function pointer, so the caller has to keep a managed
 * reference to it for as long as the library may call back. String parameters are marshaled as
 * ANSI, the DllImport default.
 */
using System;
using System.Runtime.InteropServices;

namespace Global.FenleRo
{
    /// <summary>
    /// P/Invoke surface over the native radio library. Every entry point and callback uses the C
    /// calling convention; callbacks arrive on the library's own thread.
    /// </summary>
    public static class FenleRo
    {
        /// <summary>
        /// Resolved through the Windows DLL search order, which starts in the program's folder.
        /// </summary>
        private const string libPath = "UniRadio.dll";

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UC_CALLBACK_CONNECT(int clientId, UniConnectStatus status);

        /// <summary>
        /// dataType tells how the block behind data is to be read.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UC_CALLBACK_RADIOLOCAL_INFO(int clientId, int reqId, UniDataType dataType, UniErrorCode errorCode, IntPtr data);

        /// <summary>
        /// A single signature serves both the send-data and the control-request results.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void UC_CALLBACK_REQUEST_RESULT(int clientId, int reqId, UniErrorCode errorCode);

        /// <summary>
        /// Returns a native pointer, not a managed string, so the caller converts it with Marshal.
        /// </summary>
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr UniRadio_getVersion();
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int UniRadio_Init();
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void UniRadio_SetCallback_ConnectResult(UC_CALLBACK_CONNECT callback);
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void UniRadio_SetCallback_RadioLocalInfo(UC_CALLBACK_RADIOLOCAL_INFO callback);
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void UniRadio_SetCallback_SendDataResult(UC_CALLBACK_REQUEST_RESULT callback);
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void UniRadio_SetCallback_ControlRequestResult(UC_CALLBACK_REQUEST_RESULT callback);
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void UniRadio_SetRecvDefaultPath(string path);
        /// <summary>
        /// BaseFormBusiness calls this through its controller with an empty address and port 0 for
        /// the USB link.
        /// </summary>
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int UniRadio_Connect(string ip, uint port);
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int UniRadio_Disconnect(int clientId);
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int UniRadio_GetRadioLocalInfo(int clientId, UniDataType dataType, IntPtr data);
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int UniRadio_ControlRequest(int clientId, UniCommandType command, IntPtr data);
        /// <summary>
        /// The options are passed by reference, as a pointer to the caller's structure.
        /// </summary>
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int UniRadio_SendDataMsg(int clientId, UniDataType dataType, IntPtr data, ref UniSendOption option);
    }
}
