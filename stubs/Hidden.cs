// Stand-in for the suite's hidden-string helpers: Module1.SERT returns its text unchanged, and
// ObjFunX's constants are distinct values, each its own name.
public static class Module1
{
    public static string SERT(this string text, int key) => text;
}

namespace Obsalin
{
    public static class ObjFunX
    {
        public const string fen8c5043447553f627641ecf9852ca726_15 = "fen8c5043447553f627641ecf9852ca726_15";
        public const string fena279f68c74bd294334fa188fa47563b_17 = "fena279f68c74bd294334fa188fa47563b_17";
        public const string fen004870c9167527e8d90f126089fd3749_19 = "fen004870c9167527e8d90f126089fd3749_19";
        public const string fen7e1345b28fb24ce3d177e46086f16676_21 = "fen7e1345b28fb24ce3d177e46086f16676_21";
        public const string fen5dc7f61288f34e9c014c303c405d32d0_23 = "fen5dc7f61288f34e9c014c303c405d32d0_23";
        public const string fen919a97e7edc586ed1b1f27a123c9432b_25 = "fen919a97e7edc586ed1b1f27a123c9432b_25";
        public const string fen7061b59c0abc26f098c5e9774f919d17_27 = "fen7061b59c0abc26f098c5e9774f919d17_27";
        public const string fen992c90b2b4de07ad47887e1a217d3e23_29 = "fen992c90b2b4de07ad47887e1a217d3e23_29";
        public const string fen3b07c7f419936255f01c0db759068fdc_31 = "fen3b07c7f419936255f01c0db759068fdc_31";
        public const string fenff85c366eb811ab7f6217aeeb75bdd65_33 = "fenff85c366eb811ab7f6217aeeb75bdd65_33";
    }
}
