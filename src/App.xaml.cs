/*
 * Loads the application's XAML, then on startup shows a Page built from the host's init
 * parameters.
 */
using System.Windows;

namespace CMS.ProductList
{
  public partial class App : Application
  {
    public App()
    {
      this.InitializeComponent();
    }

    private void Application_Startup(object sender, StartupEventArgs e)
    {
      this.RootVisual = new Page(e.InitParams);
    }
  }
}
