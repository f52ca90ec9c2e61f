/*
 * SOAP client whose four methods mirror a server provider's GetServerInfo, GetSchema, GetChanges
 * and ApplyChanges, each with a leading client Guid. Every call goes through
 * SoapHttpClientProtocol.Invoke, which sends a document/literal wrapped request in the tempuri.org
 * namespace. The first element of the returned array is then cast to the method's result type.
 */
using System;
using System.Data;
using Microsoft.Synchronization.Data;

namespace ZenroLin.Win.Services.Sync
{
    /// <summary>
    /// SOAP client of the ZenroLin sync web service (ZenroLinSyncDataUrl); every call names the
    /// client first.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [System.Web.Services.WebServiceBinding(Name="DataSoap", Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ConfiguredSyncWebServiceProxy : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint is set only here, so each instance talks to one service URL for its whole
        /// life.
        /// </summary>
        public ConfiguredSyncWebServiceProxy(string url) {
            this.Url = url;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ApplyChanges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SyncContext ApplyChanges(Guid clientId, SyncGroupMetadata groupMetadata, DataSet dataSet, SyncSession syncSession) {
            // Invoke blocks until the response arrives. A SOAP fault from the service is thrown
            // from this call as a SoapException.
            object[] results = this.Invoke("ApplyChanges", new object[] {
                        clientId,
                        groupMetadata,
                        dataSet,
                        syncSession});
            // The wrapped response holds the method's return value at index 0.
            return ((SyncContext)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetChanges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SyncContext GetChanges(Guid clientId, SyncGroupMetadata groupMetadata, SyncSession syncSession) {
            object[] results = this.Invoke("GetChanges", new object[] {
                        clientId,
                        groupMetadata,
                        syncSession});
            return ((SyncContext)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSchema", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SyncSchema GetSchema(Guid clientId, string[] tableNames, SyncSession syncSession) {
            // Table names travel as an array here, while the provider's GetSchema takes a
            // Collection of strings.
            object[] results = this.Invoke("GetSchema", new object[] {
                        clientId,
                        tableNames,
                        syncSession});
            return ((SyncSchema)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SyncServerInfo GetServerInfo(Guid clientId, SyncSession syncSession) {
            // Only the client id and session are sent. The reply lists the tables the service
            // offers.
            object[] results = this.Invoke("GetServerInfo", new object[] {
                        clientId,
                        syncSession});
            return ((SyncServerInfo)(results[0]));
        }
    }
}
