/*
 * Executes one instruction from the Z80 CB opcode table, taking the table index from the byte at
 * Z80A_REG_PC. A single static method stores a cycle charge in the shared field MSX.Gi_Z80A_CLOCK,
 * then switches over all 256 byte values. Each value goes to a rotate, shift, BIT, RES or SET
 * helper on Z80A, aimed at register B, C, D, E, H, L or A, or at the byte addressed by HL.
 * Registers are passed by reference and changed in place. Memory goes through a local copy read
 * with MEM.GET_MSX_MEMORY and stored back with MEM.PUT_MSX_MEMORY, except for BIT, which only
 * reads. Each case ends with the same call to Z80A.EXEC_Z80A_ADD_PC and returns.
 */
namespace csMSX2
{
    public static class MICB
    {
        /// <summary>
        /// The opcode byte has three fields. Bits 7-6 pick the group: 00 for rotates and shifts, 01
        /// for BIT, 10 for RES and 11 for SET. Bits 5-3 pick the rotate or shift kind, or the bit
        /// number 0-7. Bits 2-0 pick the operand in the order B, C, D, E, H, L, byte at HL, A. The
        /// switch spells out every combination as its own case rather than computing these fields,
        /// so a change to one operation must be repeated in each of its eight cases. Example: 0xA6
        /// is 10 100 110, which is RES 4 on the byte at HL.
        /// </summary>
        public static void EXEC_Z80A_CODE_CB()
        {
            // Lb_OPCODE holds the table index and is read once. Lb_LEN is the instruction length
            // in bytes and is used only as Lb_LEN - 1 in the program counter call that closes each
            // case.
            byte Lb_OPCODE, Lb_LEN;
            // Lb_DATA_1 is the working copy for the byte at HL. Every memory case that uses it
            // assigns it from memory before calling a helper, so a helper never sees the starting
            // 0. It is a local, so nothing carries over from one call to the next.
            byte Lb_DATA_1 = 0;
            // The byte is fetched from Z80A_REG_PC itself, not from PC plus an offset, and PC is
            // not moved before the switch. The only program counter change made in this method is
            // the EXEC_Z80A_ADD_PC call at the end of the chosen case.
            Lb_OPCODE = MEM.GET_MSX_MEMORY(Z80A.Z80A_REG_PC);
            // The length is two bytes for every row of this table, memory forms included, because
            // no plain CB instruction on the Z80 carries an immediate or displacement byte. No
            // case changes Lb_LEN, so this one assignment sets the argument used by all 256
            // closing calls.
            Lb_LEN = 2;
            // This is set once, before dispatch: a register operand charges 8, the byte at HL
            // (operand field 6) charges 15, and BIT on the byte at HL, which writes nothing back,
            // charges 12.
            MSX.Gi_Z80A_CLOCK = 8;
            // Worked values: 0x7C has low bits 4, so the charge stays 8. 0x46 has low bits 6 and
            // top bits 0x40, giving 12. 0x86 has low bits 6 and top bits 0x80, giving 15, and so
            // do 0x06 and 0xC6. The mask 0xC0 isolates the group, so the eight BIT forms on memory
            // (0x46, 0x4E and so on up to 0x7E) share the 12 and every other memory form gets 15.
            // Because the charge is chosen before dispatch, a memory case needs no timing code of
            // its own.
            if ((Lb_OPCODE & 7) == 6) MSX.Gi_Z80A_CLOCK = (Lb_OPCODE & 0xC0) == 0x40 ? 12 : 15;
            // A byte has exactly 256 values and every one has a case, so there is no default
            // branch. Each path ends in one of the return statements below.
            switch (Lb_OPCODE)
            {
                // Row 0x00-0x07 is RLC on the Z80. Every rotate helper in rows 0x00-0x1F is passed
                // a second argument of 0 here, for register and memory forms alike, while the
                // shift helpers from 0x20 on take only the operand.
                case 0x00:
                    // The register is a static field of Z80A passed by ref, so the helper writes
                    // its result straight into the register. Unlike the byte at HL, no copy-back
                    // step is needed.
                    Z80A.gt_RLC(ref Z80A.Z80A_REG_B, 0);
                    // This closing call is identical in all 256 cases: Lb_LEN - 1 evaluates to 1
                    // and the second argument is 0. Keeping Lb_LEN at 2 is what makes the first
                    // argument 1, so changing that single assignment changes every case at once.
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x01:
                    Z80A.gt_RLC(ref Z80A.Z80A_REG_C, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x02:
                    Z80A.gt_RLC(ref Z80A.Z80A_REG_D, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x03:
                    Z80A.gt_RLC(ref Z80A.Z80A_REG_E, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x04:
                    Z80A.gt_RLC(ref Z80A.Z80A_REG_H, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x05:
                    Z80A.gt_RLC(ref Z80A.Z80A_REG_L, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Operand field 6 selects the byte in memory at HL. Memory cases in the rotate,
                // shift, RES and SET groups all follow one pattern: read into Lb_DATA_1, let the
                // helper change the copy, then store it back to the HL address. The store must
                // come after the helper, because storing earlier would write the old value and
                // lose the result.
                case 0x06:
                    // The HL address is fetched here and again for the store instead of being held
                    // in a local. The store therefore uses whatever GET_Z80A_REG_HL returns after
                    // the helper has run.
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RLC(ref Lb_DATA_1, 0);
                    // This write-back is what makes the operation visible in emulated memory;
                    // without it only the local copy would change. It goes through
                    // MEM.PUT_MSX_MEMORY like any other store, and its cost is already part of the
                    // 15 set before the switch.
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x07:
                    // Operand field 7, register A, follows the memory slot, so in every row A is
                    // the last case, one past the HL form.
                    Z80A.gt_RLC(ref Z80A.Z80A_REG_A, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0x08-0x0F is RRC on the Z80 and repeats the row above with gt_RRC. Opcode
                // 0x08 is 00 001 000, which is kind 1 on register B.
                case 0x08:
                    Z80A.gt_RRC(ref Z80A.Z80A_REG_B, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x09:
                    Z80A.gt_RRC(ref Z80A.Z80A_REG_C, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x0A:
                    Z80A.gt_RRC(ref Z80A.Z80A_REG_D, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x0B:
                    Z80A.gt_RRC(ref Z80A.Z80A_REG_E, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x0C:
                    Z80A.gt_RRC(ref Z80A.Z80A_REG_H, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x0D:
                    Z80A.gt_RRC(ref Z80A.Z80A_REG_L, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x0E:
                    // 0x0E is 00 001 110, kind 1 with operand 6, so the RRC helper runs on the
                    // byte at HL. It uses the same read, change and store sequence and is charged
                    // 15.
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RRC(ref Lb_DATA_1, 0);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x0F:
                    Z80A.gt_RRC(ref Z80A.Z80A_REG_A, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0x10-0x17 is RL on the Z80, kind 2 of the rotate and shift group. gt_RL
                // receives the same extra 0 argument as the other rotate helpers.
                case 0x10:
                    Z80A.gt_RL(ref Z80A.Z80A_REG_B, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x11:
                    Z80A.gt_RL(ref Z80A.Z80A_REG_C, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x12:
                    Z80A.gt_RL(ref Z80A.Z80A_REG_D, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x13:
                    Z80A.gt_RL(ref Z80A.Z80A_REG_E, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x14:
                    Z80A.gt_RL(ref Z80A.Z80A_REG_H, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x15:
                    Z80A.gt_RL(ref Z80A.Z80A_REG_L, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x16:
                    // 0x16 is 00 010 110, RL on the byte at HL. Low bits 6 with top bits 0x00 give
                    // the 15-cycle charge.
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RL(ref Lb_DATA_1, 0);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x17:
                    Z80A.gt_RL(ref Z80A.Z80A_REG_A, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0x18-0x1F is RR on the Z80, kind 3. It is the last row whose helper takes
                // the second argument of 0.
                case 0x18:
                    Z80A.gt_RR(ref Z80A.Z80A_REG_B, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x19:
                    Z80A.gt_RR(ref Z80A.Z80A_REG_C, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x1A:
                    Z80A.gt_RR(ref Z80A.Z80A_REG_D, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x1B:
                    Z80A.gt_RR(ref Z80A.Z80A_REG_E, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x1C:
                    Z80A.gt_RR(ref Z80A.Z80A_REG_H, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x1D:
                    Z80A.gt_RR(ref Z80A.Z80A_REG_L, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x1E:
                    // 0x1E is 00 011 110, RR on the byte at HL, using the usual copy and
                    // store-back.
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RR(ref Lb_DATA_1, 0);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x1F:
                    Z80A.gt_RR(ref Z80A.Z80A_REG_A, 0);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0x20-0x27 is SLA on the Z80, kind 4. From here through 0x3F the helpers take
                // only the operand by reference, with no second argument.
                case 0x20:
                    Z80A.gt_SLA(ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x21:
                    Z80A.gt_SLA(ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x22:
                    Z80A.gt_SLA(ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x23:
                    Z80A.gt_SLA(ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x24:
                    Z80A.gt_SLA(ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x25:
                    Z80A.gt_SLA(ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x26:
                    // 0x26 is 00 100 110, SLA on the byte at HL, charged 15 like every memory form
                    // outside the BIT group.
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SLA(ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x27:
                    Z80A.gt_SLA(ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0x28-0x2F is SRA on the Z80, kind 5, dispatched to gt_SRA with the operand
                // by reference.
                case 0x28:
                    Z80A.gt_SRA(ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x29:
                    Z80A.gt_SRA(ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x2A:
                    Z80A.gt_SRA(ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x2B:
                    Z80A.gt_SRA(ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x2C:
                    Z80A.gt_SRA(ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x2D:
                    Z80A.gt_SRA(ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x2E:
                    // 0x2E is 00 101 110, SRA on the memory byte. The copy in Lb_DATA_1 is written
                    // back to the address fetched from HL after the helper runs.
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SRA(ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x2F:
                    Z80A.gt_SRA(ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0x30-0x37 is dispatched to gt_SLL. On the Z80 this row is undocumented, yet
                // here it costs the same cycles and the same length as the documented shift
                // rows.
                case 0x30:
                    // 0x30 decodes as 00 110 000: kind 6, operand B.
                    Z80A.gt_SLL(ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x31:
                    Z80A.gt_SLL(ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x32:
                    Z80A.gt_SLL(ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x33:
                    Z80A.gt_SLL(ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x34:
                    Z80A.gt_SLL(ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x35:
                    Z80A.gt_SLL(ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x36:
                    // The SLL memory case also copies, shifts and stores back, and charges the
                    // same 15 as the other memory shifts.
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SLL(ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x37:
                    Z80A.gt_SLL(ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0x38-0x3F is SRL on the Z80, kind 7, the last row of the rotate and shift
                // group. 0x3F, which is 00 111 111, is its final register form, on A.
                case 0x38:
                    Z80A.gt_SRL(ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x39:
                    Z80A.gt_SRL(ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x3A:
                    Z80A.gt_SRL(ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x3B:
                    Z80A.gt_SRL(ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x3C:
                    Z80A.gt_SRL(ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x3D:
                    Z80A.gt_SRL(ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x3E:
                    // 0x3E is 00 111 110, SRL on the byte at HL. It is the last memory form
                    // written back before the BIT rows begin.
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SRL(ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x3F:
                    Z80A.gt_SRL(ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Rows 0x40-0x7F are BIT. The bit number is the literal first argument and equals
                // bits 5-3 of the opcode. The register is passed by value, not by ref, so the
                // helper receives a copy and cannot change the register through this argument.
                case 0x40:
                    Z80A.gt_BIT(0, Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x41:
                    Z80A.gt_BIT(0, Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x42:
                    Z80A.gt_BIT(0, Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x43:
                    Z80A.gt_BIT(0, Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x44:
                    Z80A.gt_BIT(0, Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x45:
                    Z80A.gt_BIT(0, Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0x46 is 01 000 110, BIT 0 on the byte at HL. The byte is read straight into the
                // call and nothing is stored back, so Lb_DATA_1 is not used and memory stays as it
                // was.
                case 0x46:
                    Z80A.gt_BIT(0, MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL()));
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x47:
                    Z80A.gt_BIT(0, Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0x48-0x4F tests bit 1: 0x48 is 01 001 000, giving bit number 1 and operand
                // B. Each later BIT row adds 8 to the opcode and 1 to the bit number.
                case 0x48:
                    Z80A.gt_BIT(1, Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x49:
                    Z80A.gt_BIT(1, Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x4A:
                    Z80A.gt_BIT(1, Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x4B:
                    Z80A.gt_BIT(1, Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x4C:
                    Z80A.gt_BIT(1, Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x4D:
                    Z80A.gt_BIT(1, Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x4E:
                    Z80A.gt_BIT(1, MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL()));
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x4F:
                    Z80A.gt_BIT(1, Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0x50 is 01 010 000, BIT 2 on B. The pattern continues with the bit index equal
                // to (opcode >> 3) & 7.
                case 0x50:
                    Z80A.gt_BIT(2, Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x51:
                    Z80A.gt_BIT(2, Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x52:
                    Z80A.gt_BIT(2, Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x53:
                    Z80A.gt_BIT(2, Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x54:
                    Z80A.gt_BIT(2, Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x55:
                    Z80A.gt_BIT(2, Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x56:
                    Z80A.gt_BIT(2, MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL()));
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x57:
                    Z80A.gt_BIT(2, Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0x58 is 01 011 000, so row 0x58-0x5F tests bit 3.
                case 0x58:
                    Z80A.gt_BIT(3, Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x59:
                    Z80A.gt_BIT(3, Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x5A:
                    Z80A.gt_BIT(3, Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x5B:
                    Z80A.gt_BIT(3, Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x5C:
                    Z80A.gt_BIT(3, Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x5D:
                    Z80A.gt_BIT(3, Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0x5E is 01 011 110, BIT 3 on memory. It only reads, and is charged 12.
                case 0x5E:
                    Z80A.gt_BIT(3, MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL()));
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x5F:
                    Z80A.gt_BIT(3, Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0x60-0x67 tests bit 4: 0x60 >> 3 is 12, and 12 & 7 is 4, which matches the
                // literal passed to gt_BIT.
                case 0x60:
                    Z80A.gt_BIT(4, Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x61:
                    Z80A.gt_BIT(4, Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x62:
                    Z80A.gt_BIT(4, Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x63:
                    Z80A.gt_BIT(4, Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x64:
                    Z80A.gt_BIT(4, Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x65:
                    Z80A.gt_BIT(4, Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x66:
                    Z80A.gt_BIT(4, MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL()));
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x67:
                    Z80A.gt_BIT(4, Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0x68 is 01 101 000, so this row tests bit 5.
                case 0x68:
                    Z80A.gt_BIT(5, Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x69:
                    Z80A.gt_BIT(5, Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x6A:
                    Z80A.gt_BIT(5, Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x6B:
                    Z80A.gt_BIT(5, Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x6C:
                    Z80A.gt_BIT(5, Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x6D:
                    Z80A.gt_BIT(5, Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0x6E is BIT 5 on the byte at HL. The byte is passed by value, so this case never
                // changes memory.
                case 0x6E:
                    Z80A.gt_BIT(5, MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL()));
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x6F:
                    Z80A.gt_BIT(5, Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0x70 is 01 110 000, so this row tests bit 6.
                case 0x70:
                    Z80A.gt_BIT(6, Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x71:
                    Z80A.gt_BIT(6, Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x72:
                    Z80A.gt_BIT(6, Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x73:
                    Z80A.gt_BIT(6, Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x74:
                    Z80A.gt_BIT(6, Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x75:
                    Z80A.gt_BIT(6, Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x76:
                    Z80A.gt_BIT(6, MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL()));
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x77:
                    Z80A.gt_BIT(6, Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0x78-0x7F tests bit 7, the highest bit of a byte. 0x7F, which is 01 111 111,
                // closes the BIT group with BIT 7 on A.
                case 0x78:
                    Z80A.gt_BIT(7, Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x79:
                    Z80A.gt_BIT(7, Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x7A:
                    Z80A.gt_BIT(7, Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x7B:
                    Z80A.gt_BIT(7, Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x7C:
                    Z80A.gt_BIT(7, Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x7D:
                    Z80A.gt_BIT(7, Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0x7E is 01 111 110. Low bits 6 with top bits 0x40 give 12 cycles, and this is
                // the last read-only memory form.
                case 0x7E:
                    Z80A.gt_BIT(7, MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL()));
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x7F:
                    Z80A.gt_BIT(7, Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Rows 0x80-0xBF are RES. As in BIT, the bit number is the first argument and
                // equals bits 5-3. The operand is now passed by ref, so the helper can write the
                // changed value back.
                case 0x80:
                    Z80A.gt_RES(0, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x81:
                    Z80A.gt_RES(0, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x82:
                    Z80A.gt_RES(0, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x83:
                    Z80A.gt_RES(0, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x84:
                    Z80A.gt_RES(0, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x85:
                    Z80A.gt_RES(0, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x86:
                    // 0x86 is 10 000 110, RES 0 on the byte at HL. Unlike the BIT form at 0x46,
                    // the result must reach memory, so the copy-and-store pattern is used again
                    // and the charge is 15.
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RES(0, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x87:
                    Z80A.gt_RES(0, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0x88 is 10 001 000, so this row clears bit 1.
                case 0x88:
                    Z80A.gt_RES(1, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x89:
                    Z80A.gt_RES(1, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x8A:
                    Z80A.gt_RES(1, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x8B:
                    Z80A.gt_RES(1, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x8C:
                    Z80A.gt_RES(1, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x8D:
                    Z80A.gt_RES(1, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x8E:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RES(1, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x8F:
                    Z80A.gt_RES(1, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0x90 is 10 010 000, so this row clears bit 2.
                case 0x90:
                    Z80A.gt_RES(2, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x91:
                    Z80A.gt_RES(2, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x92:
                    Z80A.gt_RES(2, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x93:
                    Z80A.gt_RES(2, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x94:
                    Z80A.gt_RES(2, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x95:
                    Z80A.gt_RES(2, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x96:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RES(2, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x97:
                    Z80A.gt_RES(2, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0x98-0x9F: 0x98 >> 3 is 19, and 19 & 7 is 3, so bit 3.
                case 0x98:
                    Z80A.gt_RES(3, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x99:
                    Z80A.gt_RES(3, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x9A:
                    Z80A.gt_RES(3, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x9B:
                    Z80A.gt_RES(3, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x9C:
                    Z80A.gt_RES(3, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x9D:
                    Z80A.gt_RES(3, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x9E:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RES(3, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0x9F:
                    Z80A.gt_RES(3, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xA0 is 10 100 000, so this row clears bit 4.
                case 0xA0:
                    Z80A.gt_RES(4, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xA1:
                    Z80A.gt_RES(4, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xA2:
                    Z80A.gt_RES(4, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xA3:
                    Z80A.gt_RES(4, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xA4:
                    Z80A.gt_RES(4, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xA5:
                    Z80A.gt_RES(4, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xA6 is 10 100 110, RES 4 on memory. The byte is read into Lb_DATA_1, changed by
                // gt_RES and stored back to the HL address.
                case 0xA6:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RES(4, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xA7:
                    Z80A.gt_RES(4, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xA8 is 10 101 000, so this row clears bit 5.
                case 0xA8:
                    Z80A.gt_RES(5, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xA9:
                    Z80A.gt_RES(5, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xAA:
                    Z80A.gt_RES(5, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xAB:
                    Z80A.gt_RES(5, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xAC:
                    Z80A.gt_RES(5, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xAD:
                    Z80A.gt_RES(5, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xAE:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RES(5, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xAF:
                    Z80A.gt_RES(5, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xB0 is 10 110 000, so this row clears bit 6.
                case 0xB0:
                    Z80A.gt_RES(6, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xB1:
                    Z80A.gt_RES(6, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xB2:
                    Z80A.gt_RES(6, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xB3:
                    Z80A.gt_RES(6, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xB4:
                    Z80A.gt_RES(6, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xB5:
                    Z80A.gt_RES(6, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xB6:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RES(6, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xB7:
                    Z80A.gt_RES(6, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Row 0xB8-0xBF clears bit 7. 0xBF, which is 10 111 111, is the last RES case.
                case 0xB8:
                    Z80A.gt_RES(7, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xB9:
                    Z80A.gt_RES(7, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xBA:
                    Z80A.gt_RES(7, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xBB:
                    Z80A.gt_RES(7, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xBC:
                    Z80A.gt_RES(7, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xBD:
                    Z80A.gt_RES(7, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xBE:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_RES(7, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xBF:
                    Z80A.gt_RES(7, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // Rows 0xC0-0xFF are SET, laid out exactly like RES: the bit number is the first
                // argument, the operand is passed by ref, and operand field 6 uses the memory copy
                // and store-back, charged 15.
                case 0xC0:
                    Z80A.gt_SET(0, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xC1:
                    Z80A.gt_SET(0, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xC2:
                    Z80A.gt_SET(0, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xC3:
                    Z80A.gt_SET(0, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xC4:
                    Z80A.gt_SET(0, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xC5:
                    Z80A.gt_SET(0, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xC6 is 11 000 110, SET 0 on the byte at HL; the store after the helper is what
                // makes the set bit appear in memory.
                case 0xC6:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SET(0, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xC7:
                    Z80A.gt_SET(0, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xC8 is 11 001 000, so this row sets bit 1.
                case 0xC8:
                    Z80A.gt_SET(1, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xC9:
                    Z80A.gt_SET(1, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xCA:
                    Z80A.gt_SET(1, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xCB here is only the table index 11 001 011, which is SET 1 on E. It is an
                // ordinary case of this switch and does not start another prefixed lookup.
                case 0xCB:
                    Z80A.gt_SET(1, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xCC:
                    Z80A.gt_SET(1, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xCD:
                    Z80A.gt_SET(1, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xCE:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SET(1, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xCF:
                    Z80A.gt_SET(1, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xD0 is 11 010 000, so this row sets bit 2.
                case 0xD0:
                    Z80A.gt_SET(2, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xD1:
                    Z80A.gt_SET(2, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xD2:
                    Z80A.gt_SET(2, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xD3:
                    Z80A.gt_SET(2, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xD4:
                    Z80A.gt_SET(2, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xD5:
                    Z80A.gt_SET(2, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xD6:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SET(2, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xD7:
                    Z80A.gt_SET(2, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xD8 is 11 011 000, so this row sets bit 3.
                case 0xD8:
                    Z80A.gt_SET(3, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xD9:
                    Z80A.gt_SET(3, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xDA:
                    Z80A.gt_SET(3, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xDB:
                    Z80A.gt_SET(3, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xDC:
                    Z80A.gt_SET(3, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xDD is 11 011 101, SET 3 on L, handled like any other case in this table.
                case 0xDD:
                    Z80A.gt_SET(3, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xDE:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SET(3, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xDF:
                    Z80A.gt_SET(3, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xE0 is 11 100 000, so this row sets bit 4.
                case 0xE0:
                    Z80A.gt_SET(4, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xE1:
                    Z80A.gt_SET(4, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xE2:
                    Z80A.gt_SET(4, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xE3:
                    Z80A.gt_SET(4, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xE4:
                    Z80A.gt_SET(4, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xE5:
                    Z80A.gt_SET(4, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xE6:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SET(4, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xE7:
                    Z80A.gt_SET(4, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xE8 is 11 101 000, so this row sets bit 5.
                case 0xE8:
                    Z80A.gt_SET(5, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xE9:
                    Z80A.gt_SET(5, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xEA:
                    Z80A.gt_SET(5, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xEB:
                    Z80A.gt_SET(5, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xEC:
                    Z80A.gt_SET(5, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xED decodes as 11 101 101, SET 5 on L; inside this switch its value has no
                // special role.
                case 0xED:
                    Z80A.gt_SET(5, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xEE:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SET(5, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xEF:
                    Z80A.gt_SET(5, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xF0 is 11 110 000, so this row sets bit 6.
                case 0xF0:
                    Z80A.gt_SET(6, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xF1:
                    Z80A.gt_SET(6, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xF2:
                    Z80A.gt_SET(6, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xF3:
                    Z80A.gt_SET(6, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xF4:
                    Z80A.gt_SET(6, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xF5:
                    Z80A.gt_SET(6, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xF6:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SET(6, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xF7:
                    Z80A.gt_SET(6, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xF8 is 11 111 000, so the last row sets bit 7.
                case 0xF8:
                    Z80A.gt_SET(7, ref Z80A.Z80A_REG_B);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xF9:
                    Z80A.gt_SET(7, ref Z80A.Z80A_REG_C);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xFA:
                    Z80A.gt_SET(7, ref Z80A.Z80A_REG_D);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xFB:
                    Z80A.gt_SET(7, ref Z80A.Z80A_REG_E);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                case 0xFC:
                    Z80A.gt_SET(7, ref Z80A.Z80A_REG_H);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xFD is 11 111 101, SET 7 on L, an ordinary register case here.
                case 0xFD:
                    Z80A.gt_SET(7, ref Z80A.Z80A_REG_L);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xFE is 11 111 110, SET 7 on the byte at HL, the last memory case.
                case 0xFE:
                    Lb_DATA_1 = MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL());
                    Z80A.gt_SET(7, ref Lb_DATA_1);
                    MEM.PUT_MSX_MEMORY(Z80A.GET_Z80A_REG_HL(), Lb_DATA_1);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    return;
                // 0xFF is the last byte value, SET 7 on A. Adding a case would duplicate an
                // existing label and fail to compile, so any change in behaviour or timing has to
                // edit the existing entries.
                case 0xFF:
                    Z80A.gt_SET(7, ref Z80A.Z80A_REG_A);
                    Z80A.EXEC_Z80A_ADD_PC(Lb_LEN - 1, 0);
                    // Every case returns right after the program counter call, so no code after
                    // the switch runs. The cycle charge set before dispatch is the value this
                    // method leaves in MSX.Gi_Z80A_CLOCK.
                    return;
            }
        }
    }
}
