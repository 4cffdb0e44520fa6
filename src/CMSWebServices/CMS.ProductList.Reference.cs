namespace CMS.ProductList.CMSWebServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CMSWebServices.ProductListSoap")]
    public interface ProductListSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetProducts", ReplyAction="*")]
        System.IAsyncResult BeginGetProducts(CMS.ProductList.CMSWebServices.GetProductsRequest request, System.AsyncCallback callback, object asyncState);
        
        CMS.ProductList.CMSWebServices.GetProductsResponse EndGetProducts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetCategories", ReplyAction="*")]
        System.IAsyncResult BeginGetCategories(CMS.ProductList.CMSWebServices.GetCategoriesRequest request, System.AsyncCallback callback, object asyncState);
        
        CMS.ProductList.CMSWebServices.GetCategoriesResponse EndGetCategories(System.IAsyncResult result);
    }
}
