using System;
using System.Linq;
using System.Threading.Tasks;

using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;
using Xunit;

namespace Lanvero.Tests
{
    /// <summary>The server rules the jobs rest on, through the POS's own MApiRequest and MSocketHelper against the stub.</summary>
    [Collection("pos")]
    public class ServerRulesTests
    {
        private readonly PosFixture _pos;

        public ServerRulesTests(PosFixture pos)
        {
            _pos = pos;
        }

        [Fact]
        public void LoginSucceedsAndFails()
        {
            Pos.LogIn();
            Assert.Equal("1003", MUserInfo.UIdx);

            var wrong = Pos.Call(() => MSingleton.ApiRequest.cmk006_login(2, Guid.NewGuid().ToString(), "", "lanvero", "0000"));
            Assert.NotEqual("1", wrong.data.resultCode);
            Assert.False(string.IsNullOrEmpty(wrong.data.resultMsg));
        }

        [Fact]
        public void AcceptCompleteAndCancelFollowTheStatusRules()
        {
            Pos.LogIn();
            var order = _pos.Server.CreateOrder("2001");
            string od_idx = order.data.od_idx;

            // completing before accepting is refused; accepting twice answers -1032
            Assert.NotEqual("1", Pos.Call(() => MSingleton.ApiRequest.cmk044_order_delevery_complete(od_idx, "2001")).data.resultCode);
            Assert.NotEqual("-1032", Pos.Call(() => MSingleton.ApiRequest.cmk043_order_ok(od_idx, "2001", "1", 30)).data.resultCode);
            Assert.Equal("-1032", Pos.Call(() => MSingleton.ApiRequest.cmk043_order_ok(od_idx, "2001", "1", 30)).data.resultCode);
            Assert.Equal("1", Pos.Call(() => MSingleton.ApiRequest.cmk044_order_delevery_complete(od_idx, "2001")).data.resultCode);
            // a completed order can no longer be cancelled
            Assert.Equal("512", Pos.Call(() => MSingleton.ApiRequest.cmk045_order_cancel(od_idx, "2001", 1)).data.resultCode);

            var other = _pos.Server.CreateOrder("2001", "pickup");
            Assert.Equal("ok", Pos.Call(() => MSingleton.ApiRequest.cmk045_order_cancel(other.data.od_idx, "2001", 1)).data.resultCode);
            Assert.Equal("5", Pos.Call(() => MSingleton.ApiRequest.cmk043_order_view(MUserInfo.UId, MUserInfo.UIdx, other.data.od_idx)).data.data.od_status);
        }

        [Fact]
        public void SocketAuthenticatesAndDeliversANewOrder()
        {
            Pos.LogIn();
            Assert.True(Pos.Call(() => MSingleton.ConnectManager.ConnectAsync()));
            Ui.WaitFor(() => _pos.Server.SocketSessions("1003") > 0);

            var order = _pos.Server.CreateOrder("2001");
            Ui.WaitFor(() => MOrderList.OrderList.Any(x => x.data.od_num == order.data.od_num));
        }
    }
}
