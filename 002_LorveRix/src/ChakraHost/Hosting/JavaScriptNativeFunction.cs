/*
 * Declares the signature of host functions callable from script; the arguments marshal as an array
 * whose length comes from argumentCount, and isConstructCall marshals as a one-byte bool.
 */
using System.Runtime.InteropServices;

namespace ChakraHost.Hosting
{
    public delegate JavaScriptValue JavaScriptNativeFunction(JavaScriptValue callee, [MarshalAs(UnmanagedType.U1)] bool isConstructCall, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] JavaScriptValue[] arguments, ushort argumentCount, nint callbackData);
}
