// Stand-in for the Lanvero platform server (see Program.cs): its own controls, standing in for the
// customers and delivery agencies: new orders, order status changes made elsewhere, an agency moving a
// delivery along, shop status changes. Each pushes to the shop owner's WebSocket sessions. Called in
// process by tests, over HTTP (POST /stub/…) and from the console (Program.cs).
// A control that breaks a rule throws StubError (over HTTP: resultCode "-1" and the message).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace LanveroServer
{
    public partial class StubServer
    {
        // a customer's order of the shop's first two menu items with their first option: status 1, unique od_idx
        // and od_num, pushed as type 1. type: delivery | pickup, or an od_delivery_type 1–9 (1 delivery, 2 pickup).
        // The shop must be open and take the type (sp_delivery_type digit 10000 delivery, 1000 pickup).
        public Order CreateOrder(string sp_idx, string type = "delivery")
        {
            lock (State)
            {
                var shop = State.shops.Find(s => s.sp_idx == sp_idx) ?? throw new StubError("-1", "매장을 찾을 수 없습니다: " + sp_idx);
                string requested = type;
                type = type == "delivery" ? "1" : type == "pickup" ? "2" : type;
                if (!Regex.IsMatch(type ?? "", "^[1-9]$"))
                    throw new StubError("-1", "주문 유형이 올바르지 않습니다: " + requested);
                if (shop.sp_sale_status != "SALE")
                    throw new StubError("-1", "영업중인 매장이 아닙니다");
                int digit = type == "1" ? 10000 : type == "2" ? 1000 : 0;
                if (digit != 0 && ToInt(shop.sp_delivery_type) / digit % 10 != 1)
                    throw new StubError("-1", type == "1" ? "배달 주문을 받지 않는 매장입니다" : "포장 주문을 받지 않는 매장입니다");
                if (shop.menu.Count == 0)
                    throw new StubError("-1", "주문 메뉴가 올바르지 않습니다");

                string now = StubState.Now();
                var o = new Order();
                var d = o.data;
                d.od_idx = State.NewIdx();
                d.od_num = DateTime.Now.ToString("yyMMdd") + d.od_idx;
                d.od_status = "1";
                d.mb_idx = "0";
                d.mb_id = "customer5432";
                d.sp_idx = shop.sp_idx;
                d.sp_mb_idx = shop.mb_idx;
                d.od_title = shop.sp_name;
                d.od_delivery_type = type;
                d.od_pay_type = "1";
                d.od_paymethod = "바로결제";
                d.od_hp = "010-9876-5432";
                if (type != "2")
                {
                    d.od_addr1 = "서울특별시 강남구 역삼동 123-45";
                    d.od_addr2 = "서울특별시 강남구 테헤란로 123";
                    d.od_addr3 = "101동 1001호";
                }
                d.od_regdate = d.od_paydate = now;

                int amount = 0;
                foreach (var menu in shop.menu.Take(2))
                {
                    var line = new OrderLine { odl_idx = State.NewIdx(), od_idx = d.od_idx, sb_idx = menu.sb_idx, sp_idx = shop.sp_idx, sb_name = menu.sb_name, sb_cnt = "1", sb_price = menu.sb_price, odl_regdate = now };
                    foreach (var opt in menu.options.Take(1))
                    {
                        line.option.Add(new OrderOption
                        {
                            sbl_idx = State.NewIdx(), sb_idx = line.sb_idx, ssb_idx = opt.ssb_idx, sbl_num = "1",
                            sbl_group_name = opt.sbl_group_name, sbl_name = opt.sbl_name, sbl_price = opt.sbl_price.ToString(), sbl_regdate = now
                        });
                    }
                    o.data_sub.Add(line);
                    amount += menu.sb_price + menu.options.Take(1).Sum(x => x.sbl_price);
                }
                int delivery = type == "1" ? 3000 : 0;
                int packing = type == "2" ? Math.Min(ToInt(shop.sp_packing_discount), amount) : 0; // the shop's pickup discount
                d.od_amount = amount.ToString();
                d.od_delivery_amount = delivery.ToString();
                d.od_packing_amount = packing.ToString();
                d.od_total_amount = d.od_pay_amount = (amount + delivery - packing).ToString();

                State.orders.Add(o);
                Log($"order {d.od_idx} ({d.od_num}) for shop {shop.sp_idx}: type {type}, {d.od_total_amount}원");
                Push(shop.mb_idx, new { type = "1", o.data, o.data_sub });
                return o;
            }
        }

        // a change made by the customer or another platform (2 paid, 3 accepted, 4 completed, 5 cancelled),
        // never backwards; pushed as type 1
        public Order SetOrderStatus(string od_idx, int status)
        {
            lock (State)
            {
                var o = FindOrder(od_idx);
                int cur = ToInt(o.data.od_status);
                if (status <= cur || cur >= 4 || status > 5 || (status == 4 && cur != 3))
                    throw new StubError("-1", $"주문 상태를 {cur}에서 {status}(으)로 바꿀 수 없습니다");
                o.data.od_status = status.ToString();
                if (status == 2 && o.data.od_paydate == "") o.data.od_paydate = StubState.Now();
                if (status == 3 && o.data.od_delivery_time == "") o.data.od_delivery_time = "30";
                Push(o.data.sp_mb_idx, new { type = "1", o.data, o.data_sub });
                return o;
            }
        }

        // the called agency moves the delivery along: 1 accepted, 2 rider assigned (arrives in minutes),
        // 4 picked up, 5 delivered (the order becomes 4), 99 cancelled; never backwards; pushed as type 2
        public Order ProgressDelivery(string od_idx, int status, int minutes = 10)
        {
            lock (State)
            {
                var o = FindOrder(od_idx);
                if (status != 1 && status != 2 && status != 4 && status != 5 && status != 99)
                    throw new StubError("-1", "배달 상태가 올바르지 않습니다: " + status);
                if (o.data.dc_idx == "" || o.data.dor_status == "5" || o.data.dor_status == "99")
                    throw new StubError("-1", "배달대행이 호출되지 않은 주문입니다");
                if (status < ToInt(o.data.dor_status))
                    throw new StubError("-1", "배달 상태를 되돌릴 수 없습니다");

                o.data.dor_status = status.ToString();
                var data = new Dictionary<string, string> { ["od_num"] = o.data.od_num, ["od_idx"] = o.data.od_idx, ["status"] = o.data.dor_status };
                if (status == 2)
                    data["rider_arrive_time"] = o.data.rider_arrive_time = DateTime.Now.AddMinutes(minutes).ToString("yyyy-MM-dd HH:mm:ss");
                if (status == 5 && o.data.od_status == "3")
                    o.data.od_status = "4";
                if (status == 99)
                    o.data.dc_idx = "";
                Push(o.data.sp_mb_idx, new { type = "2", data });
                return o;
            }
        }

        // the platform opens or pauses a shop (type 1 without end, 2 and 3 for minutes); pushed as type 11
        public Shop SetShopSaleStatus(string sp_idx, bool open, string type = "1", int minutes = 0)
        {
            lock (State)
            {
                var shop = State.shops.Find(s => s.sp_idx == sp_idx) ?? throw new StubError("-1", "매장을 찾을 수 없습니다: " + sp_idx);
                ChangeSaleStatus(shop, open, type, minutes);
                return shop;
            }
        }

        // the code last sent by cmk004 to a phone and not yet used, else null
        public string SmsCode(string phone)
        {
            lock (State) return State.smsCodes.TryGetValue(Phone(phone), out var sms) ? sms.code : null;
        }

        private Order FindOrder(string odIdx) => State.orders.Find(o => o.data.od_idx == odIdx) ?? throw new StubError("-1", "주문을 찾을 수 없습니다: " + odIdx);

        private void AddControlRoutes()
        {
            // sp_idx, type
            _routes["stub/order_create"] = f =>
            {
                var o = CreateOrder(F(f, "sp_idx"), f["type"] ?? "delivery");
                return new { resultCode = "1", resultMsg = "ok", o.data, o.data_sub };
            };
            _routes["stub/order_status"] = f =>
            {
                var o = SetOrderStatus(F(f, "od_idx"), ToInt(F(f, "status")));
                return new { resultCode = "1", resultMsg = "ok", o.data, o.data_sub };
            };
            _routes["stub/delivery_progress"] = f =>
            {
                var o = ProgressDelivery(F(f, "od_idx"), ToInt(F(f, "status")), F(f, "minutes") == "" ? 10 : ToInt(F(f, "minutes")));
                return new { resultCode = "1", resultMsg = "ok", o.data, o.data_sub };
            };
            // sp_idx, status SALE | STOP, type 1–3, minutes
            _routes["stub/shop_status"] = f =>
            {
                var shop = SetShopSaleStatus(F(f, "sp_idx"), F(f, "status") == "SALE", F(f, "type") == "" ? "1" : F(f, "type"), ToInt(F(f, "minutes")));
                return new { resultCode = "1", resultMsg = "ok", data = shop };
            };
            _routes["stub/sms_code"] = f => new { resultCode = "1", resultMsg = "ok", code = SmsCode(F(f, "mb_hp")) ?? "" };
        }
    }
}
