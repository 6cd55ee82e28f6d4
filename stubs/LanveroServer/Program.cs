// LanveroServer: a stand-in for the Lanvero platform server, which cannot be had on this machine.
// It is a small working replacement for runs and tests here, bound to 127.0.0.1 only. Its state
// starts from seed.json and is kept in memory:
//   HTTP (port 18080): the updater's version check and update zip (real/lanvero_pos/…), and every
//     call of the POS (welvoto/*.php, delivery/api/functions/*.php): Api.cs,
//     Agencies.cs, Promotions.cs.
//   WebSocket (ports 8090, 8099, 8200–8209, path /): the POS's live feed: Sockets.cs.
//   Its own controls, standing in for customers and delivery agencies: Controls.cs.
//
//   mono LanveroServer.exe [--port 18080] [--data seed.json] [--update-dir <folder>]
//                          [--version 1.0.2 --version-code 2]
//
// Controls over HTTP (POST, form fields; reply {resultCode, resultMsg, …}, "-1" when a rule refuses):
//   /stub/order_create       sp_idx, type delivery|pickup
//   /stub/order_status       od_idx, status 2|3|4|5    (the customer or another platform)
//   /stub/delivery_progress  od_idx, status 1|2|4|5|99, [minutes]   (the called agency)
//   /stub/shop_status        sp_idx, status SALE|STOP, [type 1|2|3, minutes]
//   /stub/sms_code           mb_hp  (the code cmk004 last sent; it is also written to the console)
//
// Console commands (typed on stdin):
//   order <sp_idx> [delivery|pickup]         a customer orders the shop's first menu items
//   status <od_idx> <2|3|4|5>                the customer or another platform changes an order
//   delivery <od_idx> <1|2|4|5|99> [minutes] the called agency moves the delivery along
//   shop <sp_idx> open | shop <sp_idx> close [1|2|3] [minutes]
//   orders                                   lists the orders
//   quit
using System;
using System.IO;
using System.Threading;

namespace LanveroServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 18080;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            string updateDir = null, version = null, versionCode = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                    case "--update-dir": updateDir = Path.GetFullPath(args[i + 1]); break;
                    case "--version": version = args[i + 1]; break;
                    case "--version-code": versionCode = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return;
                }
            }

            var server = new StubServer(port, data) { UpdateFolder = updateDir };
            if (version != null) server.State.version = version;
            if (versionCode != null) server.State.versionCode = versionCode;
            server.Start();
            Console.WriteLine($"LanveroServer on http://127.0.0.1:{port}/ holding version {server.State.version} ({server.State.versionCode})");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") { server.Stop(); return; }
                try
                {
                    Command(server, line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                }
                catch (StubError err)
                {
                    Console.WriteLine("refused: " + err.Message);
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Command(StubServer server, string[] w)
        {
            string Arg(int i, string dflt = "") => w.Length > i ? w[i] : dflt;
            int Num(int i, int dflt) => int.TryParse(Arg(i), out int n) ? n : dflt;
            if (w.Length == 0) return;
            switch (w[0])
            {
                case "order" when w.Length >= 2:
                    var o = server.CreateOrder(w[1], Arg(2, "delivery"));
                    Console.WriteLine($"order od_idx {o.data.od_idx} od_num {o.data.od_num} {o.data.od_total_amount}원");
                    break;
                case "status" when w.Length >= 3:
                    server.SetOrderStatus(w[1], Num(2, 0));
                    break;
                case "delivery" when w.Length >= 3:
                    server.ProgressDelivery(w[1], Num(2, 0), Num(3, 10));
                    break;
                case "shop" when w.Length >= 3:
                    server.SetShopSaleStatus(w[1], w[2] == "open", Arg(3, "1"), Num(4, 30));
                    break;
                case "orders":
                    lock (server.State)
                    {
                        foreach (var x in server.State.orders)
                            Console.WriteLine($"{x.data.od_idx} {x.data.od_num} shop {x.data.sp_idx} type {x.data.od_delivery_type} status {x.data.od_status} agency {x.data.dc_idx}/{x.data.dor_status} {x.data.od_total_amount}원");
                    }
                    break;
                default:
                    Console.WriteLine("commands: order <sp_idx> [delivery|pickup] | status <od_idx> <2-5> | delivery <od_idx> <1|2|4|5|99> [minutes] | shop <sp_idx> open|close [1|2|3] [minutes] | orders | quit");
                    break;
            }
        }
    }
}
