using System;
using System.IO;

namespace csMSX2
{
    // The ROM images as the text that MSX_Init.cs reads: byte n as two hex digits at character
    // n*3+1, one separator between bytes. They come from C-BIOS, the free MSX BIOS.
    public static partial class MSX_Init
    {
        // Folder of the C-BIOS images (Debian's package cbios).
        public static string gs_ROM_PATH = "/usr/share/cbios";

        private static string gs_Get_ROM_TEXT(string strFile, int iOffset)
        {
            return BitConverter.ToString(File.ReadAllBytes(Path.Combine(gs_ROM_PATH, strFile)), iOffset, 16384);
        }

        private static string gs_Get_MSX1_BIOS() { return gs_Get_ROM_TEXT("cbios_main_msx1.rom", 0); }
        private static string gs_Get_MSX1_BASIC() { return gs_Get_ROM_TEXT("cbios_main_msx1.rom", 16384); }
        private static string gs_Get_MSX2_BIOS() { return gs_Get_ROM_TEXT("cbios_main_msx2.rom", 0); }
        private static string gs_Get_MSX2_BASIC() { return gs_Get_ROM_TEXT("cbios_main_msx2.rom", 16384); }
        private static string gs_Get_MSX2X_BIOS() { return gs_Get_ROM_TEXT("cbios_sub.rom", 0); }
        private static string gs_Get_MSX_DISK() { return gs_Get_ROM_TEXT("cbios_disk.rom", 0); }
    }
}
