/*
 * Downloads the whole response body at a set URL into a public byte array. Call initurl before
 * autodownload, and read htmlcontent only after autodownload returns true.
 */
using System;
using System.Net;

namespace dalridor
{
    public class belnelix_http
    {
        public byte[] htmlcontent = null;
        private string url = "";

        public void initurl(string url)
        {
            this.url = url;
        }

        //下载网址内容到htmlcontent，失败返回false
        public Boolean autodownload()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    htmlcontent = client.DownloadData(url);
                }
                return true;
            }
            catch
            {
                // Any exception lands here, such as a refused connection; htmlcontent then keeps
                // whatever it held before.
                return false;
            }
        }
    }
}
