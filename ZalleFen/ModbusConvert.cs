/*
 * Converts between byte arrays and structs through interop marshalling, so the byte order and
 * layout are exactly those of the struct's marshalled form. No byte swapping is done here.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalleFen
{
    /// <summary>
    /// Copies a marshalled struct to and from the bytes of a register block.
    /// </summary>
    public class ModbusConvert
    {
        public static T ByteArrayToStruct<T>(byte[] byData) where T : struct
        {
            // The array is pinned so the garbage collector cannot move it while PtrToStructure
            // reads it. byData must hold at least Marshal.SizeOf(T) bytes.
            GCHandle handle = GCHandle.Alloc(byData, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }

        public static byte[] StructToByteArray<T>(T structData) where T : struct
        {
            int iSize = Marshal.SizeOf(typeof(T));
            byte[] byData = new byte[iSize];
            IntPtr ptr = Marshal.AllocHGlobal(iSize);
            try
            {
                // fDeleteOld is false because the fresh buffer holds no earlier structure to
                // release.
                Marshal.StructureToPtr(structData, ptr, false);
                Marshal.Copy(ptr, byData, 0, iSize);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return byData;
        }
    }
}
