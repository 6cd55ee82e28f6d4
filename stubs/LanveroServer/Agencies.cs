// Stand-in for the Lanvero platform server (see Program.cs): delivery agencies, the member's links to
// them (cmk100–cmk107, pushes 6 and 7) and calling one for an accepted delivery order.
using System.Linq;

namespace LanveroServer
{
    public partial class StubServer
    {
        private void AddAgencyRoutes()
        {
            _routes["cmk100_lanvero_delivery_list.php"] = f =>
                new { resultCode = "1", resultMsg = "ok", list = State.agencies.Select(a => new { a.dc_idx, a.dc_name }) };

            _routes["cmk101_shop_delivery_list.php"] = f =>
            {
                GetMember(F(f, "mb_idx"));
                return new { resultCode = "1", resultMsg = "ok", list = LinksOf(F(f, "mb_idx")).Select(l => new { l.dsl_idx, l.dc_idx, l.dc_name, l.dsl_alias, l.dsl_main }) };
            };

            // add a link; an agency that lists stores (cmk106) needs one of their store_code
            _routes["listAdd.php"] = f =>
            {
                string mbIdx = F(f, "mb_idx");
                GetMember(mbIdx);
                var agency = State.agencies.Find(a => a.dc_idx == F(f, "dc_idx")) ?? throw new StubError("-1", "배달대행사를 찾을 수 없습니다");
                if (LinksOf(mbIdx).Any(l => l.dc_idx == agency.dc_idx))
                    throw new StubError("-1", "이미 등록된 배달대행사입니다");
                if (agency.stores.Count > 0 && !agency.stores.Any(s => s.store_code == F(f, "store_code")))
                    throw new StubError("-1", "가맹점 정보를 찾을 수 없습니다");
                var link = new AgencyLink
                {
                    dsl_idx = State.NewIdx(), mb_idx = mbIdx, dc_idx = agency.dc_idx, dc_name = agency.dc_name,
                    dsl_alias = F(f, "dsl_alias") == "" ? agency.dc_name : F(f, "dsl_alias"),
                    dsl_main = LinksOf(mbIdx).Any() ? "N" : "Y",
                    store_code = F(f, "store_code"), vr_login_id = F(f, "vr_login_id"), vr_auth_code = F(f, "vr_auth_code")
                };
                State.links.Add(link);
                Push(mbIdx, new { type = "6", data = new { link.dc_idx, link.dsl_idx } });
                return Ok("배달대행사가 등록되었습니다");
            };

            _routes["listRemove.php"] = f =>
            {
                string mbIdx = F(f, "mb_idx");
                GetMember(mbIdx);
                var link = State.links.Find(l => l.mb_idx == mbIdx && l.dc_idx == F(f, "dc_idx") && l.dsl_idx == F(f, "dsl_idx"))
                    ?? throw new StubError("-1", "등록된 배달대행사가 아닙니다");
                State.links.Remove(link);
                if (link.dsl_main == "Y" && LinksOf(mbIdx).Any())
                    LinksOf(mbIdx).First().dsl_main = "Y";
                Push(mbIdx, new { type = "7", data = new { link.dc_idx, link.dsl_idx } });
                return Ok("배달대행사가 삭제되었습니다");
            };

            _routes["orderReceive.php"] = CallAgency;
            _routes["sendOrder.php"] = CallAgency;

            // cancel a call before the rider has picked the order up
            _routes["orderCancel.php"] = f =>
            {
                var o = OwnOrder(F(f, "mb_idx"), F(f, "od_idx"));
                if (o.data.dc_idx == "" || o.data.dc_idx != F(f, "dc_idx") || o.data.dor_status == "99")
                    throw new StubError("-1", "호출된 배달대행이 없습니다");
                if (o.data.dor_status == "4" || o.data.dor_status == "5")
                    throw new StubError("-1", "이미 픽업된 배달은 취소할 수 없습니다");
                o.data.dor_status = "99";
                o.data.dc_idx = "";
                return Ok("배달대행 호출이 취소되었습니다");
            };

            _routes["listSearch.php"] = f =>
            {
                GetMember(F(f, "mb_idx"));
                var agency = State.agencies.Find(a => a.dc_idx == F(f, "dc_idx")) ?? throw new StubError("-1", "배달대행사를 찾을 수 없습니다");
                return new { resultCode = "1", resultMsg = "ok", resultData = agency.stores };
            };

            // the member's main agency
            _routes["cmk107_shop_delivery_main.php"] = f =>
            {
                var links = LinksOf(F(f, "mb_idx"));
                if (!links.Any(l => l.dc_idx == F(f, "dc_idx")))
                    throw new StubError("-1", "등록된 배달대행사가 아닙니다");
                foreach (var l in links)
                    l.dsl_main = l.dc_idx == F(f, "dc_idx") ? "Y" : "N";
                return Ok("메인 배달대행사가 변경되었습니다");
            };
        }

        // orderReceive / sendOrder: an accepted delivery order, an agency the member has linked, no live call
        private object CallAgency(System.Collections.Specialized.NameValueCollection f)
        {
            var o = OwnOrder(F(f, "mb_idx"), F(f, "od_idx"));
            if (!LinksOf(F(f, "mb_idx")).Any(l => l.dc_idx == F(f, "dc_idx")))
                throw new StubError("-1", "등록되지 않은 배달대행사입니다");
            if (o.data.od_status != "3")
                throw new StubError("-1", "접수된 주문만 배달대행을 호출할 수 있습니다");
            if (o.data.od_delivery_type != "1" && o.data.od_delivery_type != "4" && o.data.od_delivery_type != "9")
                throw new StubError("-1", "배달 주문이 아닙니다");
            if (o.data.dc_idx != "" && o.data.dor_status != "99")
                throw new StubError("-1", "이미 배달대행이 호출된 주문입니다");
            o.data.dc_idx = F(f, "dc_idx");
            o.data.dor_status = "1";
            o.data.dor_regdate = o.data.od_delivery_receive_time = StubState.Now();
            o.data.rider_arrive_time = "";
            return Ok("배달대행이 호출되었습니다");
        }

        private System.Collections.Generic.List<AgencyLink> LinksOf(string mbIdx) => State.links.Where(l => l.mb_idx == mbIdx).ToList();
    }
}
