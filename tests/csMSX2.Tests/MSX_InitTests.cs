/*
 * Checks each ROM loader by reading the same files from gs_ROM_PATH and comparing them byte for
 * byte with the slot array. The ROM files must exist at that path. All tests share the static MEM.
 */
using System.IO;
using csMSX2;
using Xunit;

namespace csMSX2.Tests
{
    public class MSX_InitTests
    {
        static void AssertSlotHolds(int iSlot, int iStart, string strFile, int iOffset)
        {
            byte[] bROM = File.ReadAllBytes(Path.Combine(MSX_Init.gs_ROM_PATH, strFile));
            // One 16 KB page; iOffset 16384 selects the second page of a main ROM file.
            for (int i = 0; i < 16384; i++)
            {
                Assert.Equal(bROM[iOffset + i], MEM.MSX_MEM[iSlot, iStart + i]);
            }
        }

        [Fact]
        public void Msx1RomFillsSlot0Pages0And1()
        {
            MSX_Init.Get_MSX1_ROM();
            AssertSlotHolds(0, 0x0000, "cbios_main_msx1.rom", 0);
            AssertSlotHolds(0, 0x4000, "cbios_main_msx1.rom", 16384);
        }

        [Fact]
        public void Msx2RomFillsSlot0AndTheSubRomSlot3()
        {
            MSX_Init.Get_MSX2_ROM();
            AssertSlotHolds(0, 0x0000, "cbios_main_msx2.rom", 0);
            AssertSlotHolds(0, 0x4000, "cbios_main_msx2.rom", 16384);
            AssertSlotHolds(3, 0x0000, "cbios_sub.rom", 0);
        }

        [Fact]
        public void DiskRomFillsSlot3Page1AndLeavesTheSubRom()
        {
            // The MSX2 load comes first so the sub-ROM is present when the disk ROM goes into page
            // 1 of the same slot.
            MSX_Init.Get_MSX2_ROM();
            MSX_Init.Get_MSX_DISK_ROM();
            AssertSlotHolds(3, 0x4000, "cbios_disk.rom", 0);
            AssertSlotHolds(3, 0x0000, "cbios_sub.rom", 0);
        }
    }
}
