/*
 * Sends JSON-oriented GET, POST and PUT requests through HttpWebRequest and hands each response to
 * a caller-supplied delegate. RestClient stores a base address in static fields that every
 * instance and the static methods share, and Put builds its address from that base, so RestClient
 * must run before Put. Get and Put return the delegate's bool, while Post returns the remaining
 * response text or an exception message. Get and Post turn request failures into return values,
 * but Put lets exceptions reach the caller.
 */
using System;
using System.Net;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace FENRIVIO
{
    /// <summary>
    /// REST类，用来进行Rest访问，目前提供Get/Post/Put三种方法
    /// </summary>
    class HTTPCom
    {
        /// <summary>
        /// While this is still null, String.Format in Put turns it into an empty string, so the
        /// request goes to "/" + uri.
        /// </summary>
        private static string BaseUri = null;  //RestClient使用的uri地址
        private static string url;
        /// <summary>
        /// RestClient的方法，用来设置基础uri地址
        /// </summary>
        /// <param name="baseUri">RestClient使用的uri地址</param>
        public void RestClient(string baseUri)
        {
            BaseUri = baseUri;
            // A baseUri with no colon leaves one element, so reading distrArr[1] throws
            // IndexOutOfRangeException.
            string[] distrArr = baseUri.Split(':');
            url = String.Format("{0}:{1}", distrArr[0],distrArr[1]);
        }
        //回调函数
        public delegate bool CallbackGet(HttpWebResponse response, int nType, long nLen);
        /// <summary>
        /// The reader is shared with Post, so whatever the handler consumes is missing from the
        /// string that Post returns.
        /// </summary>
        public delegate bool CallbackPost(StreamReader reader, long nLen);
        public delegate bool CallbackPut(StreamReader reader, int nType, long nLen);

        /// <summary>
        /// Get方法，通过URL获取HTTP返回值
        /// </summary>
        /// <param name="uri">Rest请求的uri地址</param>
        /// <param name="nType">类型，传给回调函数</param>
        /// <param name="strToken">Authorization中的数据</param>
        /// <param name="callbackGet">回调函数，用来要返回的data</param>
        /// <returns>状态</returns>
        public static bool Get(string uri, int nType, string strToken, CallbackGet callbackGet)
        {
            //开始设置HttpWebRequest
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            // The token is sent exactly as given, so the caller must include any scheme prefix
            // such as "Bearer ".
            request.Headers.Add("Authorization", strToken);
            request.KeepAlive = false;
            HttpWebResponse response;
            try
            {
                // GetResponse throws WebException on non-success status codes as well as network
                // errors, so these all become false without logging.
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception)
            {
                return false;
            }

            // The handler gets the response while it is still open. It must finish reading before
            // it returns, because the response is closed right after, even when it throws.
            using (response)
            {
                return callbackGet(response, nType, response.ContentLength);
            }
        }

        /// <summary>
        /// Post方法，通过URL发送客户端数据
        /// </summary>
        /// <param name="data">要发送的数据</param>
        /// <param name="uri">Rest请求的uri地址</param>
        /// <param name="callbackPost">回调函数，用来处理返回的data</param>
        /// <returns>返回的数据或错误信息</returns>
        public static string Post(string data, string uri, CallbackPost callbackPost)
        {
           
            // This is a process-wide setting, so it also applies to every later Get and Put
            // request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            //开始设置HttpWebRequest
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.MaximumAutomaticRedirections = 1;
            request.AllowAutoRedirect = true;
            request.KeepAlive = false;



            
            // The 5000 ms limit covers GetRequestStream and GetResponse here, while Get and Put
            // keep the default timeout.
            request.Timeout = 5000;

            // Empty data sends no body, but null data throws here, outside any try block.
            if (data.Length > 0)
            {

                byte[] requestBytes = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(data);
                
                // ContentLength counts bytes, not characters, e.g. "中" is one character but three
                // UTF-8 bytes.
                request.ContentLength = requestBytes.Length;

                try
                {
                    //关联一个字符流到请求流，写入网络后关闭写入流对象
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        //写入网络
                        requestStream.Write(requestBytes, 0, requestBytes.Length);
                    }
                }
                catch (Exception ex)
                {
                    FileLogger.Log("发送失败:" + ex.Message, LogLevel.ERROR);
                    // Error text comes back through the same string return as a real response
                    // body.
                    return ex.Message;
                }



            }

            //必须将发送的流全部关闭，才能接收到数据


         
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();

            }
            catch (Exception ex)
            {
                FileLogger.Log("接受失败:" + ex.Message, LogLevel.ERROR);
                // Non-2xx replies also arrive here as WebException, so their body is never read.
                return ex.Message;

            }



            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // Only Post tolerates a null handler; Get and Put call theirs without checking.
                if (callbackPost != null)
                {
                    // The handler's bool result is ignored, and ContentLength is -1 when the
                    // server sends no length.
                    callbackPost(reader, response.ContentLength);
                }
                return reader.ReadToEnd();
            }


        }


        /// <summary>
        /// Put方法，通过URL设置Rest的值
        /// </summary>
        /// <param name="data">要发送的数据</param>
        /// <param name="uri">Rest请求的uri地址</param>
        /// <param name="nType">类型，传给回调函数</param>
        /// <param name="strToken">Authorization中的数据</param>
        /// <param name="callbackPut">回调函数，用来处理返回的data</param>
        /// <returns>状态</returns>
        public static bool Put(string data, string uri, int nType, string strToken, CallbackPut callbackPut)
        {
            //完整的uri地址通过RestClient的uri地址和Put编辑
            string completeUri = String.Format("{0}/{1}", BaseUri, uri);

            //开始设置HttpWebRequest
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(completeUri);

            // Unlike Post, empty data still opens the request stream with ContentLength 0.
            byte[] requestBytes = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(data);
            request.Method = "PUT";
            request.ContentLength = requestBytes.Length;
            request.ContentType = "application/json";
            request.MaximumAutomaticRedirections = 1;
            request.AllowAutoRedirect = true;
            request.Headers.Add("Authorization", strToken);
            request.KeepAlive = false;

            //必须将发送的流全部关闭，才能接收到数据
            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(requestBytes, 0, requestBytes.Length);
            }


            // No try block here, so a WebException from a failed status or the network propagates
            // to the caller.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return callbackPut(reader, nType, response.ContentLength);
            }
        }
    }
}
