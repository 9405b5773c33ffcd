using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MyMath;
using System.Runtime.CompilerServices;

namespace EltaFen
{
    /// <summary>
    /// KUKASettingWnd.xaml 的交互逻辑
    /// </summary>
    public partial class KUKASettingWnd : Window
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KUKASettingWnd()
        {}

        private bool isInitialized;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KUKASettingWnd(KUKAComponentEnvelop kUKAComponentEnvelop)
        {}


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnApply_Click(object sender, RoutedEventArgs e)
        {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnDefault_Click(object sender, RoutedEventArgs e)
        {}
    }
}
