namespace csMSX2
{
    public static class MEM
    {
        // [slot, address]: the 64 KB of each of the four primary slots.
        public static byte[,] MSX_MEM = new byte[4, 65536];

        // Primary slot register (I/O port A8h): two bits a 16 KB page, page 0 in bits 1-0.
        public static byte Gb_PRIMARY_SLOT = 0;

        private static int gi_SLOT(ushort sAddress)
        {
            return (Gb_PRIMARY_SLOT >> ((sAddress >> 14) * 2)) & 3;
        }

        public static byte GET_MSX_MEMORY(ushort sAddress)
        {
            return MSX_MEM[gi_SLOT(sAddress), sAddress];
        }

        public static void PUT_MSX_MEMORY(ushort sAddress, byte bValue)
        {
            MSX_MEM[gi_SLOT(sAddress), sAddress] = bValue;
        }
    }
}
