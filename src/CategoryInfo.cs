/*
 * Holds a category's display name and path as two plain read-write properties.
 */
namespace CMS.ProductList
{
  public class CategoryInfo
  {
    private string name;
    private string path;

    public string CategoryName { get { return this.name; } set { this.name = value; } }

    public string CategoryPath { get { return this.path; } set { this.path = value; } }
  }
}
