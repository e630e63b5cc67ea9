using csMSX2;
using Xunit;

// Every class under test is static and shares its state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace csMSX2.Tests
{
    public class MICBTests
    {
        const byte C = 0x01, N = 0x02, PV = 0x04, H = 0x10, Z = 0x40, S = 0x80;

        public MICBTests()
        {
            MEM.Gb_PRIMARY_SLOT = 0;
            Z80A.Z80A_REG_F = 0;
        }

        // As the CPU loop does: PC already stepped past the CB prefix, onto the sub-opcode.
        static void Run(byte bSubOpcode)
        {
            Z80A.Z80A_REG_PC = 0xC001;
            MEM.PUT_MSX_MEMORY(0xC000, 0xCB);
            MEM.PUT_MSX_MEMORY(0xC001, bSubOpcode);
            MICB.EXEC_Z80A_CODE_CB();
        }

        [Fact]
        public void RlcOnARotatesAndStepsPastTheInstruction()
        {
            Z80A.Z80A_REG_A = 0x81;
            Run(0x07);
            Assert.Equal(0x03, Z80A.Z80A_REG_A);
            Assert.Equal(PV | C, Z80A.Z80A_REG_F);
            Assert.Equal(0xC002, Z80A.Z80A_REG_PC);
            Assert.Equal(8, MSX.Gi_Z80A_CLOCK);
        }

        [Fact]
        public void RotatesSetTheDocumentedFlags()
        {
            Z80A.Z80A_REG_B = 0x80;            // RLC B: bit 7 out to C and back in at bit 0
            Run(0x00);
            Assert.Equal(0x01, Z80A.Z80A_REG_B);
            Assert.Equal(C, Z80A.Z80A_REG_F);

            Z80A.Z80A_REG_C = 0x01;            // RRC C: bit 0 out to C and back in at bit 7
            Run(0x09);
            Assert.Equal(0x80, Z80A.Z80A_REG_C);
            Assert.Equal(S | C, Z80A.Z80A_REG_F);

            Z80A.Z80A_REG_F = H | N | C;       // RL D: old carry (1) in at bit 0, bit 7 out
            Z80A.Z80A_REG_D = 0x80;
            Run(0x12);
            Assert.Equal(0x01, Z80A.Z80A_REG_D);
            Assert.Equal(C, Z80A.Z80A_REG_F);

            Z80A.Z80A_REG_E = 0x02;            // RR E: old carry (1) in at bit 7, bit 0 (0) out
            Run(0x1B);
            Assert.Equal(0x81, Z80A.Z80A_REG_E);
            Assert.Equal(S | PV, Z80A.Z80A_REG_F);
        }

        [Fact]
        public void ShiftsFillTheFreedBitByTheirRule()
        {
            Z80A.Z80A_REG_H = 0x80;            // SLA H: 0 in at bit 0; result 0
            Run(0x24);
            Assert.Equal(0x00, Z80A.Z80A_REG_H);
            Assert.Equal(Z | PV | C, Z80A.Z80A_REG_F);

            Z80A.Z80A_REG_L = 0x81;            // SRA L keeps bit 7
            Run(0x2D);
            Assert.Equal(0xC0, Z80A.Z80A_REG_L);
            Assert.Equal(S | PV | C, Z80A.Z80A_REG_F);

            Z80A.Z80A_REG_A = 0x81;            // SRL A clears bit 7
            Run(0x3F);
            Assert.Equal(0x40, Z80A.Z80A_REG_A);
            Assert.Equal(C, Z80A.Z80A_REG_F);

            Z80A.Z80A_REG_B = 0x80;            // SLL B puts 1 in at bit 0
            Run(0x30);
            Assert.Equal(0x01, Z80A.Z80A_REG_B);
            Assert.Equal(C, Z80A.Z80A_REG_F);
        }

        [Fact]
        public void BitSetsZFromTheBitAndKeepsCarry()
        {
            Z80A.Z80A_REG_D = 0x08;
            Z80A.Z80A_REG_F = S | N | C;
            Run(0x5A);                         // BIT 3,D: bit set
            Assert.Equal(S | H | C, Z80A.Z80A_REG_F);
            Assert.Equal(0x08, Z80A.Z80A_REG_D);

            Run(0x52);                         // BIT 2,D: bit clear
            Assert.Equal(S | Z | H | C, Z80A.Z80A_REG_F);
        }

        [Fact]
        public void OperationsOnTheByteAtHlChangeMemoryAndChargeMore()
        {
            Z80A.Z80A_REG_H = 0xD0;
            Z80A.Z80A_REG_L = 0x10;
            MEM.PUT_MSX_MEMORY(0xD010, 0xFF);

            Run(0x9E);                         // RES 3,(HL)
            Assert.Equal(0xF7, MEM.GET_MSX_MEMORY(0xD010));
            Assert.Equal(15, MSX.Gi_Z80A_CLOCK);
            Assert.Equal(0xC002, Z80A.Z80A_REG_PC);

            Run(0x3E);                         // SRL (HL)
            Assert.Equal(0x7B, MEM.GET_MSX_MEMORY(0xD010));
            Assert.Equal(15, MSX.Gi_Z80A_CLOCK);

            Run(0xFE);                         // SET 7,(HL)
            Assert.Equal(0xFB, MEM.GET_MSX_MEMORY(0xD010));

            Run(0x66);                         // BIT 4,(HL)
            Assert.Equal(12, MSX.Gi_Z80A_CLOCK);
            Assert.Equal(H | PV | C, Z80A.Z80A_REG_F);
            Assert.Equal(0xFB, MEM.GET_MSX_MEMORY(0xD010));
        }

        [Fact]
        public void MemoryFollowsThePrimarySlotRegister()
        {
            MEM.MSX_MEM[3, 0x4000] = 0xAB;
            MEM.MSX_MEM[0, 0x4000] = 0x00;
            MEM.Gb_PRIMARY_SLOT = 0x0C;        // page 1 (4000-7FFF) in slot 3, the rest in slot 0
            Assert.Equal(0xAB, MEM.GET_MSX_MEMORY(0x4000));

            MEM.PUT_MSX_MEMORY(0x7FFF, 0x12);
            MEM.PUT_MSX_MEMORY(0x8000, 0x34);
            Assert.Equal(0x12, MEM.MSX_MEM[3, 0x7FFF]);
            Assert.Equal(0x34, MEM.MSX_MEM[0, 0x8000]);
            Assert.Equal(0x00, MEM.MSX_MEM[3, 0x8000]);
        }
    }
}
