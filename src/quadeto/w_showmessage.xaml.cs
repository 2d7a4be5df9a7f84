/*
 * Simple message dialog. init sets the window title, heading and message text. If length is set
 * positive before the window loads, it fixes the message box height, and the OK button closes the
 * dialog.
 */
using System.Windows;

namespace quadeto
{
    /// <summary>
    /// w_showmessage.xaml 的交互逻辑
    /// </summary>
    public partial class w_showmessage : Window
    {
        public int length = 0;
        public w_showmessage()
        {
            InitializeComponent();
        }

        public void init(string title, string message)
        {
            this.Title = title;
            tb_title.Text = title;
            tb_message.Text = message;
        }

        private void window_load(object sender, RoutedEventArgs e)
        {
            if (length > 0)
                tb_message.Height = length;
        }

        private void btn_ok_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
