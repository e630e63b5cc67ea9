using System;
using csMSX2;

// Plays the emulator's part: start-up loads the ROMs, then a CPU loop runs CB instructions.
MSX_Init.Get_MSX2_ROM();
MSX_Init.Get_MSX_DISK_ROM();

void Show(string strWhat, byte bSlots, ushort sAddress)
{
    MEM.Gb_PRIMARY_SLOT = bSlots;
    Console.Write($"{strWhat,-34} slots {bSlots:X2}h, {sAddress:X4}h:");
    for (int i = 0; i < 8; i++) Console.Write($" {MEM.GET_MSX_MEMORY((ushort)(sAddress + i)):X2}");
    Console.WriteLine();
}

Show("MSX2 BIOS (slot 0)", 0x00, 0x0000);
Show("MSX2 sub-ROM (slot 3, page 0)", 0x03, 0x0000);
Show("disk ROM (slot 3, page 1)", 0x0C, 0x4000);

// RAM at C000h (slot 0); HL points at C100h.
MEM.Gb_PRIMARY_SLOT = 0x00;
byte[] bCode = { 0xCB, 0x07, 0xCB, 0x38, 0xCB, 0x7F, 0xCB, 0xFE, 0xCB, 0x3E, 0xCB, 0x46 };
string[] strNames = { "RLC A", "SRL B", "BIT 7,A", "SET 7,(HL)", "SRL (HL)", "BIT 0,(HL)" };
for (int i = 0; i < bCode.Length; i++) MEM.PUT_MSX_MEMORY((ushort)(0xC000 + i), bCode[i]);
Z80A.Z80A_REG_A = 0x81;
Z80A.Z80A_REG_B = 0x01;
Z80A.Z80A_REG_H = 0xC1;
Z80A.Z80A_REG_L = 0x00;
MEM.PUT_MSX_MEMORY(0xC100, 0x02);
Z80A.Z80A_REG_PC = 0xC000;

Console.WriteLine();
foreach (string strName in strNames)
{
    // The CPU loop reads the prefix and steps PC onto the sub-opcode.
    if (MEM.GET_MSX_MEMORY(Z80A.Z80A_REG_PC) == 0xCB) Z80A.Z80A_REG_PC++;
    MICB.EXEC_Z80A_CODE_CB();
    byte bF = Z80A.Z80A_REG_F;
    Console.WriteLine($"{strName,-11} A={Z80A.Z80A_REG_A:X2} B={Z80A.Z80A_REG_B:X2} F={bF:X2} " +
        $"[S{bF >> 7 & 1} Z{bF >> 6 & 1} H{bF >> 4 & 1} P{bF >> 2 & 1} N{bF >> 1 & 1} C{bF & 1}] " +
        $"(HL)={MEM.GET_MSX_MEMORY(Z80A.GET_Z80A_REG_HL()):X2} PC={Z80A.Z80A_REG_PC:X4} clock={MSX.Gi_Z80A_CLOCK}");
}
