/*
 * Keeps the point-of-sale's in-memory list of orders and moves each order through its numbered
 * statuses by calling the remote API and then updating local state from the reply. Orders enter
 * through the AddOrder overloads, which wrap incoming records as CMK055, drop duplicates by od_idx
 * and sort item options. All later lookups go through GetOrder by od_idx. OrderAccept,
 * OrderDeliveryCall, DeliveryCancel, OrderCancel and OrderComplete each send their server request
 * first and then change the local record through SetOrderStatus, which refuses to lower the status
 * number. Adds, removes and status writes share one lock object, while counts and lookups read the
 * list without it.
 */
using log4net;
using Lanvero.POS.Class;
using Lanvero.POS.Controls;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Lanvero.POS.Data.Model
{
    public static class MOrderList
    {
        /// <summary>
        /// Taken by AddOrder, RemoveCompleteOrder and SetOrderStatus; the count properties,
        /// GetOrder and GetOldestNewOrder read OrderList without taking it.
        /// </summary>
        private static object _lock = new object();

        private static ILog _logger = LogManager.GetLogger(typeof(MOrderList));

        /// <summary>
        /// AddOrder keeps one entry per od_idx. Because the collection is observable, adds and
        /// removes raise change notifications for any subscriber.
        /// </summary>
        public static ObservableCollection<CMK055> OrderList { get; set; } = new ObservableCollection<CMK055>();

        /// <summary>
        /// Each count re-scans the whole list on every read. Statuses 1 and 2 are grouped together
        /// here as new orders, and GetOldestNewOrder uses the same grouping.
        /// </summary>
        public static int NewOrderCount => OrderList.Count((CMK055 x) => x.data.od_status.ToInteger() == 1 || x.data.od_status.ToInteger() == 2);

        public static int IngOrderCount => OrderList.Count((CMK055 x) => x.data.od_status.ToInteger() == 3);

        public static int CompleteOrderCount => OrderList.Count((CMK055 x) => x.data.od_status.ToInteger() == 4);

        public static int CancelOrderCount => OrderList.Count((CMK055 x) => x.data.od_status.ToInteger() == 5);

        /// <summary>
        /// 1:카드 2:현금 3:카드/현금 4:카드/현금/포인트 5:포인트 6:카드/포인트 7:현금/포인트
        /// </summary>
        public static string GetOrderPayTypeString(int od_pay_type)
        {
            // Values outside 1..7 return an empty string instead of indexing past the array. Slot
            // 0 is a placeholder so the code maps straight to its slot; for example, 3 returns the
            // fourth entry.
            if (od_pay_type < 1 || od_pay_type > 7)
                return "";

            string[] payStr = new string[8] { "", "카드", "현금", "카드/현금", "카드/현금/포인트", "포인트", "카드/포인트", "현금/포인트" };

            return payStr[od_pay_type];
        }

        /// <summary>
        /// 1:배달 2:포장 3:방문예약 4:배달예약 5:테이블오더 6:로봇배달 7:배송[SHOP_DELIVERY] 8:택배[SHOP_PARCEL] 9:드론배달 (CMK041.e : 1배달, 2포장, 9드론배달)
        /// </summary>
        public static string GetOrderDeliveryTypeString(int od_delivery_type)
        {
            // Uses the same scheme as the pay type table: 1..9 index the array directly and slot 0
            // stays empty, so 0 or 10 return an empty string.
            if (od_delivery_type < 1 || od_delivery_type > 9)
                return "";

            string[] deliveryTypeStr = new string[10] { "", "배달", "포장", "방문예약", "배달예약", "테이블오더", "로봇배달", "배송", "택배", "드론배달" };

            return deliveryTypeStr[od_delivery_type];
        }

        public static CMK055 GetOldestNewOrder()
        {
            // Returns null when no order has status 1 or 2. When several match, the one with the
            // smallest od_regdate comes first, compared by that property's own ordering.
            return OrderList.Where((CMK055 x) => x.data.od_status.ToInteger() == 1 || x.data.od_status.ToInteger() == 2).OrderBy(x => x.data.od_regdate).FirstOrDefault();
        }

        public static void AddOrder(CMK055 order)
        {
            // This early duplicate check only serves the log line. The list can still change
            // before the lock below, so the check is repeated there.
            if (OrderList.Any((CMK055 x) => x.data.od_idx == order.data.od_idx))
            {
                _logger.Info("이미 존재하는 주문입니다. " + order.data.od_num + " [" + order.data.od_idx + "]");
                return;
            }

            try
            {
                // Option sorting is best-effort: a failure is logged and the order is still added.
                if (order.data_sub != null)
                {
                    foreach (var item in order.data_sub)
                    {
                        if (item.option != null)
                        {
                            // Sorts numerically rather than as text, so sbl_num values "2" and
                            // "10" stay in that order, whereas a string sort would put "10" first;
                            // ties are broken by ssb_idx parsed as a long. A non-numeric value
                            // makes Parse throw, which leaves this item's options as received and
                            // skips the remaining items.
                            item.option = item.option.OrderBy(x => int.Parse(x.sbl_num)).ThenBy(x => long.Parse(x.ssb_idx)).ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
            }

            lock (_lock)
            {
                // Repeats the check inside the lock so that two concurrent calls for the same
                // od_idx add it only once.
                if (!OrderList.Any((CMK055 x) => x.data.od_idx == order.data.od_idx))
                    OrderList.Add(order);
            }
        }

        /// <summary>
        /// 최초 로딩 주문
        /// </summary>
        public static void AddOrder(CMK041 order)
        {
            // Each entry of the initial load is wrapped and passed through the CMK055 overload, so
            // entries already listed are dropped. Entries missing data or data_sub are skipped
            // without a log.
            foreach (Entity.Order item in order.list)
            {
                CMK055 newOrder = new CMK055
                {
                    data = item.data,
                    data_sub = item.data_sub
                };
                if (newOrder.data != null && newOrder.data_sub != null)
                {
                    AddOrder(newOrder);
                }
            }
        }

        /// <summary>
        /// 배달원으로부터 푸시
        /// </summary>
        public static void AddOrder(Entity.Order order)
        {
            CMK055 newOrder = new CMK055
            {
                data = order.data,
                data_sub = order.data_sub
            };
            // Applies the same null filter as the initial-load overload: a pushed order without
            // data or data_sub is ignored and nothing is logged.
            if (newOrder.data != null && newOrder.data_sub != null)
            {
                AddOrder(newOrder);
            }
        }

        public static void UpdateOrder(CMK055 oldOrder, CMK055 newOrder)
        {
            // The status goes through SetOrderStatus, so a newer record carrying a lower status
            // leaves the status unchanged. The three fields below are copied regardless.
            SetOrderStatus(oldOrder.data.od_idx, newOrder.data.OdStatus);

            oldOrder.data.dor_status = newOrder.data.dor_status;
            oldOrder.data.od_delivery_time = newOrder.data.od_delivery_time;
            oldOrder.data.dc_idx = newOrder.data.dc_idx;
        }

        /// <summary>
        /// 완료, 취소 주문 리스트에서 삭제
        /// </summary>
        public static void RemoveCompleteOrder()
        {
            // ToList snapshots the matches so that removing from OrderList does not alter the
            // sequence being enumerated. The lock is taken once per item, not for the whole sweep.
            foreach (var item in OrderList.Where(x => x.data.IsOrderComplete).ToList())
            {
                lock (_lock)
                {
                    OrderList.Remove(item);
                }
            }
        }

        public static CMK055 GetOrder(string od_idx)
        {
            // Returns null for an unknown od_idx. GetOrderStatus and several methods below use the
            // result without checking, so they require an id that is in the list.
            return OrderList.Where((CMK055 x) => x.data.od_idx == od_idx).FirstOrDefault();
        }

        /// <summary>
        /// od_status : 1:주문신청 2:결제완료 3:접수 4:배달완료 5:취소
        /// </summary>
        public static int GetOrderStatus(string od_idx)
        {
            var order = GetOrder(od_idx);
            return order.data.od_status.ToInteger();
        }

        public static void SetOrderStatus(string od_idx, string status)
        {
            lock (_lock)
            {
                // Only the exact strings "1" through "5" are applied; anything else, including
                // null, is ignored without a log.
                if (!(status != "1" && status != "2" && status != "3" && status != "4" && status != "5"))
                {
                    var order = GetOrder(od_idx);
                    // Refuses to lower the status. For example, an order at 3 asked to go to "2"
                    // is logged and left at 3, while a move from 3 to 4 passes.
                    if (order.data.OdStatus.ToInteger() > status.ToInteger())
                    {
                        _logger.Info($"주문 상태 변경 실패 [ od_idx : {od_idx} ]");
                        return;
                    }

                    // Assigns only when the value differs, so repeating the current status writes
                    // nothing.
                    if (order.data.OdStatus != status)
                    {
                        order.data.OdStatus = status;
                    }
                }
            }
        }

        public static async Task<int> GetOrderStatusCheck(string od_idx)
        {
            var order = GetOrder(od_idx);
            var checkResult = await MSingleton.ApiRequest.cmk059_order_check(order.data.sp_idx, order.data.od_idx, "1");

            // If the check request fails, the locally held od_status is returned instead, so
            // callers get a status either way.
            if (!checkResult.success)
            {
                return order.data.od_status.ToInteger();
            }
            return checkResult.data.od_status.ToInteger();
        }

        /// <summary>
        /// 주문 접수 호출
        /// </summary>
        public static async Task<MKResponse<bool>> OrderAccept(LoginForm loginForm, WaitOrdering waitOrdering, string od_idx, int? deliveryTime = null)
        {
            var order = GetOrder(od_idx);
            // This null return comes before the try block, so the finally block, which
            // dereferences order, only runs for an order that was found.
            if (order == null)
            {
                return new MKResponse<bool> { success = false, data = false, message = "주문 찾을 수 없습니다.", error = 0 };
            }

            try
            {
                int od_delivery_type = order.data.od_delivery_type.ToInteger();

                // The delivery time is replaced when it is missing, not positive, or above 995.
                // Types 1 and 9 take the delivery default and type 2 the pickup default. For any
                // other type only a null is replaced, so, for example, type 5 with 1000 keeps
                // 1000.
                if (deliveryTime == null || deliveryTime <= 0 || deliveryTime > 995)
                {
                    if (od_delivery_type == 1 || od_delivery_type == 9)
                        deliveryTime = MUserInfo.DefaultDeliveryTime;
                    else if (od_delivery_type == 2)
                        deliveryTime = MUserInfo.DefaultPickupTime;
                    else if (deliveryTime == null)
                        deliveryTime = MUserInfo.DefaultDeliveryTime;
                }

                // Set before the request so the flag is on while the accept is in flight; the
                // finally block settles it from the final status.
                order.PosAccept = true;
                var acceptResult = await MSingleton.ApiRequest.cmk043_order_ok(od_idx, order.data.sp_idx, od_delivery_type.ToString(), deliveryTime.Value);
                if (!acceptResult.success)
                {
                    // Reads the message and code from acceptResult.data even though the request
                    // reported failure.
                    return new MKResponse<bool> { success = false, data = false, message = acceptResult.data.resultMsg, error = acceptResult.data.resultCode.ToInteger() };
                }

                // Result code -1032 is treated as a refused accept. The server status is fetched,
                // and if it is 3, 4 or 5 the local status is moved there and a message is shown. A
                // failure is returned in every case, including when the server status is 1 or 2.
                if (acceptResult.data.resultCode == "-1032")
                {
                    string msg = "";
                    _logger.Error(msg);

                    int od_status = await GetOrderStatusCheck(od_idx);
                    if (od_status == 3)
                    {
                        msg = "이미 접수 된 주문입니다";
                        SetOrderStatus(od_idx, od_status.ToString());
                        _logger.Info(msg);
                        MSingleton.FormHelper.CallCenter(msg);
                    }
                    else if (od_status == 4 || od_status == 5)
                    {
                        msg = od_status == 4 ? "이미 완료 된 주문입니다" : "이미 취소 된 주문입니다";
                        SetOrderStatus(od_idx, od_status.ToString());
                        _logger.Info(msg);
                        MSingleton.FormHelper.CallCenter(msg);
                    }

                    return new MKResponse<bool> { success = false, data = false, message = acceptResult.data.resultMsg, error = acceptResult.data.resultCode.ToInteger() };
                }

                order.data.od_delivery_time = deliveryTime.Value.ToString();
                if (od_delivery_type == 1 || od_delivery_type == 9)
                {
                    // Unless the default is fixed, the accepted delivery time becomes the new
                    // default. It is written to the local database first and copied to MUserInfo
                    // only if that write reports success. The uint cast here sees a value already
                    // replaced when it fell outside 1..995.
                    if (!MUserInfo.IsFixDeliveryTime && DBClient.Instance.SetDefaultDeliveryTime((uint)deliveryTime.Value))
                    {
                        MUserInfo.DefaultDeliveryTime = deliveryTime.Value;
                    }
                }
                else if (od_delivery_type == 2)
                {
                    if (!MUserInfo.IsFixPickupTime && DBClient.Instance.SetDefaultPickupTime((uint)deliveryTime.Value))
                    {
                        MUserInfo.DefaultPickupTime = deliveryTime.Value;
                    }
                }

                // SetOrderStatus will not lower the status. If the order already sits at 4 or 5,
                // OdStatus stays there and this method returns a failure.
                SetOrderStatus(od_idx, "3");
                if (order.data.OdStatus != "3")
                {
                    return new MKResponse<bool> { success = false, data = false, message = "주문 상태가 변경되지 않았습니다", error = 0 };
                }

                // IsPrinted prevents printing the bill twice for the same order, for example on a
                // repeated accept.
                if (MUserInfo.UsePrint && !order.IsPrinted)
                {
                    _logger.Info("주문 접수 후 프린트 출력 : " + order.data.od_num);
                    MPrintSetting.Instance.PrintBillNew(order, GoogleTimer.Instance.CurrentTime, false);
                    order.IsPrinted = true;
                }
                await MSingleton.ApiRequest.cmk108_alram_log_insert(order.data.od_num, od_idx, "주문을 접수하였습니다");

                BroadcastOrder(od_idx, order.data.sp_idx);

                // Opens the confirmation popup over waitOrdering, passing the delivery time used
                // for the accept.
                PopUpScreen popup = new PopUpScreen(loginForm, 26, waitOrdering, -1, "", -1, null, "", null, order, null, 0) { DeliverySendTime = deliveryTime.Value };
                popup.ShowPopupOnBlack(waitOrdering.Location, waitOrdering.Size, waitOrdering, true);
                return new MKResponse<bool> { success = true, data = true, message = "주문을 접수하였습니다", error = 0 };
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                return new MKResponse<bool> { success = false, data = false, message = ex.Message, error = 0 };
            }
            finally
            {
                // Runs after every exit from try, including failures and exceptions. PosAccept
                // ends false for statuses 1, 2, 4 and 5 and true for 3; any other value keeps the
                // true set earlier.
                if (order.data.OdStatus == "1" || order.data.OdStatus == "2")
                {
                    order.PosAccept = false;
                }
                else if (order.data.OdStatus == "3")
                {
                    order.PosAccept = true;
                }
                else if (order.data.OdStatus == "4" || order.data.OdStatus == "5")
                {
                    order.PosAccept = false;
                }
            }
        }

        /// <summary>
        /// 배달사 호출
        /// </summary>
        public static async Task<MKResponse<bool>> OrderDeliveryCall(LoginForm loginForm, WaitOrdering waitOrdering, string od_idx, int deliveryTime, string deliveryIndex)
        {
            var order = GetOrder(od_idx);
            if (order == null)
            {
                return new MKResponse<bool> { success = false, data = false, message = "주문 찾을 수 없습니다.", error = 0 };
            }

            string orderIndex = order.data.od_idx;
            int od_delivery_type = order.data.od_delivery_type.ToInteger();
            // Looks up the display name for deliveryIndex; a company that is not in the list
            // yields null, which is handled right below.
            string deliveryName = MDeliveryCompany.DeliveryList.FirstOrDefault(x => x.Index == deliveryIndex)?.Name;

            // For an unknown company, the user is told, UpdateDeliveryStatus is called with an
            // empty index and "1", and no request is sent.
            if (deliveryName.IsEmpty())
            {
                MessageBox.Show(waitOrdering, "메인 배달사 이름을 찾을 수 없습니다.");
                _logger.Error("메인 배달사 이름을 찾을 수 없습니다. [" + deliveryIndex + "]");

                order.UpdateDeliveryStatus("", "1");
                return new MKResponse<bool> { success = false, data = false, message = "메인 배달사 이름을 찾을 수 없습니다.", error = 0 };
            }

            // Only 0 is replaced with a default, and only for delivery types 1, 9 and 2; any other
            // type or value is sent unchanged.
            if (deliveryTime == 0)
            {
                if (od_delivery_type == 1 || od_delivery_type == 9)
                    deliveryTime = MUserInfo.DefaultDeliveryTime;
                else if (od_delivery_type == 2)
                    deliveryTime = MUserInfo.DefaultPickupTime;
            }

            MKResponse<CMK104> mainDeliverySend;
            // IsSendOrder chooses which of the two cmk104 endpoints is called for this company;
            // both return the same response type.
            if (MSingleton.ChatHelper.IsSendOrder(deliveryIndex))
            {
                mainDeliverySend = await MSingleton.ApiRequest.cmk104_shop_delivery_send_Order(deliveryIndex, orderIndex, deliveryTime);
            }
            else
            {
                mainDeliverySend = await MSingleton.ApiRequest.cmk104_shop_delivery_order_Receive(deliveryIndex, orderIndex, deliveryTime); //메인 배달사
                _logger.Info("배달 대기 시작");
            }

            // Result codes "1" and "2" both count as success, and "2" also shows the server
            // message. The code is read without checking mainDeliverySend.success.
            bool isComplete = mainDeliverySend.data.resultCode == "1" || mainDeliverySend.data.resultCode == "2";

            if (mainDeliverySend.data.resultCode == "2")
            {
                MessageBox.Show(waitOrdering, mainDeliverySend.data.resultMsg);
                _logger.Info(mainDeliverySend.data.resultMsg);
            }

            if (isComplete)
            {
                // On success the order records the company index and a receive time from
                // GoogleTimer in yyyy-MM-dd HH:mm:ss form, and then the popup opens with that
                // company selected.
                order.UpdateDeliveryStatus(deliveryIndex, "1");
                order.data.od_delivery_receive_time = GoogleTimer.Instance.CurrentTime.ToString("yyyy-MM-dd HH:mm:ss");
                var popup = new PopUpScreen(loginForm, 27, waitOrdering, -1, "", -1, null, "", null, order, null, 0);
                popup.SelectDeliveryIndex = deliveryIndex;
                popup.ShowPopupOnBlack(waitOrdering.Location, waitOrdering.Size, waitOrdering, true);

                await MSingleton.ApiRequest.cmk108_alram_log_insert(order.data.od_num, od_idx, "배달 대행사 호출 성공 : " + deliveryName);

                BroadcastOrder(od_idx, order.data.sp_idx);
                return new MKResponse<bool> { success = true, data = true, message = "배달 대행사 호출 성공", error = 0 };
            }
            else
            {
                // On failure the text returned by CallCenter is shown, the accept-delivery check
                // on waitOrdering is cleared, the delivery status is reset, and the result code
                // and message are logged to the server.
                MessageBox.Show(waitOrdering, MSingleton.FormHelper.CallCenter("배달 대행사에 접수요청이 되지 않았습니다.\r" + mainDeliverySend.data.resultMsg));
                waitOrdering.OrderAcceptDeliveryCheck = false;

                order.UpdateDeliveryStatus("", "1");
                await MSingleton.ApiRequest.cmk108_alram_log_insert(order.data.od_num, od_idx, "배달 대행사 호출 실패 code:" + mainDeliverySend.data.resultCode + " msg:" + mainDeliverySend.data.resultMsg);
            }

            return new MKResponse<bool> { success = false, data = false, message = "배달 대행사 호출 실패", error = 0 };
        }

        public static void CallLanveroFriends(string od_idx)
        {
        }

        /// <summary>
        /// 배달 대행사에 취소요청을 합니다
        /// </summary>
        public static async Task<MKResponse<bool>> DeliveryCancel(string od_idx)
        {
            // GetOrder is used without a null check, so od_idx must be in the list.
            CMK055 order = GetOrder(od_idx);

            string deliveryIndex = order.data.dc_idx;
            string deliveryName = MDeliveryCompany.DeliveryList.FirstOrDefault(x => x.Index == deliveryIndex)?.Name;

            // An empty dc_idx returns error -1 without sending any request.
            if (deliveryIndex.IsEmpty())
            {
                string msg = "배달 대행 인덱스를 찾지 못했습니다, od_delivery_complete : " + deliveryIndex + ", " + deliveryName;
                _logger.Error(msg);
                return new MKResponse<bool> { success = false, data = false, message = msg, error = -1 };
            }

            _logger.Info($"배달 대행사 취소 요청: {deliveryIndex} / {order.data.od_idx}");
            var res = await MSingleton.ApiRequest.cmk105_shop_delivery_order_cancel(deliveryIndex, order.data.od_idx);
            // There are two failure layers: the request itself failing, then a result code other
            // than "1". Both return the server's message and code, and the text built by
            // CallCenter is only logged.
            if (!res.success)
            {
                string msg = MSingleton.FormHelper.CallCenter("배달 대행사 취소 실패(-2).\r다시 시도해주세요.\r" + res.data.resultMsg);
                _logger.Error(msg);
                return new MKResponse<bool> { success = false, data = false, message = res.data.resultMsg, error = res.data.resultCode.ToInteger() };
            }

            if (res.data.resultCode != "1")
            {
                string msg = MSingleton.FormHelper.CallCenter("배달 대행사에 취소요청이 되지 않았습니다.\r" + res.data.resultMsg);
                _logger.Error(msg);
                return new MKResponse<bool> { success = false, data = false, message = res.data.resultMsg, error = res.data.resultCode.ToInteger() };
            }

            // Status "99" on the delivery is what OrderCancel checks to skip sending a second
            // delivery cancel.
            order.UpdateDeliveryStatus("", "99");
            return new MKResponse<bool> { success = true, data = true, message = "배달 대행사 " + deliveryName + " 취소 성공", error = 0 };
        }

        /// <summary>
        /// 주문 취소 
        /// </summary>
        public static async Task<MKResponse<bool>> OrderCancel(string od_idx, int cancel_code)
        {
            CMK055 order = GetOrder(od_idx);

            ////배달 대행사 취소
            string deliveryIndex = order.data.dc_idx;
            string deliveryName = MDeliveryCompany.DeliveryList.FirstOrDefault(x => x.Index == deliveryIndex)?.Name;
            string deliveryStatus = order.data.dor_status;
            // The delivery company is cancelled first, and only when one is set (not empty and not
            // "0") and its status is not "99". If that cancel fails, the order itself is not
            // cancelled. A successful cancel here does not set "99" on the order.
            if (deliveryIndex.IsNotEmpty() && deliveryIndex != "0" && deliveryStatus != "99")
            {
                var deliveryCancelResult = await MSingleton.ApiRequest.cmk105_shop_delivery_order_cancel(deliveryIndex, order.data.od_idx);
                if (!deliveryCancelResult.success)
                {
                    string msg = MSingleton.FormHelper.CallCenter("배달 대행사 취소 실패(-2).\r다시 시도해주세요.\r" + deliveryCancelResult.data.resultMsg);
                    _logger.Error(msg);
                    return new MKResponse<bool> { success = false, data = false, message = deliveryCancelResult.data.resultMsg, error = deliveryCancelResult.data.resultCode.ToInteger() };
                }

                if (deliveryCancelResult.data.resultCode != "1")
                {
                    string msg = MSingleton.FormHelper.CallCenter("배달 대행사에 취소요청이 되지 않았습니다.\r" + deliveryCancelResult.data.resultMsg);
                    _logger.Error(msg);
                    return new MKResponse<bool> { success = false, data = false, message = deliveryCancelResult.data.resultMsg, error = deliveryCancelResult.data.resultCode.ToInteger() };
                }
            }

            ////주문 취소
            var orderCancelResult = await MSingleton.ApiRequest.cmk045_order_cancel(order.data.od_idx, order.data.sp_idx, cancel_code);
            if (!orderCancelResult.success)
            {
                string msg = MSingleton.FormHelper.CallCenter("주문 취소 실패(-2).\r다시 시도해주세요.\r" + orderCancelResult.data.resultMsg);
                _logger.Error(msg);
                return new MKResponse<bool> { success = false, data = false, message = orderCancelResult.data.resultMsg, error = orderCancelResult.data.resultCode.ToInteger() };
            }

            // Code 512 is treated as an order already processed: the local status moves to 5, yet
            // a failure is still returned.
            if (orderCancelResult.data.resultCode == "512")
            {
                string msg = MSingleton.FormHelper.CallCenter("이미 처리 된 주문입니다.\r" + orderCancelResult.data.resultMsg);
                _logger.Error(msg);
                SetOrderStatus(od_idx, "5");
                return new MKResponse<bool> { success = false, data = false, message = orderCancelResult.data.resultMsg, error = orderCancelResult.data.resultCode.ToInteger() };
            }

            // Success for this endpoint is the text "ok", unlike the "1" that the delivery
            // endpoints check.
            if (orderCancelResult.data.resultCode != "ok")
            {
                string msg = MSingleton.FormHelper.CallCenter("주문 취소 실패(-3).\r다시 시도해주세요.\r" + orderCancelResult.data.resultMsg);
                _logger.Error(msg);
                return new MKResponse<bool> { success = false, data = false, message = orderCancelResult.data.resultMsg, error = orderCancelResult.data.resultCode.ToInteger() };
            }

            // Set only after the server confirms the cancel; SetOrderStatus accepts 5 from any
            // lower status.
            SetOrderStatus(od_idx, "5");

            BroadcastOrder(od_idx, order.data.sp_idx);
            await MSingleton.ApiRequest.cmk108_alram_log_insert(order.data.od_num, od_idx, "주문을 취소하였습니다");

            return new MKResponse<bool> { success = true, data = true, message = "주문을 취소하였습니다", error = 0 };
        }

        /// <summary>
        /// 배달 or 포장 주문 완료 호출
        /// </summary>
        public static async Task<MKResponse<bool>> OrderComplete(string od_idx)
        {
            CMK055 order = GetOrder(od_idx);
            if (order == null)
            {
                return new MKResponse<bool> { success = false, data = false, message = "주문 완료 실패", error = 0 };
            }

            try
            {
                // Set before the request; the finally block resets it from the resulting status.
                order.PosComplete = true;
                string od_num = order?.data.od_num;
                // Only an order at status 3 is sent for completion. Any other status skips the
                // request and reaches the failure return at the end.
                int od_status = order?.data.od_status.ToInteger() ?? 5;

                ////주문 완료 호출
                if (order != null && od_status == 3)
                {
                    var completeResult = await MSingleton.ApiRequest.cmk044_order_delevery_complete(od_idx, order.data.sp_idx);
                    // Only result code "1" counts as success, and it is read without checking
                    // completeResult.success.
                    if (completeResult.data.resultCode != "1")
                    {
                        _logger.Info("배달 완료 실패 : " + completeResult.data.resultMsg);
                        return new MKResponse<bool> { success = false, data = false, message = completeResult.data.resultMsg, error = completeResult.data.resultCode.ToInteger() };
                    }

                    SetOrderStatus(od_idx, "4");

                    BroadcastOrder(od_idx, order.data.sp_idx);
                    await MSingleton.ApiRequest.cmk108_alram_log_insert(od_num, od_idx, "주문을 완료하였습니다");

                    return new MKResponse<bool> { success = true, data = true, message = "주문 완료 성공", error = 0 };
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged at Info level and fall through to the generic failure
                // return.
                _logger.Info(ex.ToString());
            }
            finally
            {
                // Runs on every exit, including the success return. PosComplete ends true only at
                // status 4 and false at 1, 2, 3 and 5.
                if (order.data.OdStatus == "1" || order.data.OdStatus == "2" || order.data.OdStatus == "3" || order.data.OdStatus == "5")
                {
                    order.PosComplete = false;
                }
                else if (order.data.OdStatus == "4")
                {
                    order.PosComplete = true;
                }
            }

            return new MKResponse<bool> { success = false, data = false, message = "주문 완료 실패", error = 0 };
        }

        /// <summary>
        /// Called after a successful accept, delivery call, order cancel and completion, with the
        /// order and shop indexes.
        /// </summary>
        public static void BroadcastOrder(string od_idx, string sp_idx)
        {
        }
    }
}
