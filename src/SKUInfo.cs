/*
 * Holds one product's name, price, description and image path as strings for binding, and builds
 * two image URLs from the path by appending a maxsidesize query value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using CMS.ProductList.CMSWebServices;

namespace CMS.ProductList
{
  public class SKUInfo
  {
    private string name;
    private string price;
    private string description;
    private string path;

    /// <summary>
    /// maxsidesize values for the grid preview and the detail view.
    /// </summary>
    private const int IMAGE_PREVIEW = 75;
    private const int IMAGE_DETAIL = 200;

    #region "Properties"

    public string SKUName { get { return this.name; } set { this.name = value; } }

    public string SKUPrice { get { return this.price; } set { this.price = value; } }

    public string SKUDescription { get { return this.description; } set { this.description = value; } }

    public string SKUImagePath { get { return this.path; } set { this.path = value; } }

    /// <summary>
    /// For a path "img/a.png" this gives "img/a.png?maxsidesize=75"; a null path gives
    /// "?maxsidesize=75", since String.Format writes null as empty.
    /// </summary>
    public string SKUPreviewImage { get { return String.Format("{0}?maxsidesize={1}", this.SKUImagePath, IMAGE_PREVIEW); } }

    /// <summary>
    /// Same pattern as the preview, with 200 giving "img/a.png?maxsidesize=200".
    /// </summary>
    public string SKUDetailImage { get { return String.Format("{0}?maxsidesize={1}", this.SKUImagePath, IMAGE_DETAIL); } }

    #endregion

  }
}
