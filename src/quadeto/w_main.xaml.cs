/*
 * Main window that lists year keys from wpf_yearmanage in a combo box and shows the chosen year's
 * description and its tip titles. Picking a tip shows that tip's description. On load it reads the
 * settings and opens w_check_userstyle as a modal dialog. If its operatestyle is 0 afterwards, the
 * main window closes.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace quadeto
{
    /// <summary>
    /// w_main.xaml 的交互逻辑
    /// </summary>
    public partial class w_main : Window
    {
        private babygetname.project_parameter projectparameter = null;
        private wpf_yearmanage yearmanage = new wpf_yearmanage();
        private int yearpos = 0;
        public w_main()
        {
            InitializeComponent();
            cb_year.ItemsSource = yearmanage.list.Select(y => y.yearkey).ToList();
            cb_year.SelectedIndex = 0;
        }

        private void window_load(object sender, RoutedEventArgs e)
        {
            projectparameter = new babygetname.project_parameter();
            w_check_userstyle cw = new w_check_userstyle();
            cw.projectparameter = projectparameter;
            cw.Owner = this;
            cw.ShowDialog();
            if (cw.operatestyle == 0)
                this.Close();
        }

        private void cb_year_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // yearpos is kept so that lb_tips_SelectionChanged reads tips from the same year that
            // supplied the list.
            yearpos = yearmanage.getpos((string)cb_year.SelectedItem);
            f_showyear.Document = yearmanage.list[yearpos].showyeardes();
            lb_tips.ItemsSource = yearmanage.list[yearpos].list.Select(t => t.title).ToList();
        }

        private void lb_tips_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Replacing lb_tips.ItemsSource clears its selection and raises this handler with
            // index -1, which this check skips.
            if (lb_tips.SelectedIndex >= 0)
                f_showyear.Document = yearmanage.list[yearpos].showdes(lb_tips.SelectedIndex);
        }
    }
}
