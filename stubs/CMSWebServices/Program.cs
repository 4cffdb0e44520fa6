// Stand-in for the CMS web service: args are the catalogue file, then ASP.NET Core's.
using System.ServiceModel;
using System.Xml.Linq;
using SoapCore;

var builder = WebApplication.CreateBuilder(args[1..]);
builder.Services.AddSoapCore().AddSingleton(new ProductList(XDocument.Load(args[0])));
var app = builder.Build();
app.UseSoapEndpoint<ProductList>("/ProductList.asmx", new SoapEncoderOptions());
app.Run();

[ServiceContract]
public class ProductList(XDocument catalogue)
{
    [OperationContract]
    public string GetCategories() => new XElement("Categories", catalogue.Descendants("Category")).ToString();

    [OperationContract]
    public string GetProducts(string path) => new XElement("Products",
        catalogue.Descendants("Product").Where(p => p.Element("NodeAliasPath").Value.StartsWith(path + "/"))).ToString();
}
