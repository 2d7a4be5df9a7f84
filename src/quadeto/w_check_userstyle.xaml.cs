/*
 * WPF dialog that decides whether the program runs activated. On load it checks a stored
 * 20-character key against this machine's code. Otherwise the user submits a 20-character upgrade
 * code to a web service, and the returned key is checked the same way. The outcome stays in
 * operatestyle for the owner to read after closing: 2 activated, 1 trial chosen, and 0 untouched
 * on cancel.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace quadeto
{
    /// <summary>
    /// w_check_userstyle.xaml 的交互逻辑
    /// </summary>
    public partial class w_check_userstyle : Window
    {
        /// <summary>
        /// Must be assigned before the window loads; window_load reads its keyword, and
        /// user_register writes the key and saves it.
        /// </summary>
        public babygetname.project_parameter projectparameter=null;
        public int operatestyle=0;
        /// <summary>
        /// Machine code passed to every key check and sent with the request; it is filled in
        /// window_load.
        /// </summary>
        private string cpucode = "";
        public w_check_userstyle()
        {
            InitializeComponent();
        }

        private void window_load(object sender, RoutedEventArgs e)
        {
            cpucode = "";
            try
            {
                cpucode = dalridor.belnelix_user_code.GetCPUMD5();
            }
            catch
            {
                // Fallback value so the check and the request can proceed when the hardware query
                // throws.
                cpucode = "MMMMMMMMMJ";
            }
            // Only a stored key of exactly 20 characters is checked; a match closes the dialog at
            // once with operatestyle 2.
            if (projectparameter.keyword.Length == 20)
            {
                if (dalridor.belnelix_user_code.checknamekeyword(projectparameter.keyword, cpucode) >= 0)
                {
                    operatestyle = 2;
                    this.Close();
                }
            }
            tb_salecode.Focus();
        }

        private void user_register(object sender, RoutedEventArgs e)
        {

            
            string sale = tb_salecode.Text.Trim();
            // Only a trimmed code of exactly 20 characters reaches the server.
            if (sale.Length == 0)
            {
                w_showmessage cw = new w_showmessage();
                cw.init("操作提示", "请输入升级码");
                cw.Owner = this;
                cw.ShowDialog();
                return;
            }
            else if (sale.Length != 20)
            {
                w_showmessage cw = new w_showmessage();
                cw.init("操作提示", "升级码错误请重新输入");
                cw.Owner = this;
                cw.ShowDialog();
                return;
            }
            // Disabled during the synchronous request to block repeat clicks; it is restored on
            // failure and at the end.
            btn_checkcode.IsEnabled = false;
            btn_checkcode.Content = "验证";
            // Stays "noknow" if reading the assembly version throws.
            string edition = "noknow";
            try
            {
                edition=System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch
            {
            }
            string realurl = string.Format(@"http://www.namingservice.example:8080/update?codeinfo={0}&computermark={1}&edition={2}",
                     sale, cpucode, edition);
            dalridor.belnelix_http hh = new dalridor.belnelix_http();

            hh.initurl(realurl);
            // A false result is treated as a connection failure; the user gets troubleshooting
            // steps and can retry.
            if (hh.autodownload() == false)
            {
                w_showmessage cw = new w_showmessage();
                cw.init("操作提示", "网络连接失败！重试后还不能解决请如下操作。\r\n解决步骤：\r\n1.确保连接互联网。\r\n2.浏览器打开官方网址 http://www.namingservice.example。 \r\n3.如果官网打开失败请联系作者，如果能打开，请允许程序访问网络。");
                cw.Owner = this;
                cw.ShowDialog();
                btn_checkcode.IsEnabled = true;
                btn_checkcode.Content = "激活";
                return;
            }

            // The reply is decoded as code page 936; a 20-character reply is taken as the key, and
            // anything else as status text.
            string retstr = System.Text.Encoding.GetEncoding(936).GetString(hh.htmlcontent);
            if (retstr.Length == 20)
            {
                // Stored before checking because checknamekeyword reads it from here; it is saved
                // only when the check passes and is cleared otherwise.
                projectparameter.keyword = retstr;
                if (dalridor.belnelix_user_code.checknamekeyword(projectparameter.keyword, cpucode) >= 0)
                {
                    operatestyle = 2;
                    w_showmessage cw = new w_showmessage();
                    cw.init("操作提示", "激活成功。如需导入你在免费版选择的备选名字，可进入《设置》界面操作！");
                    cw.Owner = this;
                    cw.ShowDialog();
                    projectparameter.saveinifile();
                    this.Close();
                }
                else
                {
                    projectparameter.keyword = "";
                }
            }
            else
            {
                // Known server codes map to messages, and any other reply is shown as received.
                if (retstr == "error01")
                {
                    MessageBox.Show("服务器出错!请联系作者");
                }
                else if (retstr == "error02")
                {
                    MessageBox.Show("升级码不存在");
                }
                else if (retstr == "error03")
                {
                    MessageBox.Show("升级码已被使用");
                }
                else if (retstr == "error04")
                {
                    MessageBox.Show("验证未通过");
                }
                else
                {
                    MessageBox.Show(retstr);
                }
            }
            btn_checkcode.IsEnabled = true;
            btn_checkcode.Content = "激活";
        }

        /// <summary>
        /// Opens a fixed product page in the default handler; if starting it throws, the address is
        /// shown for manual use.
        /// </summary>
        private void opentaobaourl(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(@"http://item.taobao.com/item.htm?spm=686.1000925.1000774.13.gw1mBO&id=36948654032");
            }
            catch
            {
                MessageBox.Show("自动打开失败,请手动打开http://item.taobao.com/item.htm?spm=686.1000925.1000774.13.gw1mBO&id=36948654032");
            }
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 1 records that the user chose to continue without activating.
        /// </summary>
        private void btn_try_Click(object sender, RoutedEventArgs e)
        {
            operatestyle = 1;
            this.Close();
        }

        private void opentaobaourl()
        {

        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            w_showmessage cw = new w_showmessage();
            cw.init("专业版新增权限","1.更多选择(新增5万候选)\n2.评估包含作者点评\n3.更详细的五行说明\n4.更科学的删选策略\n5.撞天运功能\n6.蛇年宝宝生肖提示\n7.更详尽的宝宝信息输入\n8.全新的展示方式\n9.应用真太阳时间\n10.优化了操作方式\n（激活升级版,一年使用期限！）");
            cw.length = 260;
            cw.Owner = this;
            cw.ShowDialog();
        }
    }
}
