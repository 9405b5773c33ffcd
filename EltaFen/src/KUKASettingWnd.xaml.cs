/*
 * WPF window class with handlers for confirm, apply, default and close buttons and for left mouse
 * presses. It has a parameterless constructor and one that takes a KUKAComponentEnvelop.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MyMath;

namespace EltaFen
{
    /// <summary>
    /// KUKASettingWnd.xaml 的交互逻辑
    /// </summary>
    public partial class KUKASettingWnd : Window
    {
        public KUKASettingWnd()
        {}

        private bool isInitialized;
        /// <summary>
        /// Overload that receives the component envelope; the parameterless constructor builds the
        /// window without one.
        /// </summary>
        public KUKASettingWnd(KUKAComponentEnvelop kukaComponent)
        {}


        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {}

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {}

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {}

        private void BtnApply_Click(object sender, RoutedEventArgs e)
        {}

        private void BtnDefault_Click(object sender, RoutedEventArgs e)
        {}
    }
}
