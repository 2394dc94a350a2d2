/*
 * Client proxy for the portal's PDA SOAP service, derived from SoapHttpClientProtocol. Each
 * service operation appears three times: a blocking method that calls Invoke, and a Begin/End pair
 * that runs the same call asynchronously through BeginInvoke and EndInvoke. Arguments go out as an
 * object array in declared order, and the reply's return value is taken from index 0 of the
 * results array and cast to DataTable or string. The operations cover reading one beneficiary by
 * id, pulling all or only unsynced beneficiaries for a device number, confirming synced ids,
 * reporting location metadata, and uploading photo bytes with metadata.
 */
namespace DalviLin.PortalServicePDA {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
        
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServicePDASoap", Namespace="http://tempuri.org/")]
    public class ServicePDA : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServicePDA() {
            // Default endpoint, set in the constructor; callers can assign Url before a call to
            // reach a different server, since every Invoke posts to the current Url.
            this.Url = "http://portal.example/public/webservices/pdaservice.asmx";
            // The appSettings key "ServicePDA", when present, names the endpoint instead.
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["ServicePDA"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BasicInformationByBID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable BasicInformationByBID(long BeneficiaryID) {
            // Invoke serializes the arguments into a SOAP request using the SoapDocumentMethod
            // attribute for the action and namespaces, blocks until the reply arrives, and raises
            // SoapException when the service returns a fault; the name string must match the
            // method carrying the attribute.
            object[] results = this.Invoke("BasicInformationByBID", new object[] {
                        BeneficiaryID});
            // The table is deserialized from the response body; a nil result casts to null rather
            // than throwing.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginBasicInformationByBID(long BeneficiaryID, System.AsyncCallback callback, object asyncState) {
            // Returns at once; the callback, if given, runs when the reply is in, and
            // EndBasicInformationByBID must then be called with this IAsyncResult.
            return this.BeginInvoke("BasicInformationByBID", new object[] {
                        BeneficiaryID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataTable EndBasicInformationByBID(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call started by the matching Begin method and rethrows any
            // error from it here, not in the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PullBenificiariesUpdateSynced", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PullBenificiariesUpdateSynced(string CSBIDS) {
            // CSBIDS is sent unchanged as one string; the proxy does no splitting or checking, and
            // the server's reply string is returned as the result.
            object[] results = this.Invoke("PullBenificiariesUpdateSynced", new object[] {
                        CSBIDS});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPullBenificiariesUpdateSynced(string CSBIDS, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form of the sync confirmation; finish it with
            // EndPullBenificiariesUpdateSynced.
            return this.BeginInvoke("PullBenificiariesUpdateSynced", new object[] {
                        CSBIDS}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndPullBenificiariesUpdateSynced(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PullBenificiariesAll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PullBenificiariesAll(string PDAno) {
            // PDAno is passed to the server as given; the proxy does not check it.
            object[] results = this.Invoke("PullBenificiariesAll", new object[] {
                        PDAno});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPullBenificiariesAll(string PDAno, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PullBenificiariesAll", new object[] {
                        PDAno}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataTable EndPullBenificiariesAll(System.IAsyncResult asyncResult) {
            // Casts the first result to DataTable exactly as the blocking PullBenificiariesAll
            // does.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PullBenificiariesNotSynced", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PullBenificiariesNotSynced(string PDAno) {
            // Has the same shape as PullBenificiariesAll and differs only in the remote operation
            // named.
            object[] results = this.Invoke("PullBenificiariesNotSynced", new object[] {
                        PDAno});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPullBenificiariesNotSynced(string PDAno, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PullBenificiariesNotSynced", new object[] {
                        PDAno}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataTable EndPullBenificiariesNotSynced(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateLocation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateLocation(string metadata) {
            // metadata goes out as a single string and the reply string is returned untouched, so
            // interpreting it is left to the caller.
            object[] results = this.Invoke("UpdateLocation", new object[] {
                        metadata});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateLocation(string metadata, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form of UpdateLocation; the reply string is read in EndUpdateLocation.
            return this.BeginInvoke("UpdateLocation", new object[] {
                        metadata}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUpdateLocation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadInspectionPhotos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadInspectionPhotos([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] incomingArray, string metadata) {
            // The bytes are sent base64-encoded in the XML body, as the XmlElement DataType
            // states, so every 3 bytes become 4 characters: a 300 KB photo travels as about 400 KB
            // of text.
            object[] results = this.Invoke("UploadInspectionPhotos", new object[] {
                        incomingArray,
                        metadata});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadInspectionPhotos(byte[] incomingArray, string metadata, System.AsyncCallback callback, object asyncState) {
            // The argument order matches the blocking method, which matters because the array is
            // mapped positionally to the request elements.
            return this.BeginInvoke("UploadInspectionPhotos", new object[] {
                        incomingArray,
                        metadata}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUploadInspectionPhotos(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadBeneficiaryPhoto", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadBeneficiaryPhoto([System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")] byte[] incomingArray, string metadata)
        {
            // Uses the same call pattern as UploadInspectionPhotos under a different SOAP action,
            // again with base64-encoded bytes.
            object[] results = this.Invoke("UploadBeneficiaryPhoto", new object[] {
                        incomingArray,
                        metadata});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginUploadBeneficiaryPhoto(byte[] incomingArray, string metadata, System.AsyncCallback callback, object asyncState)
        {
            // Returns immediately; the upload runs in the background until
            // EndUploadBeneficiaryPhoto collects it.
            return this.BeginInvoke("UploadBeneficiaryPhoto", new object[] {
                        incomingArray,
                        metadata}, callback, asyncState);
        }

        /// <remarks/>
        public string EndUploadBeneficiaryPhoto(System.IAsyncResult asyncResult)
        {
            // Rethrows any failure of the upload started by BeginUploadBeneficiaryPhoto; otherwise
            // returns the server's reply string.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
