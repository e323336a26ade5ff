using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security.Principal;
using System.Security.AccessControl;
namespace SmartControllerA
{
    /// <summary>
    /// 確保應用程式只執行一次.
    /// </summary>
    /*
     * Mutex 目前為系統機制 互斥性.
     * 
     * mutex.waitOne == mutex.lock 上鎖.
     * mutex.ReleaseMutex() == mutex.unlock 打開鎖頭.
     * 
     */
    public class SingleAppMutexControl : IDisposable
    {
        /// <summary>
        /// Set only when ownership was granted. Dispose releases the mutex only in that case.
        /// </summary>
        private readonly bool _hasHandle = false; 
        readonly Mutex _mutex;                    

        /// <summary>
        ///  檢查當前要執行的程式是否已經存在，預設等待時間 5秒 (5000ms) 沒有取得 Mutex 會引發 TimeoutException 例外
        /// </summary>
        /// <param name="appGuid">應用程式的 Guid ，最後會以這個 Guid 加上 Global\ 做為 Mutex 名稱，因此一台 Server 上執行的應用程式，只要名稱相同( Guid 相同)即會以 Mutex 判斷是否已有程式執行</param>
        /// <param name="waitmillisecondsTimeout">等待時間</param>
        public SingleAppMutexControl(string appGuid,
                                         int waitmillisecondsTimeout = 5000
            )
        {

            /*
             * 
             * 參數為 false 則不會 initially owned mutex 可以參考 
             * http://msdn.microsoft.com/zh-tw/library/system.threading.mutex.mutex.aspx
             * 
             */
            bool mutexInit;

            // 表示每個使用者都有完整控制權限，因此可能可以有多個使用者同時間執行此應用程式進入點.
            var mtxSecurity = new MutexSecurity();
            // "Global\" names are machine-wide. Every account gets full control so an instance in
            // another user session can open the same mutex instead of being denied.
            mtxSecurity.AddAccessRule(new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null)
                                                          , MutexRights.FullControl
                                                          , AccessControlType.Allow));


            //重新開啟一個同名的 Mutex,如果成功則代表已經有相同的程式存在，這個變數就是用來判斷名稱是否存在的 => 判斷是否有重複


            _mutex = new Mutex(false, "Global\\" + appGuid,out mutexInit, mtxSecurity);
            _hasHandle = false;

            try
            {
                // Waits up to the timeout. False means another instance holds it, so the
                // constructor disposes its handle and throws TimeoutException.
                _hasHandle = _mutex.WaitOne(waitmillisecondsTimeout, false);
                if (_hasHandle == false)
                {
                    _mutex.Dispose();
                    throw new TimeoutException();
                } 
            }
            catch (AbandonedMutexException)
            {
                // The previous owner exited without releasing, but ownership still passes to this
                // thread, so it counts as held.
                _hasHandle = true;
            }
        }


        #region IDisposable 成員

        public void Dispose()
        {
            if (null != _mutex)
            {
                // ReleaseMutex must run on the acquiring thread and throws when this object does
                // not own the mutex.
                if (_hasHandle)
                {
                    _mutex.ReleaseMutex(); 
                }

                _mutex.Dispose(); 
            }
        }

        #endregion


    }
}
