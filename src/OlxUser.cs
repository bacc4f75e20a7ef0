/*
 * OlxUser wraps a single OlxUserData value behind its data property. It does no other work, apart
 * from static methods that return fixed strings.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class OlxUser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxUserData _data;
        /// <summary>
        /// A plain pass-through with no null check. The value starts as null until something
        /// assigns it.
        /// </summary>
        public OlxUserData data { get => _data; set => _data = value; }

        /// <summary>
        /// Each static method here returns the same literal on every call.
        /// </summary>
        public static string h6195dhb53c0bbhe31968fc753da00c4() => "a237cf4c7668f6c4720815ebe87abddf";

        public static string h9983fee0hb1bfh694a44fha7d1h0f43() => "hda32997a630c908f2a65225a8505c3c";

        public static string hhfe0da30757db41fa93fafbe4493ac1() => "hch4a8b31a1ea816abfd83fc26ah2548";

        public static string h3d013181d4e5896ee7bbh588ba5hb1a() => "c5820de46d4f681cc29512a0c6c56ead";

        public static string ha6c1ace400f616446da287hcb2d8b96() => "h3fc2ff6c126c603db75h7e2a67e382f";

        public static string hd312cfb08831c13eadda35074372hb9() => "h07f61adbaa1ea955939fh8ef9fa340e";
    }
}
