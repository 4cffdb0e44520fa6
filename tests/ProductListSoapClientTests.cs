using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Linq;
using CMS.ProductList.CMSWebServices;
using Xunit;

namespace CMS.ProductList.Tests
{
  // Each test runs the web service stand-in on a loopback port.
  public class ProductListSoapClientTests : IDisposable
  {
    /// <summary>
    /// Port 0 lets the OS pick a free port, and the redirected output lets the constructor learn
    /// which one.
    /// </summary>
    private readonly Process standIn = Process.Start(new ProcessStartInfo("dotnet", "CMSWebServices.dll catalogue.xml --urls http://127.0.0.1:0") { RedirectStandardOutput = true });
    private readonly ProductListSoapClient client = new();

    public ProductListSoapClientTests()
    {
      string line;
      // Skips log lines until the host reports its address; the text after "listening on: " is the
      // base URL.
      while (!(line = standIn.StandardOutput.ReadLine()).Contains("listening on: ")) { }
      client.Endpoint.Address = new EndpointAddress(line.Split(": ")[1] + "/ProductList.asmx");
    }

    public void Dispose() => standIn.Kill(true);

    private GetProductsCompletedEventArgs GetProducts(string path)
    {
      var done = new TaskCompletionSource<GetProductsCompletedEventArgs>();
      // The handler is attached before the call starts so the completion cannot be missed.
      client.GetProductsCompleted += (sender, e) => done.SetResult(e);
      client.GetProductsAsync(path);
      // A false result after 30 seconds fails the test instead of hanging it.
      Assert.True(done.Task.Wait(30000));
      return done.Task.Result;
    }

    private static IEnumerable<string> Values(string xml, string name) => XDocument.Parse(xml).Descendants(name).Select(e => e.Value);

    [Fact]
    public void StartLoadsAllProductsAndTheCategories()
    {
      var categories = new TaskCompletionSource<string>();
      client.GetCategoriesCompleted += (sender, e) => categories.SetResult(e.Result);
      client.GetCategoriesAsync();
      Assert.Equal(new[] { "Nova", "Atlas", "Lumo" }, Values(GetProducts("").Result, "SKUName"));
      Assert.True(categories.Task.Wait(30000));
      Assert.Equal(new[] { "/Phones", "/Cameras" }, Values(categories.Task.Result, "CategoryPath"));
    }

    [Fact]
    public void CategoryLoadsItsProductsOnly()
    {
      Assert.Equal(new[] { "Lumo" }, Values(GetProducts("/Cameras").Result, "SKUName"));
    }

    [Fact]
    public void FailedCallSetsError()
    {
      // With the service gone, the call completes with a CommunicationException in Error rather
      // than throwing.
      standIn.Kill(true);
      standIn.WaitForExit();
      Assert.IsAssignableFrom<CommunicationException>(GetProducts("").Error);
    }
  }
}
