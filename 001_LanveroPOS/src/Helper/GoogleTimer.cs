/*
 * Keeps a process-wide current time taken from the Date header of a HEAD request to a fixed web
 * address, and falls back to the local clock whenever that fails. The first read of Instance
 * builds the single object under a lock. Its constructor starts a timer that fires at once and
 * then every second, and Instance then calls Start for one more synchronous refresh before
 * returning. CurrentTime and CurrentDate only read the last stored value and never trigger a
 * request themselves.
 */
using System.Net;

namespace Lanvero.POS.Helper
{
    using System;
    using System.Net;
    using System.Threading;

    public class GoogleTimer
    {
        private static GoogleTimer _instance;
        private static readonly object _lock = new object();
        private readonly string _googleTimeUrl = "https://www.google.com";

        private Timer _timer;
        private DateTime _currentTime;

        public static GoogleTimer Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from building two
                // instances.
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            _instance = new GoogleTimer();
                            _instance.Start();
                        }
                    }
                }
                return _instance;
            }
        }

        public DateTime CurrentTime
        {
            get { return _currentTime; }
        }

        public DateTime CurrentDate
        {
            get { return _currentTime.Date; }
        }

        private GoogleTimer()
        {
            // The timer reference is held in a field. Stop disposes and clears it, the finalizer
            // calls Stop, and later Stop calls do nothing.
            _timer = new Timer(UpdateTimeFromGoogle, null, TimeSpan.Zero, TimeSpan.FromSeconds(1)); // 1초마다 갱신
            _currentTime = DateTime.Now; // 초기값
        }

        public void Start()
        {
            UpdateTimeFromGoogle(null); // 초기 시간 업데이트
        }

        public void Stop()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        ~GoogleTimer()
        {
            Stop();
        }

        /// <summary>
        /// Every failure path stores DateTime.Now, so each run stores some value. Failure paths are
        /// a non-OK status, a missing or unparsable Date header, or any exception, including the
        /// 5000 ms timeout.
        /// </summary>
        private void UpdateTimeFromGoogle(object? state)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_googleTimeUrl);
                request.Method = "HEAD";
                request.Timeout = 5000;

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        if (!string.IsNullOrEmpty(response.Headers["Date"]))
                        {
                            DateTime googleTime;
                            if (DateTime.TryParse(response.Headers["Date"], out googleTime))
                            {
                                _currentTime = googleTime;
                            }
                            else
                            {
                                _currentTime = DateTime.Now;
                            }
                        }
                        else
                        {
                            _currentTime = DateTime.Now;
                        }
                    }
                    else
                    {
                        _currentTime = DateTime.Now;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                _currentTime = DateTime.Now;
            }
        }

    }

}
