using System;
using System.ComponentModel;
using System.ServiceModel;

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

    [MessageContract(WrapperName="GetProducts")]
    public class GetProductsRequest {
        [MessageBodyMember] public string path;
    }

    [MessageContract(WrapperName="GetProductsResponse")]
    public class GetProductsResponse {
        [MessageBodyMember] public string GetProductsResult;
    }

    [MessageContract(WrapperName="GetCategories")]
    public class GetCategoriesRequest {
    }

    [MessageContract(WrapperName="GetCategoriesResponse")]
    public class GetCategoriesResponse {
        [MessageBodyMember] public string GetCategoriesResult;
    }

    public class GetProductsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public GetProductsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return (string)this.results[0]; } }
    }

    public class GetCategoriesCompletedEventArgs : GetProductsCompletedEventArgs {
        public GetCategoriesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public class ProductListSoapClient : ClientBase<ProductListSoap> {

        public ProductListSoapClient() : base(new BasicHttpBinding(), new EndpointAddress("http://localhost/ProductList.asmx")) {
        }

        public event EventHandler<GetProductsCompletedEventArgs> GetProductsCompleted;
        public event EventHandler<GetCategoriesCompletedEventArgs> GetCategoriesCompleted;

        public void GetProductsAsync(string path) {
            base.InvokeAsync((values, callback, asyncState) => this.Channel.BeginGetProducts(new GetProductsRequest { path = path }, callback, asyncState), null,
                result => new object[] { this.Channel.EndGetProducts(result).GetProductsResult },
                state => { var e = (InvokeAsyncCompletedEventArgs)state; if (this.GetProductsCompleted != null) this.GetProductsCompleted(this, new GetProductsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)); }, null);
        }

        public void GetCategoriesAsync() {
            base.InvokeAsync((values, callback, asyncState) => this.Channel.BeginGetCategories(new GetCategoriesRequest(), callback, asyncState), null,
                result => new object[] { this.Channel.EndGetCategories(result).GetCategoriesResult },
                state => { var e = (InvokeAsyncCompletedEventArgs)state; if (this.GetCategoriesCompleted != null) this.GetCategoriesCompleted(this, new GetCategoriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)); }, null);
        }
    }
}
