/*
 * Copies ROM images, supplied as hex text, into MEM.MSX_MEM: each method takes a text dump from a
 * gs_Get_* call, parses 16384 bytes and writes them at a fixed first index and base address.
 * Get_MSX1_ROM and Get_MSX2_ROM both fill 0000-7FFF under first index 0, so whichever runs last
 * sets those bytes.
 */
namespace csMSX2
{
    public static partial class MSX_Init
    {

        public static void Get_MSX1_ROM()
        {
            string strROM;
            ushort sPointer;
            int intCount;

            strROM = gs_Get_MSX1_BIOS();        // MSX1 BIOS 0000-3FFF
            sPointer = 0;                       // start at 0000

            // Counting 0 through 16383 gives 16384 bytes, one block of 4000 hex addresses.
            for (intCount = 0; intCount <= 16384 - 1; intCount++)
            {
                // Each byte takes three characters of text, so byte n is the two characters from
                // position n*3+1, trimmed and parsed as hex; byte 2, for example, starts at
                // position 7.
                MEM.MSX_MEM[0, sPointer + intCount] = (byte)FN.giHex8ToInt(FN.gsTrim(FN.gsMid(strROM, (intCount * 3) + 1, 2)));
            }

            strROM = gs_Get_MSX1_BASIC();       // MSX1 BASIC 4000-7FFF
            sPointer = 16384;                   // start at 4000
            for (intCount = 0; intCount <= 16384 - 1; intCount++)
            {
                MEM.MSX_MEM[0, sPointer + intCount] = (byte)FN.giHex8ToInt(FN.gsTrim(FN.gsMid(strROM, (intCount * 3) + 1, 2)));
            }
        }

        public static void Get_MSX2_ROM()
        {
            string strROM;
            ushort sPointer;
            int intCount;

            strROM = gs_Get_MSX2_BIOS();        // MSX2 BIOS 0000-3FFF
            sPointer = 0;                       // start at 0000

            for (intCount = 0; intCount <= 16384 - 1; intCount++)
            {
                MEM.MSX_MEM[0, sPointer + intCount] = (byte)FN.giHex8ToInt(FN.gsTrim(FN.gsMid(strROM, (intCount * 3) + 1, 2)));
            }

            strROM = gs_Get_MSX2_BASIC();       // MSX2 BASIC 4000-7FFF
            sPointer = 16384;                   // start at 4000
            for (intCount = 0; intCount <= 16384 - 1; intCount++)
            {
                MEM.MSX_MEM[0, sPointer + intCount] = (byte)FN.giHex8ToInt(FN.gsTrim(FN.gsMid(strROM, (intCount * 3) + 1, 2)));
            }

            strROM = gs_Get_MSX2X_BIOS();       // MSX2X BIOS
            sPointer = 0;                       // start at 0000
            for (intCount = 0; intCount <= 16384 - 1; intCount++)
            {
                // Writing under first index 3 leaves the BIOS and BASIC just written under index 0
                // in place.
                MEM.MSX_MEM[3, sPointer + intCount] = (byte)FN.giHex8ToInt(FN.gsTrim(FN.gsMid(strROM, (intCount * 3) + 1, 2)));
            }
        }

        public static void Get_MSX_DISK_ROM()
        {
            string strROM;
            ushort sPointer;
            int intCount;

            // Load MSX_DISK

            strROM = gs_Get_MSX_DISK();                     // MSX_DISK BIOS
            sPointer = 16384;                               // start at 4000
            for (intCount = 0; intCount <= 16384-1; intCount++)
            {
                // Starting at 4000 puts this block beside the MSX2X BIOS at 0000-3FFF under the
                // same first index, not over it.
                MEM.MSX_MEM[3, sPointer + intCount] = (byte)FN.giHex8ToInt(FN.gsTrim(FN.gsMid(strROM, (intCount * 3) + 1, 2)));
            }

        }

    }
}
