namespace csMSX2
{
    public static class MSX
    {
        // Cycles charged by the last instruction that ran.
        public static int Gi_Z80A_CLOCK;
    }
}
