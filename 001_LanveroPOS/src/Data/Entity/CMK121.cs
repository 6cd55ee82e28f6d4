/*
 * Response that adds, next to the inherited result header, a list of ShopStatus entries, each
 * holding one string mb_idx.
 */
using System.Collections.Generic;

namespace Lanvero.POS.Data.Entity
{
    public class CMK121: CMKHeader
    {
        public List<ShopStatus> data { get; set; }

    }

    public class ShopStatus
    {
        public string mb_idx { get; set; }
    }
}
