// Stand-in for the Lanvero platform server (see Program.cs): a shop's promotions (time sale, quick
// delivery, coupons, stamps: cmk025–cmk039) and its regular-customer cashback (cmk118, cmk119).
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace LanveroServer
{
    public partial class StubServer
    {
        private void AddPromotionRoutes()
        {
            _routes["cmk025_myhome_discount_management.php"] = f => Discounts(OwnShop(F(f, "mb_idx"), F(f, "sp_idx")));

            // one time sale per shop: sale_time tps_time1…tps_time8, sale_percent 1–99, for today
            _routes["cmk025_myhome_timesale_set.php"] = f =>
            {
                var shop = OwnShop(F(f, "mb_idx"), F(f, "sp_idx"));
                if (!Regex.IsMatch(F(f, "sale_time"), "^tps_time[1-8]$"))
                    throw new StubError("-1", "타임세일 시간이 올바르지 않습니다");
                if (!int.TryParse(F(f, "sale_percent"), out int percent) || percent < 1 || percent > 99)
                    throw new StubError("-1", "할인율이 올바르지 않습니다");
                State.timeSales.RemoveAll(t => t.sp_idx == shop.sp_idx);
                string today = DateTime.Now.ToString("yyyy-MM-dd");
                State.timeSales.Add(new TimeSale { sp_idx = shop.sp_idx, sale_time = F(f, "sale_time"), hour = F(f, "sale_time").Substring(8), sale = percent.ToString(), ts_start_day = today, ts_end_day = today });
                return Discounts(shop);
            };
            _routes["cmk025_myhome_timesale_delete.php"] = f =>
            {
                var shop = OwnShop(F(f, "mb_idx"), F(f, "sp_idx"));
                if (State.timeSales.RemoveAll(t => t.sp_idx == shop.sp_idx) == 0)
                    throw new StubError("-1", "등록된 타임세일이 없습니다");
                return Discounts(shop);
            };

            // quick delivery: on or off per shop
            _routes["cmk026_rocket_delivery_set.php"] = f =>
            {
                var shop = OwnShop(F(f, "mb_idx"), F(f, "sp_idx"));
                if (State.rockets.Any(r => r.sp_idx == shop.sp_idx))
                    throw new StubError("-1", "이미 바로배달을 신청한 매장입니다");
                var rocket = new Rocket { sp_idx = shop.sp_idx, rocket_time = "30", sp_rocket_time = StubState.Now() };
                State.rocketStarts.Add(rocket);
                rocket.rocket_count = State.rocketStarts.Count(r => r.sp_idx == shop.sp_idx && r.sp_rocket_time.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"))).ToString();
                State.rockets.Add(rocket);
                return Rockets(shop.mb_idx, "바로배달이 신청되었습니다");
            };
            _routes["cmk026_rocket_delete.php"] = f =>
            {
                var shop = OwnShop(F(f, "mb_idx"), F(f, "sp_idx"));
                if (State.rockets.RemoveAll(r => r.sp_idx == shop.sp_idx) == 0)
                    throw new StubError("-1", "바로배달을 신청하지 않은 매장입니다");
                return Rockets(shop.mb_idx, "바로배달이 해지되었습니다");
            };

            // coupons: how many, how much, valid for how many days
            _routes["cmk036_myshop_coupon_set.php"] = f =>
            {
                var shop = OwnShop(F(f, "mb_idx"), F(f, "sp_idx"));
                int max = Positive(F(f, "cp_make_max"), "발행 수량이 올바르지 않습니다");
                int price = Positive(F(f, "cp_price"), "쿠폰 금액이 올바르지 않습니다");
                int days = Positive(F(f, "cp_period_use"), "사용 기간이 올바르지 않습니다");
                State.coupons.Add(new Coupon
                {
                    cp_idx = State.NewIdx(), sp_idx = shop.sp_idx, cp_make_max = max.ToString(), cp_price = price.ToString(), cp_period_use = days.ToString(),
                    cp_e_date = DateTime.Now.AddDays(days).ToString("yyyy-MM-dd 23:59:59"), cp_regdate = StubState.Now()
                });
                return Ok("쿠폰이 발행되었습니다");
            };
            _routes["cmk037_coupon_view.php"] = f =>
                new { resultCode = "1", resultMsg = "ok", data = OwnCoupon(F(f, "mb_idx"), F(f, "sp_idx"), F(f, "cp_idx")), data_sub = new object[0] };
            _routes["cmk037_coupon_cancel.php"] = f =>
            {
                var coupon = OwnCoupon(F(f, "mb_idx"), F(f, "sp_idx"), F(f, "cp_idx"));
                if (coupon.cp_use == "N")
                    throw new StubError("-1", "이미 취소된 쿠폰입니다");
                coupon.cp_use = "N";
                return new { resultCode = "1", resultMsg = "쿠폰 발행이 취소되었습니다", data = coupon, data_sub = new object[0] };
            };

            // stamps: a new one ends the shop's running one; ssb_idx is a menu item of the shop
            _routes["cmk038_myshop_stamp_set.php"] = f =>
            {
                var shop = OwnShop(F(f, "mb_idx"), F(f, "sp_idx"));
                int count = Positive(F(f, "sts_publication_cnt"), "발행 수량이 올바르지 않습니다");
                int free = Positive(F(f, "sts_free"), "무료 제공 기준이 올바르지 않습니다");
                if (!shop.menu.Any(m => m.sb_idx == F(f, "ssb_idx")))
                    throw new StubError("-1", "메뉴를 찾을 수 없습니다");
                foreach (var old in State.stamps.Where(s => s.sp_idx == shop.sp_idx))
                    old.sts_status = "2";
                State.stamps.Add(new Stamp { sts_idx = State.NewIdx(), sp_idx = shop.sp_idx, sts_regdate = StubState.Now(), sts_publication_cnt = count.ToString(), sts_free = free.ToString(), ssb_idx = F(f, "ssb_idx") });
                return Ok("스탬프가 발행되었습니다");
            };
            _routes["cmk038_stemp_list.php"] = f =>
            {
                var shop = OwnShop(F(f, "mb_idx"), F(f, "sp_idx"));
                return new { resultCode = "1", resultMsg = "ok", list = State.stamps.Where(s => s.sp_idx == shop.sp_idx).Reverse().ToList() };
            };
            _routes["cmk039_stemp_view.php"] = f =>
            {
                GetMember(F(f, "mb_idx"));
                var stamp = State.stamps.Find(s => s.sts_idx == F(f, "sts_idx") && State.shops.Any(p => p.sp_idx == s.sp_idx && p.mb_idx == F(f, "mb_idx")))
                    ?? throw new StubError("-1", "스탬프를 찾을 수 없습니다");
                return new { resultCode = "1", resultMsg = "ok", data = stamp, list = new object[0] };
            };

            // regular-customer cashback: the member's shops, or the one sp_idx asked for
            _routes["cmk118_frequent_list.php"] = f =>
            {
                string mbIdx = F(f, "mb_idx"), spIdx = F(f, "sp_idx");
                if (spIdx != "") OwnShop(mbIdx, spIdx); else GetMember(mbIdx);
                var shops = State.shops.Where(s => s.mb_idx == mbIdx && (spIdx == "" || s.sp_idx == spIdx)).ToList();
                var list = State.frequents.Where(c => shops.Any(s => s.sp_idx == c.sp_idx)).Select(c => new
                {
                    c.fc_idx, c.mb_idx, c.fc_use, c.fc_show, c.fc_save, c.fc_regdate, c.fc_editdate, c.fc_start_day,
                    shop_list = new[] { CashbackShop(shops.First(s => s.sp_idx == c.sp_idx)) }
                }).ToList();
                return new { resultCode = "1", resultMsg = "ok", list, default_shop_list = shops.Select(CashbackShop).ToList() };
            };
            _routes["cmk119_frequent_set.php"] = f =>
            {
                string mbIdx = F(f, "mb_idx");
                var shops = F(f, "sp_idx_str").Split(',').Where(s => s != "").Select(s => OwnShop(mbIdx, s)).ToList();
                if (shops.Count == 0)
                    throw new StubError("-1", "매장을 선택해주세요");
                if (!int.TryParse(F(f, "fc_save"), out int save) || save < 0 || save > 100)
                    throw new StubError("-1", "적립률이 올바르지 않습니다");
                if (F(f, "fc_use") != "Y" && F(f, "fc_use") != "N")
                    throw new StubError("-1", "사용 여부가 올바르지 않습니다");
                foreach (var shop in shops)
                {
                    var c = State.frequents.Find(x => x.sp_idx == shop.sp_idx);
                    if (c == null)
                        State.frequents.Add(c = new Frequent { fc_idx = State.NewIdx(), mb_idx = mbIdx, sp_idx = shop.sp_idx, fc_regdate = StubState.Now(), fc_start_day = DateTime.Now.ToString("yyyy-MM-dd") });
                    c.fc_use = F(f, "fc_use");
                    c.fc_save = save.ToString();
                    c.fc_editdate = StubState.Now();
                }
                return new { resultCode = "1", resultMsg = "ok" };
            };
        }

        private object Discounts(Shop shop)
        {
            return new
            {
                resultCode = "1",
                resultMsg = "ok",
                data = new
                {
                    time_list = State.timeSales.Find(t => t.sp_idx == shop.sp_idx) ?? new TimeSale { sp_idx = shop.sp_idx },
                    coupon_list = State.coupons.Where(c => c.sp_idx == shop.sp_idx).ToList(),
                    rocket_list = State.rockets.Where(r => r.sp_idx == shop.sp_idx).ToList(),
                    stamp_list = State.stamps.Where(s => s.sp_idx == shop.sp_idx).ToList(),
                    stamp_menu_list = shop.menu.Select(m => new { ssb_idx = m.sb_idx, sm_name = m.sb_name, ssb_price = m.sb_price.ToString() }).ToList()
                }
            };
        }

        private object Rockets(string mbIdx, string msg)
        {
            var counts = State.shops.Where(s => s.mb_idx == mbIdx)
                .Select(s => new { s.sp_idx, rocket_cnt = State.rockets.Count(r => r.sp_idx == s.sp_idx).ToString() }).ToList();
            return new { resultCode = "1", resultMsg = msg, rocket_cnt = counts };
        }

        private Coupon OwnCoupon(string mbIdx, string spIdx, string cpIdx)
        {
            var shop = OwnShop(mbIdx, spIdx);
            return State.coupons.Find(c => c.cp_idx == cpIdx && c.sp_idx == shop.sp_idx) ?? throw new StubError("-1", "쿠폰을 찾을 수 없습니다");
        }

        // a shop's cashback figures: customers (by phone) of its completed orders, and those who came back
        private object CashbackShop(Shop shop)
        {
            var c = State.frequents.Find(x => x.sp_idx == shop.sp_idx);
            var customers = State.orders.Where(o => o.data.sp_idx == shop.sp_idx && o.data.od_status == "4").GroupBy(o => Phone(o.data.od_hp)).ToList();
            int cnt = customers.Count, again = customers.Count(g => g.Count() > 1);
            return new
            {
                shop.sp_idx, shop.sp_name, sp_category_name = shop.sp_name_category,
                current_frequent = c != null && c.fc_use == "Y" ? "Y" : "N", fc_save = c?.fc_save ?? "0", fc_use = c?.fc_use ?? "N",
                cnt = cnt.ToString(), re_cnt = again.ToString(), per_cnt = (cnt == 0 ? 0 : again * 100 / cnt).ToString(),
                main_img = "", main_img_thumb = ""
            };
        }

        private static int Positive(string s, string error)
        {
            if (!int.TryParse(s, out int n) || n <= 0)
                throw new StubError("-1", error);
            return n;
        }
    }
}
