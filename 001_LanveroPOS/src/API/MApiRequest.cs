/*
 * Wraps the POS server's HTTP API. Each public method builds a set of form fields from its
 * arguments and from session values held in MUserInfo, gets the endpoint URL from
 * MSingleton.ApiUrls, and sends it through CallPostAsync (or CallGetAsync for one endpoint). It
 * then deserializes the JSON reply into the data of an MKResponse<T>. The blocking transfer runs
 * on a thread-pool task in a MyWebClient, which applies the per-call timeout and turns off Expect:
 * 100-continue. Every method catches its own exceptions, logs them, copies the message into the
 * result and, in most methods, sets a per-endpoint error code, so callers get a result object
 * instead of an exception. The only mutable state of an instance is the alarm flag that the
 * alarm-log call updates.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using log4net;
using Lanvero.POS.Class;
using Lanvero.POS.Data;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;
using Newtonsoft.Json;

namespace Lanvero.POS.API
{
    /// <summary>
    /// Stateless apart from _isAlarmOn, so one instance can serve many calls; each call creates its
    /// own NameValueCollection and web client, and shares only the logger and the alarm flag.
    /// </summary>
    public class MApiRequest
    {
        /// <summary>
        /// Backing field for IsAlarmOn; cmk108_alram_log_insert overwrites it after every
        /// successful reply, and callers may also set it through the property.
        /// </summary>
        private bool _isAlarmOn;

        /// <summary>
        /// Read and written directly with no locking; cmk108_alram_log_insert can write it from a
        /// thread-pool thread because it awaits with ConfigureAwait(false).
        /// </summary>
        public bool IsAlarmOn
        {
            get { return _isAlarmOn; }
            set { _isAlarmOn = value; }
        }

        /// <summary>
        /// One log4net logger per instance, named after this type; CallPostAsync and CallGetAsync
        /// log each request and its elapsed time, and every catch block logs the exception through
        /// it.
        /// </summary>
        private ILog _logger = LogManager.GetLogger(typeof(MApiRequest));

        // 버전
        private readonly string new_version = "9";

        /// <summary>
        /// <br>[Method] CallPostAsync(POST방식으로 호출합니다.)</br>
        /// </summary>
        /// <param name="url">호출 주소입니다.</param>
        /// <param name="data">주요정보입니다.</param>
        /// <param name="timeout">연결 시간 제한.</param>
        /// <returns>요청 결과입니다.</returns>
        private Task<string> CallPostAsync(string url, NameValueCollection data, int timeout = 60000)
        {
            // Taken before the task is queued, so the elapsed time logged later includes the wait
            // for a thread-pool thread as well as the network round trip.
            var startTime = DateTime.Now;
            // Logs the URL and every form field before sending, so the log shows what was
            // attempted even when the request then fails.
            _logger.Info(url + " => " + data.ConvertToString());

            // StartNew runs the blocking UploadValues on a thread-pool thread; any exception
            // thrown inside is stored in the task and rethrown when the caller awaits it, which is
            // what lets each API method's catch block handle network and HTTP errors.
            return Task.Factory.StartNew(() =>
            {
                // A fresh client is created and disposed for every request, so no headers or
                // settings carry over between calls.
                using (var wc = new MyWebClient())
                {
                    // Must be set before UploadValues, because MyWebClient.GetWebRequest reads
                    // Timeout at the moment the request object is created.
                    wc.Timeout = timeout;
                    // Sends the collection as an application/x-www-form-urlencoded POST body and
                    // returns the raw response bytes; a non-success HTTP status or a network
                    // failure is raised as a WebException.
                    var response = wc.UploadValues(url, "POST", data);
                    // The body is always decoded as UTF-8, whatever charset the response header
                    // names.
                    var responseString = Encoding.UTF8.GetString(response);
                    _logger.Info(
                        $"{url} [{data.ConvertToString()}] => 메세지 응답 소요 시간 : {DateTime.Now.Subtract(startTime).TotalMilliseconds}ms");
                    // The raw JSON text becomes the task result; parsing is left to each calling
                    // method so each can pick its own response type.
                    return responseString;
                }
            });
        }

        /// <summary>
        /// WebClient exposes no timeout of its own, so this subclass adds a Timeout property and
        /// applies it to each request it creates.
        /// </summary>
        public class MyWebClient : WebClient
        {
            /// <summary>
            /// WebClient calls this for every request it builds, so the settings below apply to
            /// both UploadValues and OpenRead.
            /// </summary>
            protected override WebRequest GetWebRequest(Uri address)
            {
                // A direct cast, so a request of a non-HTTP type would throw InvalidCastException
                // here; the null check below covers only a null returned by the base.
                var request = (HttpWebRequest)base.GetWebRequest(address);

                if (request != null)
                {
                    // Sends the POST headers and body at once instead of waiting for a 100
                    // Continue reply first; the setting sits on the ServicePoint, which .NET
                    // shares among requests to the same host.
                    request.ServicePoint.Expect100Continue = false;
                    // Timeout bounds the wait for the response headers; ReadWriteTimeout bounds
                    // each read or write on the request or response stream; both take the same
                    // millisecond value.
                    request.Timeout = Timeout;
                    request.ReadWriteTimeout = Timeout;
                }

                return request;
            }

            /// <summary>
            /// 60000 ms is 60 seconds, the same default that CallPostAsync and CallGetAsync use.
            /// </summary>
            public int Timeout { get; set; } = 60000;
        }


        /// <summary>
        /// <br>[Method] CallGetAsync(GET방식으로 호출합니다.)</br>
        /// </summary>
        /// <param name="url">호출 주소입니다.</param>
        /// <param name="timeout">연결 시간 제한.</param>
        /// <returns>요청 결과입니다.</returns>
        private Task<string> CallGetAsync(string url, int timeout = 60000)
        {
            // Same timing scheme as CallPostAsync: the clock starts before the task is queued.
            var startTime = DateTime.Now;
            _logger.Info(url);

            // Runs the blocking GET on the thread pool; exceptions surface to the caller at the
            // await, as in CallPostAsync.
            return Task.Factory.StartNew(() =>
            {
                // OpenRead in the second using sends the request and returns the response stream;
                // both the stream and the client are disposed when the block ends, the stream
                // first.
                using (var wc = new MyWebClient())
                using (var stream = wc.OpenRead(url))
                {
                    wc.Timeout = timeout;
                    // Reads the whole body into one string; StreamReader with no encoding argument
                    // reads UTF-8 unless the stream begins with another byte order mark.
                    var responseString = new System.IO.StreamReader(stream).ReadToEnd();
                    _logger.Info($"{url} => 메세지 응답 소요 시간 : {DateTime.Now.Subtract(startTime).TotalMilliseconds}ms");
                    return responseString;
                }
            });
        }

        /// <summary>
        /// <br>[Method] cmk000_get_version(앱 버전을 체크합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK000>> cmk000_get_version_async()
        {
            // Created before the try so the catch block can still put a message and error code in
            // it and return it.
            var result = new MKResponse<CMK000>();
            try
            {
                var data = new NameValueCollection();
                // Version check sends an empty form; the server works out the answer from the URL
                // alone.
                var url = MSingleton.ApiUrls.cmk000_get_version();
                var response = await CallPostAsync(url, data);
                // result.data is replaced by whatever the JSON parser produces; success becomes
                // true only after parsing returns without throwing.
                result.data = JsonConvert.DeserializeObject<CMK000>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                // Swaps the Windows Korean text of the "unable to connect to the remote server"
                // WebException for a user-facing message saying the server is unreachable and the
                // user should check the internet and restart; any other exception message, such as
                // a timeout or a JSON error, is passed through unchanged.
                var error = ex.Message.Contains("원격 서버에 연결할 수 없습니다") ? "서버와 연결이 되지 않았습니다\n인터넷 상태 확인 후 프로그램을 다시 시작해주세요" : ex.Message;
                result.data.resultMsg = error;
                // Each endpoint has its own error code so the caller can tell which request
                // failed; this one marks the version check.
                result.error = (int)EErrorCode.ERR_10001;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk006_login(로그인을 요청합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK006>> cmk006_login(
            int type,
            string device_uuid,
            string mb_hp,
            string mb_id,
            string mb_pass)
        {
            // Login form depends on type: for example type 1 with device "A1" sends only type=1,
            // device_uuid=A1 and mb_hp, while type 0 or any other value sends mb_id and mb_pass
            // instead of the phone number.
            var result = new MKResponse<CMK006>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk006_login();
                data["type"] = type.ToString();
                data["device_uuid"] = device_uuid;
                // Only the exact value 1 selects phone login; every other integer falls to the id
                // and password branch.
                if (type == 1)
                {
                    data["mb_hp"] = mb_hp;
                }
                else
                {
                    data["mb_id"] = mb_id;
                    data["mb_pass"] = mb_pass;
                }
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK006>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                // The exception text goes into resultMsg; ERR_10002 below marks a login failure.
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10002;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk007_logout(로그아웃을 요청합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK007>> cmk007_logout()
        {
            // Logout takes no arguments; it relies on the session's device id already being stored
            // in MUserInfo by earlier code.
            var result = new MKResponse<CMK007>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk007_logout();
                // The device id comes from session state, so if MUserInfo.UuuId is empty or null
                // the server receives no usable device id.
                data["device_uuid"] = MUserInfo.UuuId;
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK007>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10003;
            }

            return result;
        }


        /// <summary>
        /// <br>[Method] cmk008_get_member_info(회원 정보를 가져옵니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK008>> cmk008_get_member_info(
            string loginType,
            string mb_hp,
            string version,
            string uuid)
        {
            // Member info mixes arguments (login type, phone, version, uuid) with session values
            // (member id and access token) from MUserInfo, so it must run after login has filled
            // those.
            var result = new MKResponse<CMK008>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk008_get_member_info();
                data["type"] = loginType;
                data["mb_hp"] = mb_hp;
                data["mb_id"] = MUserInfo.UId;
                // The access token travels as an ordinary form field named AccessToken, not as an
                // HTTP header.
                data["AccessToken"] = MUserInfo.UToken;
                data["version"] = version;
                data["uuid"] = uuid;
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK008>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10015;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk014_board_list(공지사항 목록을 조회합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK014>> cmk014_board_list(
            string bc_code,
            string l_code,
            string all_bd_idx)
        {
            // Notice list request; all_bd_idx, bc_code and l_code go through unchanged, with no
            // check for null or empty values.
            var result = new MKResponse<CMK014>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk014_board_list();
                // 공지사항 읽음처리 (받아 둔 글 번호들, 쉼표로 이어 붙인 그대로)
                data["all_bd_idx"] = all_bd_idx;
                // Board category and list codes are sent after the read-marker field; order does
                // not matter to the form body beyond field order in the encoding.
                data["bc_code"] = bc_code;
                data["l_code"] = l_code;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK014>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10004;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk021_myhome_week_price(일주일 매출을 가져옵니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK021>> cmk021_myhome_week_price(
            string mb_idx,
            string start_date,
            string end_date,
            string total_amount)
        {
            // Weekly sales request; all four values, including total_amount, are strings passed
            // through untouched, so date and number formats are whatever the caller supplies.
            var result = new MKResponse<CMK021>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk021_myhome_week_price();
                data["mb_idx"] = mb_idx;
                data["start_date"] = start_date;
                data["end_date"] = end_date;
                data["total_amount"] = total_amount;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK021>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10005;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk023_shop_list(업체정보 조회.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK023>> cmk023_shop_list(
            string mb_idx,
            string last_update)
        {
            // Shop list request; last_update is normalized below before it is sent, and a null or
            // empty value is sent as it is.
            var result = new MKResponse<CMK023>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk023_shop_list();

                // Only a non-empty last_update is parsed; a null or empty one skips the block and
                // goes out unchanged.
                if (StringExtenstions.IsNotEmpty(last_update))
                {
                    // ToDateTime parses the caller's string; CompareMinTime then decides whether
                    // the parsed time is kept.
                    var startTime = last_update.ToDateTime();
                    // 월 초기 읽어온 시간으로 입력, 1일 보다 클 수 없음
                    if (startTime.CompareMinTime() > 0)
                    {
                        // A positive CompareMinTime result keeps the time but re-formats it with
                        // ToDateTimeString, so the server always sees one date format whatever the
                        // caller passed in.
                        last_update = startTime.ToDateTimeString();
                    }
                    else
                    {
                        // Any other result, zero or negative, clears last_update so the server
                        // gets an empty value.
                        last_update = "";
                    }
                }
                data["mb_idx"] = mb_idx;
                data["last_update"] = last_update;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK023>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10006;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk048_shop(업체 원산지 사용여부를 변경합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK048>> cmk048_shop(
            string mb_idx,
            string sp_idx,
            string type,
            string changeResult)
        {
            // Shop setting change: type selects which one field carries changeResult, for example
            // type "3" with changeResult "1000" sends sp_packing_discount=1000.
            var result = new MKResponse<CMK048>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk048_shop();
                data["mb_idx"] = mb_idx;
                data["sp_idx"] = sp_idx;
                data["type"] = type;

                // Type is compared as a string, so "1" through "4" each add their own field; any
                // other value, including "01" or null, adds no setting field and sends only
                // mb_idx, sp_idx and type.
                switch (type)
                {
                    case "1":
                        data["sp_origin"] = changeResult;
                        break;
                    case "2":
                        data["sp_delivery_type"] = changeResult;
                        break;
                    case "3":
                        data["sp_packing_discount"] = changeResult;
                        break;
                    case "4":
                        data["sp_reservation_people_cnt"] = changeResult;
                        break;
                }

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK048>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10007;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk056_sale_status_change(영업정보를 변경합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK056>> cmk056_sale_status_change(
            string mb_idx,
            string sp_idx,
            string status,
            string type = "0",
            string time = "5")
        {
            // Sales status change; when the caller omits the optional arguments, type "0" and
            // end_time_min "5" are sent.
            var result = new MKResponse<CMK056>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk056_sale_status_change();
                data["mb_idx"] = mb_idx;
                data["sp_idx"] = sp_idx;
                data["status"] = status;
                data["type"] = type;
                // The time argument is sent under the name end_time_min, so its unit on the server
                // side is minutes going by that field name.
                data["end_time_min"] = time;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK056>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10008;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk041_order_list_pos(주문 정보를 조회합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK041>> cmk041_order_list_pos(
            string mb_id,
            string mb_idx,
            string s_day,
            string e_day)
        {
            // Order list for a date range; s_day and e_day go as given with no format check, and
            // this method shares ERR_10011 with cmk043_order_view.
            var result = new MKResponse<CMK041>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk041_order_list_pos();
                data["mb_id"] = mb_id;
                data["mb_idx"] = mb_idx;
                data["s_day"] = s_day;
                data["e_day"] = e_day;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK041>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10011;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk043_order_view(주문상세 정보를 가져옵니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK055>> cmk043_order_view(
            string mb_id,
            string mb_idx,
            string od_idx)
        {
            // Order detail: the reply is parsed as CMK055, not CMK043, and the failure code
            // ERR_10011 is the same one the order list uses.
            var result = new MKResponse<CMK055>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk043_order_view();
                data["mb_id"] = mb_id;
                data["mb_idx"] = mb_idx;
                data["od_idx"] = od_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK055>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10011;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk043_order_ok(주문을 승인합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK043>> cmk043_order_ok(
            string od_idx,
            string sp_idx,
            string deliveryType,
            int deliveryTime)
        {
            // Order approval sends the member id and index from the session, not from arguments,
            // so MUserInfo must hold the logged-in shop owner.
            var result = new MKResponse<CMK043>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk043_order_ok();
                data["mb_id"] = MUserInfo.UId;
                data["od_idx"] = od_idx;
                data["sp_idx"] = sp_idx;
                data["od_delivery_type"] = deliveryType;
                data["mb_idx"] = MUserInfo.UIdx;
                // 플러스 버튼 추가 2020.03.06
                data["od_delivery_time"] = deliveryTime.ToString();
                // 버전체크
                data["new_version"] = new_version;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK043>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10012;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk044_order_delevery_complete(배달 완료를 처리합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK044>> cmk044_order_delevery_complete(
            string od_idx,
            string sp_idx)
        {
            // Delivery-complete request; it takes the order and shop index as arguments and the
            // member id and index from the session.
            var result = new MKResponse<CMK044>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk044_order_delevery_complete();
                data["mb_id"] = MUserInfo.UId;
                data["od_idx"] = od_idx;
                data["sp_idx"] = sp_idx;
                data["mb_idx"] = MUserInfo.UIdx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK044>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10013;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk045_order_cancel(주문을 취소합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK045>> cmk045_order_cancel(
            string od_idx,
            string sp_idx,
            int od_cancel_type)
        {
            // Order cancel; the cancel type integer is sent as text and the fixed new_version
            // field goes along, as in cmk043_order_ok.
            var result = new MKResponse<CMK045>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk045_order_cancel();
                data["mb_id"] = MUserInfo.UId;
                data["od_idx"] = od_idx;
                data["sp_idx"] = sp_idx;
                data["mb_idx"] = MUserInfo.UIdx;
                // od_cancel_type is converted with ToString, so for example 2 is sent as "2".
                data["od_cancel_type"] = od_cancel_type.ToString();
                // 버전체크
                data["new_version"] = new_version;


                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK045>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10014;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk004_hp_send_certify(핸드폰 인증번호 발송을 요청합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK004>> cmk004_hp_send_certify(
            string type,
            string mb_hp)
        {
            // Requests a verification code by SMS; mb_hp must not be null, because Replace is
            // called on it inside the try, and a null would end in the catch block instead of
            // being sent.
            var result = new MKResponse<CMK004>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk004_hp_send_certify();
                data["type"] = type;
                // Hyphens are stripped before sending, so "010-0000-0000" goes out as
                // "01000000000"; spaces or other separators are left in.
                data["mb_hp"] = mb_hp.Replace("-", "");
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK004>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10010;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk005_hp_certify(핸드폰 인증을 요청합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK005>> cmk005_hp_certify(
            string mb_hp,
            string mb_auth_no)
        {
            // Checks the code sent by cmk004_hp_send_certify; the phone number is stripped of
            // hyphens the same way so both calls name the same number.
            var result = new MKResponse<CMK005>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk005_hp_certify();
                data["mb_hp"] = mb_hp.Replace("-", "");
                data["mb_auth_no"] = mb_auth_no;
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK005>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10009;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk025_myhome_discount_management(할인관리 조회)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK025>> cmk025_myhome_discount_management(
            string sp_idx)
        {
            // Discount management lookup for one shop; the member index comes from the session,
            // not from an argument.
            var result = new MKResponse<CMK025>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk025_myhome_discount_management();
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK025>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10025;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk025_myhome_timesale_set(타임세일 등록)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK025>> cmk025_myhome_timesale_set(
            string sp_idx,
            /**
             * type : tps_time1 | tps_time2 | tps_time3 | tps_time4
             * type : tps_time5 | tps_time6 | tps_time7 | tps_time8
             **/
            string sale_time,
            string sale_percent)
        {
            // Registers a time sale; sale_time names one of the slots listed in the parameter
            // comment and sale_percent is sent as the caller formatted it.
            var result = new MKResponse<CMK025>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk025_myhome_timesale_set();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;
                data["sale_time"] = sale_time;
                data["sale_percent"] = sale_percent;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK025>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10026;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk025_myhome_timesale_delete(타임세일취소)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK025>> cmk025_myhome_timesale_delete(
            string sp_idx)
        {
            // Cancels the time sale of the given shop; it sends no slot, so it does not pick one
            // slot.
            var result = new MKResponse<CMK025>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk025_myhome_timesale_delete();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK025>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10027;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk026_rocket_delivery_set(로켓배달 등록신청)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK026>> cmk026_rocket_delivery_set(
            string sp_idx)
        {
            // Registration request for rocket delivery; shares the CMK026 reply type with
            // cmk026_rocket_delete.
            var result = new MKResponse<CMK026>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk026_rocket_delivery_set();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK026>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10028;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk026_rocket_delete(로켓배달 등록신청 해지)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK026>> cmk026_rocket_delete(
            string sp_idx)
        {
            // Withdraws the rocket delivery request for the given shop; the session's member id
            // and index identify the owner.
            var result = new MKResponse<CMK026>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk026_rocket_delete();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK026>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10029;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk036_myshop_coupon_set(쿠폰을 설정합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK036>> cmk036_myshop_coupon_set(
            string sp_idx,
            string cp_make_max,
            string cp_price,
            string cp_period_use)
        {
            // Coupon settings; the maximum count, price and period are strings passed unchanged,
            // so any check on range or format is left to the server.
            var result = new MKResponse<CMK036>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk036_myshop_coupon_set();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;
                data["cp_make_max"] = cp_make_max;
                data["cp_price"] = cp_price;
                data["cp_period_use"] = cp_period_use;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK036>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10030;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk037_coupon_view(쿠폰보기를 합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK037>> cmk037_coupon_view(
            string sp_idx,
            string cp_idx)
        {
            // Views one coupon by its index; parsed into CMK037, the same type
            // cmk037_coupon_cancel returns.
            var result = new MKResponse<CMK037>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk037_coupon_view();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;
                data["cp_idx"] = cp_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK037>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10031;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk037_coupon_cancel(자신이 발행한 쿠폰을 취소합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK037>> cmk037_coupon_cancel(
            string sp_idx,
            string cp_idx)
        {
            // Cancels a coupon the shop issued, with the same fields as cmk037_coupon_view but a
            // different endpoint and error code.
            var result = new MKResponse<CMK037>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk037_coupon_cancel();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;
                data["cp_idx"] = cp_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK037>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10032;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk039_stemp_view(스탬프 발행중인 경우 상세 내용을 조회합니다. 1개 리턴)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK039>> cmk039_stemp_view(
            string sts_idx)
        {
            // Fetches the details of one stamp campaign by sts_idx; the member fields come from
            // the session.
            var result = new MKResponse<CMK039>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk039_stemp_view();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sts_idx"] = sts_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK039>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10033;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk038_myshop_stamp_set(스탬프 발급을 등록합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK038>> cmk038_myshop_stamp_set(
            string sp_idx,
            string sts_publication_cnt,
            string sts_free,
            string ssb_idx)
        {
            // Registers stamp issuing; the count, the free reward and ssb_idx are passed as given
            // strings.
            var result = new MKResponse<CMK038>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk038_myshop_stamp_set();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;
                data["sts_publication_cnt"] = sts_publication_cnt;
                data["sts_free"] = sts_free;
                data["ssb_idx"] = ssb_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK038>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10034;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk038_stemp_list(스탬프 리스트를 조회합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK038>> cmk038_stemp_list(
            string sp_idx)
        {
            // Lists stamps for a shop; the reply type CMK038 is shared with
            // cmk038_myshop_stamp_set.
            var result = new MKResponse<CMK038>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk038_stemp_list();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK038>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10035;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] lanvero_friends_request(자격요청을 보내고 자격을 검사합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<MFR001>> lanvero_friends_request(
            string data_str)
        {
            // This endpoint is called by GET, not POST; the whole payload travels in one query
            // parameter named data.
            var result = new MKResponse<MFR001>();

            try
            {
                // data_str is appended as it is; this method does no URL encoding, so characters
                // such as & or spaces reach the URL unchanged.
                var url = MSingleton.ApiUrls.lanvero_friends_request() + $"?data={data_str}";

                // GET goes through CallGetAsync with its default 60000 ms timeout.
                var response = await CallGetAsync(url);
                result.data = JsonConvert.DeserializeObject<MFR001>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                // On failure the message is stored twice, in the response wrapper's message and in
                // the data's result_text, because MFR001 uses result_text where other types use
                // resultMsg.
                result.message = result.data.result_text = ex.Message;
                result.error = (int)EErrorCode.ERR_10036;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk108_alram_log_insert(알람 처리여부를 확인합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK108>> cmk108_alram_log_insert(
            string od_num,
            string od_idx,
            string pal_log)
        {
            // Records an alarm event for an order and, through the reply code, updates the shared
            // alarm flag.
            var result = new MKResponse<CMK108>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk108_alram_log_insert();
                data["mb_idx"] = MUserInfo.UIdx;
                data["od_num"] = od_num;
                data["od_idx"] = od_idx;
                data["pal_log"] = pal_log;
                // Uses a shorter 10000 ms timeout, and ConfigureAwait(false) makes the rest of the
                // method, including the write to _isAlarmOn, run on a thread-pool thread instead
                // of the caller's context.
                var response = await CallPostAsync(url, data, 10000).ConfigureAwait(false);
                result.data = JsonConvert.DeserializeObject<CMK108>(response);
                result.success = true;

                // The flag becomes true only when resultCode is exactly the string "1"; any other
                // code, null included, turns it off; on failure the flag keeps its previous value
                // because this line is skipped.
                _isAlarmOn = result.data.resultCode == "1";
            }
            catch (TaskCanceledException)
            {
                this._logger.Warn($"[{od_num}] [{od_idx}] [{pal_log}] API 호출 타임아웃");
                result.data.resultMsg = "요청 시간 초과";
                result.error = (int)EErrorCode.ERR_10037;
            }
            catch (Exception ex)
            {
                // The log line carries the order number, order index and log text so a failed
                // alarm can be matched to its order.
                this._logger.Error($"[{od_num}] [{od_idx}] [{pal_log}]", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10037;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk109_alram_log_list(알람 해제 여부 조회.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK109>> cmk109_alram_log_list()
        {
            // Lists alarm log entries for the session's member with the same 10000 ms timeout; it
            // shares ERR_10038 with the three frequent-message calls below.
            var result = new MKResponse<CMK109>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk109_alram_log_list();
                data["mb_idx"] = MUserInfo.UIdx;
                var response = await CallPostAsync(url, data, 10000);
                result.data = JsonConvert.DeserializeObject<CMK109>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10038;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk118_frequent_list(자주쓰는 메시지 리스트 조회.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK118>> cmk118_frequent_list(
            string sp_idx)
        {
            // This overload limits the frequent-message list to one shop by sending sp_idx; the
            // overload without arguments leaves that field out.
            var result = new MKResponse<CMK118>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk118_frequent_list();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK118>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10038;
            }

            return result;
        }


        /// <summary>
        /// <br>[Method] cmk118_frequent_list(자주쓰는 메시지 리스트 조회.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK118>> cmk118_frequent_list()
        {
            // Same endpoint as the overload above but with no sp_idx field, so the server receives
            // only the member id and index.
            var result = new MKResponse<CMK118>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk118_frequent_list();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK118>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10038;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk119_frequent_set(자주쓰는 메시지 설정.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK119>> cmk119_frequent_set(
            string sp_idx_str,
            int fc_save,
            bool fc_use)
        {
            // Saves frequent-message settings; fc_save goes as its decimal text and fc_use as the
            // letter flag below.
            var result = new MKResponse<CMK119>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk119_frequent_set();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx_str"] = sp_idx_str;
                data["fc_save"] = fc_save.ToString();
                // The bool is mapped to "Y" or "N", the form the server expects for this field.
                data["fc_use"] = fc_use ? "Y" : "N";
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK119>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10038;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] lanvero_pickupcall(픽업알람.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK108>> lanvero_pickupcall(string mb_idx)
        {
            // Pickup alarm with up to three identical attempts; each gets its URL from
            // MSingleton.ApiUrls.lanvero_pickupcall() and posts the same fields, and the first one
            // that succeeds returns at once.
            var result = new MKResponse<CMK108>();
            // Declared outside the try so all three nested attempts reuse the same form data and
            // URL variable.
            NameValueCollection data;
            string url;

            try
            {
                // 초기 설정
                data = new NameValueCollection
                {
                    ["mb_idx"] = mb_idx,
                    ["pickup_type"] = "1"
                };
                // pickup_type is always "1"; only mb_idx varies between calls.
                url = MSingleton.ApiUrls.lanvero_pickupcall();

                // 1. 기본 설정(https)으로 먼저 시도
                try
                {
                    var response = await CallPostAsync(url, data);
                    result.data = JsonConvert.DeserializeObject<CMK108>(response);
                    result.success = true;
                    // Returning here skips both retries; for example if the first post times out
                    // but the second answers, the second reply is what the caller gets.
                    return result; // 성공 시 바로 반환
                }
                catch (Exception ex1) // 1차 시도(https) 실패
                {
                    // The first failure is only a warning, because two more attempts follow.
                    _logger.Warn($"1차 픽업 알람(HTTPS) 실패. 다시 시도합니다.", ex1);

                    // 2. 같은 https URL로 두 번째 시도
                    try
                    {
                        // The URL is fetched again from MSingleton.ApiUrls, so if that call
                        // returns a different value by now the retry uses it.
                        url = MSingleton.ApiUrls.lanvero_pickupcall();
                        var response = await CallPostAsync(url, data);
                        result.data = JsonConvert.DeserializeObject<CMK108>(response);
                        result.success = true;
                        return result; // 성공 시 바로 반환
                    }
                    catch (Exception ex2) // 2차 시도(https) 실패
                    {
                        // Second failure is logged as an error before the last attempt.
                        _logger.Error("2차 시도 실패. 다시 HTTPS로 시도합니다.", ex2);

                        // 3. 원본 https URL로 세 번째 시도
                        try
                        {
                            url = MSingleton.ApiUrls.lanvero_pickupcall();
                            var response = await CallPostAsync(url, data);
                            result.data = JsonConvert.DeserializeObject<CMK108>(response);
                            // On a third success there is no early return; control falls through
                            // to the return at the end of the method, with the same result.
                            result.success = true;
                        }
                        catch (Exception ex3) // 3차 시도 실패
                        {
                            // After three failures only the last exception's message is kept in
                            // the result; the first two are only in the log.
                            _logger.Error("모든 시도가 실패했습니다", ex3);
                            result.data.resultMsg = ex3.Message;
                            result.error = (int)EErrorCode.ERR_10037;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Outer catch covers failures outside the attempts, such as building the form or
                // looking up the first URL, and uses the same ERR_10037.
                _logger.Error("기타 오류", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10037;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] request_order_broadcase(전체방송을 진행합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK120>> request_order_broadcase(
            string od_idx,
            string sp_idx)
        {
            // Broadcasts an order; the URL comes from lanvero_order_broadcast even though the
            // method is named request_order_broadcase.
            var result = new MKResponse<CMK120>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.lanvero_order_broadcast();
                data["sp_idx"] = sp_idx;
                data["od_idx"] = od_idx;
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK120>(response);
                result.success = true;
                // On success it returns here; the return after the catch is reached only on
                // failure.
                return result;
            }
            catch (Exception ex)
            {
                this._logger.Error("기타 오류", ex);
                // The catch sets only resultMsg; no error code is assigned in this method, so
                // error keeps whatever value MKResponse starts with.
                result.data.resultMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk100_lanvero_delivery_list(배달 리스트 확인.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK100>> cmk100_lanvero_delivery_list()
        {
            // Delivery-company list; posts an empty form, so the reply does not depend on the
            // session.
            var result = new MKResponse<CMK100>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk100_lanvero_delivery_list();
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK100>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10016;
            }

            return result;
        }


        /// <summary>
        /// <br>[Method] cmk101_shop_delivery_list(배달 리스트 확인.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK101>> cmk101_shop_delivery_list()
        {
            // Lists the delivery companies linked to the session's shop owner.
            var result = new MKResponse<CMK101>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk101_shop_delivery_list();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK101>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10017;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk102_shop_delivery_list_add(배달사 리스트를 추가합니다..)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK102>> cmk102_shop_delivery_list_add(
            string dc_idx,
            string dsl_alias,
            string vr_login_id,
            string vr_auth_code,
            string store_code)
        {
            // Links a delivery company to the shop under an alias and store code, optionally with
            // login credentials.
            var result = new MKResponse<CMK102>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk102_shop_delivery_list_add();
                // Credentials are sent only as a pair: if either the login id or the auth code is
                // empty, neither field is added.
                if (StringExtenstions.IsNotEmpty(vr_login_id) &&
                    StringExtenstions.IsNotEmpty(vr_auth_code))
                {
                    data["vr_login_id"] = vr_login_id;
                    data["vr_auth_code"] = vr_auth_code;
                }

                data["mb_idx"] = MUserInfo.UIdx;
                data["dc_idx"] = dc_idx;
                data["dsl_alias"] = dsl_alias;
                data["store_code"] = store_code;
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK102>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                this._logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10018;
            }

            return result;
        }


        /// <summary>
        /// <br>[Method] cmk103_shop_delivery_list_remove(배달사 리스트를 삭제합니다..)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK103>> cmk103_shop_delivery_list_remove(
            string dc_idx,
            string dsl_idx)
        {
            // Removes a delivery company link, naming the company by dc_idx and the link by
            // dsl_idx.
            var result = new MKResponse<CMK103>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk103_shop_delivery_list_remove();
                data["mb_idx"] = MUserInfo.UIdx;
                data["dc_idx"] = dc_idx;
                data["dsl_idx"] = dsl_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK103>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                this._logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10019;
            }

            return result;
        }


        /// <summary>
        /// <br>[Method] cmk104_shop_delivery_order_Receive(배달접수를 처리합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK104>> cmk104_shop_delivery_order_Receive(
            string dc_idx,
            string od_idx,
            int deliveryTime)
        {
            // Hands an order to a delivery company; pickup time and, when needed, delivery time
            // come from the session defaults; failure shares ERR_10019 with the remove call.
            var result = new MKResponse<CMK104>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk104_shop_delivery_order_Receive();
                data["mb_idx"] = MUserInfo.UIdx;
                data["dc_idx"] = dc_idx;
                data["od_idx"] = od_idx;
                // pos_ver is fixed at "1" in both cmk104 calls.
                data["pos_ver"] = "1";
                // The rider pickup time is always the session default, not an argument, so it
                // changes only when MUserInfo.DefaultRiderCallTime changes.
                data["od_pickup_time"] = MUserInfo.DefaultRiderCallTime.ToString();
                // Zero means "use the default": with 0 and a session default of 30, "30" is sent;
                // any other value, negative ones included, is sent as passed.
                if (deliveryTime == 0)
                {
                    deliveryTime = MUserInfo.DefaultDeliveryTime;
                }
                data["od_delivery_time"] = deliveryTime.ToString();


                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK104>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                this._logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10019;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk104_shop_delivery_send_Order(배달접수를 처리합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK104>> cmk104_shop_delivery_send_Order(
            string dc_idx,
            string od_idx,
            int deliveryTime)
        {
            // Same fields and defaults as cmk104_shop_delivery_order_Receive but posted to the
            // send-order endpoint; failure shares ERR_10020 with the delivery cancel.
            var result = new MKResponse<CMK104>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk104_shop_delivery_send_Order();
                data["mb_idx"] = MUserInfo.UIdx;
                data["dc_idx"] = dc_idx;
                data["od_idx"] = od_idx;
                data["pos_ver"] = "1";

                // Pickup time again comes only from the session default.
                data["od_pickup_time"] = MUserInfo.DefaultRiderCallTime.ToString();
                // Same zero rule as the receive call: 0 is replaced by
                // MUserInfo.DefaultDeliveryTime before it is sent.
                if (deliveryTime == 0)
                {
                    deliveryTime = MUserInfo.DefaultDeliveryTime;
                }
                data["od_delivery_time"] = deliveryTime.ToString();

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK104>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                this._logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10020;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk105_shop_delivery_order_cancel(배달취소를 처리합니다..)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK105>> cmk105_shop_delivery_order_cancel(
            string dc_idx,
            string od_idx)
        {
            // Cancels an order's delivery at the given company; member index from the session.
            var result = new MKResponse<CMK105>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk105_shop_delivery_order_cancel();
                data["mb_idx"] = MUserInfo.UIdx;
                data["dc_idx"] = dc_idx;
                data["od_idx"] = od_idx;
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK105>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                this._logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10020;
            }

            return result;
        }


        /// <summary>
        /// <br>[Method] cmk106_delivery_search(배달 배차조회.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK106>> cmk106_delivery_search(
            string dc_idx)
        {
            // Dispatch lookup for one delivery company; it also tags the request with a fixed
            // device name.
            var result = new MKResponse<CMK106>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk106_delivery_search();
                data["mb_idx"] = MUserInfo.UIdx;
                data["dc_idx"] = dc_idx;
                // mkb_device is always the constant "boss_exe"; no other method here sends this
                // field.
                data["mkb_device"] = "boss_exe";
                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK106>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10021;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk107_shop_delivery_main(각 배달사에 대한 배차가능 여부를 확인합니다.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK107>> cmk107_shop_delivery_main(
            string dc_idx)
        {
            // Checks whether dispatch is available at the given delivery company for this shop.
            var result = new MKResponse<CMK107>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk107_shop_delivery_main();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["dc_idx"] = dc_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK107>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10022;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk059_order_check(픽업,배달 주문확인 처리.)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK059>> cmk059_order_check(
            string sp_idx,
            string od_idx,
            string type)
        {
            // Order confirmation for pickup or delivery; the type string is passed through without
            // checking it against the two values named in the inline comment.
            var result = new MKResponse<CMK059>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk059_order_check();
                data["type"] = type; // 1:매장확인, 2:고객확인
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;
                data["od_idx"] = od_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK059>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10023;
            }

            return result;
        }

        /// <summary>
        /// <br>[Method] cmk059_order_check_v1(주문확인 처리)</br>
        /// </summary>
        /// <returns>요청 결과입니다.</returns>
        public async Task<MKResponse<CMK059>> cmk059_order_check_v1(
            string sp_idx,
            string od_idx)
        {
            // Version 1 of order confirmation posts to a separate endpoint and sends no type
            // field, so the server decides the kind of confirmation by itself.
            var result = new MKResponse<CMK059>();

            try
            {
                var data = new NameValueCollection();
                var url = MSingleton.ApiUrls.cmk059_order_check_v1();
                data["mb_id"] = MUserInfo.UId;
                data["mb_idx"] = MUserInfo.UIdx;
                data["sp_idx"] = sp_idx;
                data["od_idx"] = od_idx;

                var response = await CallPostAsync(url, data);
                result.data = JsonConvert.DeserializeObject<CMK059>(response);
                result.success = true;
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                result.data.resultMsg = ex.Message;
                result.error = (int)EErrorCode.ERR_10024;
            }

            return result;
        }
    }
}
