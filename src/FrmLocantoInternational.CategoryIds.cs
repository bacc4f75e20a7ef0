/*
 * Translates the text chosen in the Category drop-down into a numeric id string by matching it
 * against the same constants the drop-down is filled with. Any text not listed, including an empty
 * selection, gives an empty string.
 */
namespace Obsalin
{
    public partial class FrmLocantoInternational : FrmWithCallBack
    {
        private string GetCategoryId(string Category)
        {
            // This stays empty when no case matches, so unknown text, including null, returns ""
            // rather than null, because a null string falls through to default.
            string res = "";
            switch (Category)
            {
                // Four of the ten entries share the id 1860, so the mapping is not one-to-one and
                // an id cannot be turned back into a single category.
                case ObjFunX.fen8c5043447553f627641ecf9852ca726_15:
                    res = "1860";

                    break;
                case ObjFunX.fena279f68c74bd294334fa188fa47563b_17:
                    res = "1860";

                    break;
                case ObjFunX.fen004870c9167527e8d90f126089fd3749_19:
                    res = "3343";

                    break;
                case ObjFunX.fen7e1345b28fb24ce3d177e46086f16676_21:
                    res = "2610";

                    break;
                case ObjFunX.fen5dc7f61288f34e9c014c303c405d32d0_23:
                    res = "1860";

                    break;
                case ObjFunX.fen919a97e7edc586ed1b1f27a123c9432b_25:
                    res = "1860";

                    break;
                case ObjFunX.fen7061b59c0abc26f098c5e9774f919d17_27:
                    res = "2372";

                    break;
                case ObjFunX.fen992c90b2b4de07ad47887e1a217d3e23_29:
                    res = "2798";

                    break;
                case ObjFunX.fen3b07c7f419936255f01c0db759068fdc_31:
                    res = "2178";

                    break;
                case ObjFunX.fenff85c366eb811ab7f6217aeeb75bdd65_33:
                    res = "1011";

                    break;
                default:
                    break;
            }

            return res;
        }
    }
}
