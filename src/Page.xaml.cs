/*
 * Shows a product catalogue fetched from a SOAP service as XML. On construction it requests all
 * products and the category list, fills a category drop-down, and reloads the product grid when
 * the selection changes. Each request builds its own ProductListSoapClient, pointed at the
 * "endpoint" parameter when one is given, and completion events parse the returned XML into
 * CategoryInfo or SKUInfo objects for binding. Clicking a product image copies that product into
 * the detail panel and starts an animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Xml.Linq;

using CMS.ProductList.CMSWebServices;
namespace CMS.ProductList
{
  public partial class Page : UserControl
  {
    /// <summary>
    /// Startup parameters; only the "endpoint" key is read, and it replaces the client's default
    /// address.
    /// </summary>
    private readonly IDictionary<string, string> appParameters;

    public Page(IDictionary<string, string> parameters)
    {
      this.appParameters = parameters;
      
      this.InitializeComponent();

      //load the products list
      ProductListSoapClient client = new ProductListSoapClient();
      if (appParameters.ContainsKey("endpoint"))
      {
        client.Endpoint.Address = new System.ServiceModel.EndpointAddress(appParameters["endpoint"]);
      }
      // An empty path is the same path the "(all)" category carries, so the first list matches
      // that entry.
      client.GetProductsAsync(String.Empty);
      client.GetProductsCompleted += new EventHandler<GetProductsCompletedEventArgs>(client_GetProductsCompleted);

      //load the categories list
      client.GetCategoriesAsync();
      client.GetCategoriesCompleted += new EventHandler<GetCategoriesCompletedEventArgs>(client_GetCategoriesCompleted);
    }

    private void client_GetCategoriesCompleted(object sender, GetCategoriesCompletedEventArgs e)
    {
      // Reading Result on a failed call would rethrow the error through RaiseExceptionIfNecessary,
      // so on failure the drop-down is left unfilled.
      if (e.Error == null)
      {
        this.FillCategories(e.Result);
      }
    }

    private void client_GetProductsCompleted(object sender, GetProductsCompletedEventArgs e)
    {
      // On failure the grid keeps whatever items it already shows.
      if (e.Error == null)
      {
        this.DisplayProducts(e.Result);
      }
    }

    private void FillCategories(string xml)
    {
      // Each Category element becomes a CategoryInfo; a missing CategoryName or CategoryPath child
      // casts to null instead of throwing.
      XDocument xdoc = XDocument.Parse(xml);
      var categories = from category in xdoc.Descendants("Category")
                       select new CategoryInfo
                       {
                         CategoryName = (string)category.Element("CategoryName"),
                         CategoryPath = (string)category.Element("CategoryPath")
                       };
      //add category for products in the root of the CMS.ProductList
      CategoryInfo all = new CategoryInfo() { CategoryName = "(all)", CategoryPath = String.Empty };
      // Added before the service categories so that index 0 below selects "(all)".
      this.drpCategories.Items.Add(all);
      categories.ToList().ForEach(this.drpCategories.Items.Add);
      this.drpCategories.SelectedIndex = 0;
    }

    private void DisplayProducts(string xml)
    {
      XDocument xdoc = XDocument.Parse(xml);
      // The query is deferred, so SKUInfo objects are created when the grid enumerates it, and
      // again on each new enumeration.
      var products = from product in xdoc.Descendants("Product")
                     select new SKUInfo
                     {
                       SKUName = (string)product.Element("SKUName"),
                       SKUPrice = (string)product.Element("SKUPrice"),
                       SKUDescription = (string)product.Element("SKUDescription"),
                       SKUImagePath = (string)product.Element("SKUImagePath")
                     };
      this.grid.ItemsSource = products;
      // Clears any selection left over from the previous product list.
      this.grid.SelectedIndex = -1;
    }

    private void drpCategories_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // A fresh client per selection, given the same endpoint override as in the constructor.
      ProductListSoapClient client = new ProductListSoapClient();
      if (appParameters.ContainsKey("endpoint"))
      {
        client.Endpoint.Address = new System.ServiceModel.EndpointAddress(appParameters["endpoint"]);
      }
      // The cast holds because FillCategories adds only CategoryInfo items.
      CategoryInfo category = (CategoryInfo)this.drpCategories.SelectedItem;
      client.GetProductsAsync(category.CategoryPath);
      client.GetProductsCompleted += new EventHandler<GetProductsCompletedEventArgs>(client_GetProductsCompleted);
    }

    #region "Image display"

    private void ImageBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // The clicked border's DataContext is the product it displays; copying it lets the detail
      // panel bind to that same product.
      this.detail.DataContext = ((Border)sender).DataContext;

      // Made visible first so the storyboard runs on a displayed panel.
      this.detail.Visibility = System.Windows.Visibility.Visible;
      this.detailAnimation.Begin();
    }

    /// <summary>
    /// A hand cursor over images signals that they can be clicked.
    /// </summary>
    private void ImageBorder_MouseEnter(object sender, MouseEventArgs e)
    {
      ((FrameworkElement)sender).Cursor = System.Windows.Input.Cursors.Hand;
    }

    #endregion
  }
}
