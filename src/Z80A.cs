/*
 * Holds the Z80 register state as static fields and the helpers for CB-prefixed bit operations.
 * Each rotate or shift works out an untruncated result and an outgoing carry bit, then passes both
 * to gt_SHIFT_RESULT, which writes the byte back through ref and rebuilds F. BIT changes only
 * flags, while RES and SET change only the byte. The caller passes either a register or a copied
 * memory byte by ref.
 */
namespace csMSX2
{
    public static class Z80A
    {
        // Flag bits of Z80A_REG_F.
        private const byte FLAG_C = 0x01;
        private const byte FLAG_N = 0x02;
        private const byte FLAG_PV = 0x04;
        private const byte FLAG_H = 0x10;
        private const byte FLAG_Z = 0x40;
        private const byte FLAG_S = 0x80;

        public static byte Z80A_REG_A, Z80A_REG_F, Z80A_REG_B, Z80A_REG_C, Z80A_REG_D, Z80A_REG_E, Z80A_REG_H, Z80A_REG_L;
        public static ushort Z80A_REG_PC;

        public static ushort GET_Z80A_REG_HL()
        {
            // H is the high byte: H=C1h, L=00h gives C100h.
            return (ushort)(Z80A_REG_H * 256 + Z80A_REG_L);
        }

        // Li_MODE is 0 at every caller.
        public static void EXEC_Z80A_ADD_PC(int Li_LEN, int Li_MODE)
        {
            // The ushort cast wraps: FFFFh + 2 gives 0001h.
            Z80A_REG_PC = (ushort)(Z80A_REG_PC + Li_LEN);
        }

        // Stores a rotate or shift result and sets S, Z, P/V from it and C from bit 0 of Li_CARRY; H and N reset.
        private static void gt_SHIFT_RESULT(ref byte Lb_VALUE, int Li_RESULT, int Li_CARRY)
        {
            byte Lb_RESULT = (byte)Li_RESULT;
            // Folds halves, then quarters, then pairs so bit 0 holds the parity of all eight bits:
            // 81h gives 89h, ABh, FEh, so bit 0 is 0 (even) and P/V is set.
            int Li_BITS = Lb_RESULT ^ (Lb_RESULT >> 4);
            Li_BITS ^= Li_BITS >> 2;
            Li_BITS ^= Li_BITS >> 1;
            Lb_VALUE = Lb_RESULT;
            // F is rebuilt whole, so H, N and bits 3 and 5 end up clear; only bit 0 of Li_CARRY
            // counts, which lets RRC, SRA and SRL pass the whole byte.
            Z80A_REG_F = (byte)((Lb_RESULT & FLAG_S) | (Lb_RESULT == 0 ? FLAG_Z : 0) | ((Li_BITS & 1) == 0 ? FLAG_PV : 0) | (Li_CARRY & 1));
        }

        // Li_MODE is 0 at every caller (the CB form) in the four rotates.
        public static void gt_RLC(ref byte Lb_VALUE, int Li_MODE)
        {
            // 81h gives 102h|01h = 103h, cut to 03h, with carry 1.
            gt_SHIFT_RESULT(ref Lb_VALUE, (Lb_VALUE << 1) | (Lb_VALUE >> 7), Lb_VALUE >> 7);
        }

        public static void gt_RRC(ref byte Lb_VALUE, int Li_MODE)
        {
            gt_SHIFT_RESULT(ref Lb_VALUE, (Lb_VALUE >> 1) | (Lb_VALUE << 7), Lb_VALUE);
        }

        public static void gt_RL(ref byte Lb_VALUE, int Li_MODE)
        {
            // The old carry is read from F before gt_SHIFT_RESULT overwrites it.
            gt_SHIFT_RESULT(ref Lb_VALUE, (Lb_VALUE << 1) | (Z80A_REG_F & FLAG_C), Lb_VALUE >> 7);
        }

        public static void gt_RR(ref byte Lb_VALUE, int Li_MODE)
        {
            gt_SHIFT_RESULT(ref Lb_VALUE, (Lb_VALUE >> 1) | ((Z80A_REG_F & FLAG_C) << 7), Lb_VALUE);
        }

        public static void gt_SLA(ref byte Lb_VALUE)
        {
            gt_SHIFT_RESULT(ref Lb_VALUE, Lb_VALUE << 1, Lb_VALUE >> 7);
        }

        public static void gt_SRA(ref byte Lb_VALUE)
        {
            // 81h gives 40h|80h = C0h, carry 1.
            gt_SHIFT_RESULT(ref Lb_VALUE, (Lb_VALUE >> 1) | (Lb_VALUE & 0x80), Lb_VALUE);
        }

        public static void gt_SLL(ref byte Lb_VALUE)
        {
            gt_SHIFT_RESULT(ref Lb_VALUE, (Lb_VALUE << 1) | 1, Lb_VALUE >> 7);
        }

        public static void gt_SRL(ref byte Lb_VALUE)
        {
            gt_SHIFT_RESULT(ref Lb_VALUE, Lb_VALUE >> 1, Lb_VALUE);
        }

        public static void gt_BIT(int Li_BIT, byte Lb_VALUE)
        {
            // S, P/V, C and bits 3 and 5 are kept; with D=08h, bit 3 is set, so Z stays clear.
            Z80A_REG_F = (byte)((Z80A_REG_F & ~(FLAG_Z | FLAG_N)) | FLAG_H | (((Lb_VALUE >> Li_BIT) & 1) == 0 ? FLAG_Z : 0));
        }

        public static void gt_RES(int Li_BIT, ref byte Lb_VALUE)
        {
            // Bit 3 of FFh gives F7h.
            Lb_VALUE = (byte)(Lb_VALUE & ~(1 << Li_BIT));
        }

        public static void gt_SET(int Li_BIT, ref byte Lb_VALUE)
        {
            Lb_VALUE = (byte)(Lb_VALUE | (1 << Li_BIT));
        }
    }
}
