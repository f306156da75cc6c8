namespace Medical.Resident.Main.manager {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SSOWebServiceSoapSoap11", Namespace="http://tempuri.org/")]
    public class SSOWebServiceSoapService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback PermissionRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryPermissionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginVerifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginInfoRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback UsersRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryUserPermissionListsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RolesRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback CloseSSOOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertificationLoginVerifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryUserPermissionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SystemColsedOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApplicationRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryApplicationListOperationCompleted;
        
        public SSOWebServiceSoapService() {
            this.Url = "http://203.0.113.10:9091/ws";
        }
        
        public event PermissionRegisterCompletedEventHandler PermissionRegisterCompleted;
        
        public event QueryPermissionListCompletedEventHandler QueryPermissionListCompleted;
        
        public event LoginVerifyCompletedEventHandler LoginVerifyCompleted;
        
        public event LoginInfoRegisterCompletedEventHandler LoginInfoRegisterCompleted;
        
        public event UsersRegisterCompletedEventHandler UsersRegisterCompleted;
        
        public event QueryUserPermissionListsCompletedEventHandler QueryUserPermissionListsCompleted;
        
        public event RolesRegisterCompletedEventHandler RolesRegisterCompleted;
        
        public event CloseSSOCompletedEventHandler CloseSSOCompleted;
        
        public event CertificationLoginVerifyCompletedEventHandler CertificationLoginVerifyCompleted;
        
        public event UpdatePasswordCompletedEventHandler UpdatePasswordCompleted;
        
        public event QueryUserPermissionListCompletedEventHandler QueryUserPermissionListCompleted;
        
        public event SystemColsedCompletedEventHandler SystemColsedCompleted;
        
        public event ApplicationRegisterCompletedEventHandler ApplicationRegisterCompleted;
        
        public event QueryApplicationListCompletedEventHandler QueryApplicationListCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PermissionRegisterResponse", Namespace="http://tempuri.org/")]
        public PermissionRegisterResponse PermissionRegister([System.Xml.Serialization.XmlElementAttribute("PermissionRegister", Namespace="http://tempuri.org/")] PermissionRegister PermissionRegister1) {
            object[] results = this.Invoke("PermissionRegister", new object[] {
                        PermissionRegister1});
            return ((PermissionRegisterResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginPermissionRegister(PermissionRegister PermissionRegister1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PermissionRegister", new object[] {
                        PermissionRegister1}, callback, asyncState);
        }
        
        public PermissionRegisterResponse EndPermissionRegister(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PermissionRegisterResponse)(results[0]));
        }
        
        public void PermissionRegisterAsync(PermissionRegister PermissionRegister1) {
            this.PermissionRegisterAsync(PermissionRegister1, null);
        }
        
        public void PermissionRegisterAsync(PermissionRegister PermissionRegister1, object userState) {
            if ((this.PermissionRegisterOperationCompleted == null)) {
                this.PermissionRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPermissionRegisterOperationCompleted);
            }
            this.InvokeAsync("PermissionRegister", new object[] {
                        PermissionRegister1}, this.PermissionRegisterOperationCompleted, userState);
        }
        
        private void OnPermissionRegisterOperationCompleted(object arg) {
            if ((this.PermissionRegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PermissionRegisterCompleted(this, new PermissionRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("QueryPermissionListResponse", Namespace="http://tempuri.org/")]
        public QueryPermissionListResponse QueryPermissionList([System.Xml.Serialization.XmlElementAttribute("QueryPermissionList", Namespace="http://tempuri.org/")] QueryPermissionList QueryPermissionList1) {
            object[] results = this.Invoke("QueryPermissionList", new object[] {
                        QueryPermissionList1});
            return ((QueryPermissionListResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryPermissionList(QueryPermissionList QueryPermissionList1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryPermissionList", new object[] {
                        QueryPermissionList1}, callback, asyncState);
        }
        
        public QueryPermissionListResponse EndQueryPermissionList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((QueryPermissionListResponse)(results[0]));
        }
        
        public void QueryPermissionListAsync(QueryPermissionList QueryPermissionList1) {
            this.QueryPermissionListAsync(QueryPermissionList1, null);
        }
        
        public void QueryPermissionListAsync(QueryPermissionList QueryPermissionList1, object userState) {
            if ((this.QueryPermissionListOperationCompleted == null)) {
                this.QueryPermissionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPermissionListOperationCompleted);
            }
            this.InvokeAsync("QueryPermissionList", new object[] {
                        QueryPermissionList1}, this.QueryPermissionListOperationCompleted, userState);
        }
        
        private void OnQueryPermissionListOperationCompleted(object arg) {
            if ((this.QueryPermissionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryPermissionListCompleted(this, new QueryPermissionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoginVerify", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("LoginVerifyResponse", Namespace="http://tempuri.org/")]
        public LoginVerifyResponse LoginVerify([System.Xml.Serialization.XmlElementAttribute("LoginVerify", Namespace="http://tempuri.org/")] LoginVerify LoginVerify1) {
            object[] results = this.Invoke("LoginVerify", new object[] {
                        LoginVerify1});
            return ((LoginVerifyResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginLoginVerify(LoginVerify LoginVerify1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoginVerify", new object[] {
                        LoginVerify1}, callback, asyncState);
        }
        
        public LoginVerifyResponse EndLoginVerify(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LoginVerifyResponse)(results[0]));
        }
        
        public void LoginVerifyAsync(LoginVerify LoginVerify1) {
            this.LoginVerifyAsync(LoginVerify1, null);
        }
        
        public void LoginVerifyAsync(LoginVerify LoginVerify1, object userState) {
            if ((this.LoginVerifyOperationCompleted == null)) {
                this.LoginVerifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginVerifyOperationCompleted);
            }
            this.InvokeAsync("LoginVerify", new object[] {
                        LoginVerify1}, this.LoginVerifyOperationCompleted, userState);
        }
        
        private void OnLoginVerifyOperationCompleted(object arg) {
            if ((this.LoginVerifyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginVerifyCompleted(this, new LoginVerifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("LoginInfoRegisterResponse", Namespace="http://tempuri.org/")]
        public LoginInfoRegisterResponse LoginInfoRegister([System.Xml.Serialization.XmlElementAttribute("LoginInfoRegister", Namespace="http://tempuri.org/")] LoginInfoRegister LoginInfoRegister1) {
            object[] results = this.Invoke("LoginInfoRegister", new object[] {
                        LoginInfoRegister1});
            return ((LoginInfoRegisterResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginLoginInfoRegister(LoginInfoRegister LoginInfoRegister1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoginInfoRegister", new object[] {
                        LoginInfoRegister1}, callback, asyncState);
        }
        
        public LoginInfoRegisterResponse EndLoginInfoRegister(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LoginInfoRegisterResponse)(results[0]));
        }
        
        public void LoginInfoRegisterAsync(LoginInfoRegister LoginInfoRegister1) {
            this.LoginInfoRegisterAsync(LoginInfoRegister1, null);
        }
        
        public void LoginInfoRegisterAsync(LoginInfoRegister LoginInfoRegister1, object userState) {
            if ((this.LoginInfoRegisterOperationCompleted == null)) {
                this.LoginInfoRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginInfoRegisterOperationCompleted);
            }
            this.InvokeAsync("LoginInfoRegister", new object[] {
                        LoginInfoRegister1}, this.LoginInfoRegisterOperationCompleted, userState);
        }
        
        private void OnLoginInfoRegisterOperationCompleted(object arg) {
            if ((this.LoginInfoRegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginInfoRegisterCompleted(this, new LoginInfoRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("UsersRegisterResponse", Namespace="http://tempuri.org/")]
        public UsersRegisterResponse UsersRegister([System.Xml.Serialization.XmlElementAttribute("UsersRegister", Namespace="http://tempuri.org/")] UsersRegister UsersRegister1) {
            object[] results = this.Invoke("UsersRegister", new object[] {
                        UsersRegister1});
            return ((UsersRegisterResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginUsersRegister(UsersRegister UsersRegister1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UsersRegister", new object[] {
                        UsersRegister1}, callback, asyncState);
        }
        
        public UsersRegisterResponse EndUsersRegister(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UsersRegisterResponse)(results[0]));
        }
        
        public void UsersRegisterAsync(UsersRegister UsersRegister1) {
            this.UsersRegisterAsync(UsersRegister1, null);
        }
        
        public void UsersRegisterAsync(UsersRegister UsersRegister1, object userState) {
            if ((this.UsersRegisterOperationCompleted == null)) {
                this.UsersRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUsersRegisterOperationCompleted);
            }
            this.InvokeAsync("UsersRegister", new object[] {
                        UsersRegister1}, this.UsersRegisterOperationCompleted, userState);
        }
        
        private void OnUsersRegisterOperationCompleted(object arg) {
            if ((this.UsersRegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UsersRegisterCompleted(this, new UsersRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("QueryUserPermissionListsResponse", Namespace="http://tempuri.org/")]
        public QueryUserPermissionListsResponse QueryUserPermissionLists([System.Xml.Serialization.XmlElementAttribute("QueryUserPermissionLists", Namespace="http://tempuri.org/")] QueryUserPermissionLists QueryUserPermissionLists1) {
            object[] results = this.Invoke("QueryUserPermissionLists", new object[] {
                        QueryUserPermissionLists1});
            return ((QueryUserPermissionListsResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryUserPermissionLists(QueryUserPermissionLists QueryUserPermissionLists1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryUserPermissionLists", new object[] {
                        QueryUserPermissionLists1}, callback, asyncState);
        }
        
        public QueryUserPermissionListsResponse EndQueryUserPermissionLists(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((QueryUserPermissionListsResponse)(results[0]));
        }
        
        public void QueryUserPermissionListsAsync(QueryUserPermissionLists QueryUserPermissionLists1) {
            this.QueryUserPermissionListsAsync(QueryUserPermissionLists1, null);
        }
        
        public void QueryUserPermissionListsAsync(QueryUserPermissionLists QueryUserPermissionLists1, object userState) {
            if ((this.QueryUserPermissionListsOperationCompleted == null)) {
                this.QueryUserPermissionListsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryUserPermissionListsOperationCompleted);
            }
            this.InvokeAsync("QueryUserPermissionLists", new object[] {
                        QueryUserPermissionLists1}, this.QueryUserPermissionListsOperationCompleted, userState);
        }
        
        private void OnQueryUserPermissionListsOperationCompleted(object arg) {
            if ((this.QueryUserPermissionListsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryUserPermissionListsCompleted(this, new QueryUserPermissionListsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RolesRegisterResponse", Namespace="http://tempuri.org/")]
        public RolesRegisterResponse RolesRegister([System.Xml.Serialization.XmlElementAttribute("RolesRegister", Namespace="http://tempuri.org/")] RolesRegister RolesRegister1) {
            object[] results = this.Invoke("RolesRegister", new object[] {
                        RolesRegister1});
            return ((RolesRegisterResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginRolesRegister(RolesRegister RolesRegister1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RolesRegister", new object[] {
                        RolesRegister1}, callback, asyncState);
        }
        
        public RolesRegisterResponse EndRolesRegister(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RolesRegisterResponse)(results[0]));
        }
        
        public void RolesRegisterAsync(RolesRegister RolesRegister1) {
            this.RolesRegisterAsync(RolesRegister1, null);
        }
        
        public void RolesRegisterAsync(RolesRegister RolesRegister1, object userState) {
            if ((this.RolesRegisterOperationCompleted == null)) {
                this.RolesRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRolesRegisterOperationCompleted);
            }
            this.InvokeAsync("RolesRegister", new object[] {
                        RolesRegister1}, this.RolesRegisterOperationCompleted, userState);
        }
        
        private void OnRolesRegisterOperationCompleted(object arg) {
            if ((this.RolesRegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RolesRegisterCompleted(this, new RolesRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CloseSSOResponse", Namespace="http://tempuri.org/")]
        public CloseSSOResponse CloseSSO([System.Xml.Serialization.XmlElementAttribute("CloseSSO", Namespace="http://tempuri.org/")] CloseSSO CloseSSO1) {
            object[] results = this.Invoke("CloseSSO", new object[] {
                        CloseSSO1});
            return ((CloseSSOResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCloseSSO(CloseSSO CloseSSO1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CloseSSO", new object[] {
                        CloseSSO1}, callback, asyncState);
        }
        
        public CloseSSOResponse EndCloseSSO(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CloseSSOResponse)(results[0]));
        }
        
        public void CloseSSOAsync(CloseSSO CloseSSO1) {
            this.CloseSSOAsync(CloseSSO1, null);
        }
        
        public void CloseSSOAsync(CloseSSO CloseSSO1, object userState) {
            if ((this.CloseSSOOperationCompleted == null)) {
                this.CloseSSOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseSSOOperationCompleted);
            }
            this.InvokeAsync("CloseSSO", new object[] {
                        CloseSSO1}, this.CloseSSOOperationCompleted, userState);
        }
        
        private void OnCloseSSOOperationCompleted(object arg) {
            if ((this.CloseSSOCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CloseSSOCompleted(this, new CloseSSOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CertificationLoginVerifyResponse", Namespace="http://tempuri.org/")]
        public CertificationLoginVerifyResponse CertificationLoginVerify([System.Xml.Serialization.XmlElementAttribute("CertificationLoginVerify", Namespace="http://tempuri.org/")] CertificationLoginVerify CertificationLoginVerify1) {
            object[] results = this.Invoke("CertificationLoginVerify", new object[] {
                        CertificationLoginVerify1});
            return ((CertificationLoginVerifyResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCertificationLoginVerify(CertificationLoginVerify CertificationLoginVerify1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CertificationLoginVerify", new object[] {
                        CertificationLoginVerify1}, callback, asyncState);
        }
        
        public CertificationLoginVerifyResponse EndCertificationLoginVerify(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CertificationLoginVerifyResponse)(results[0]));
        }
        
        public void CertificationLoginVerifyAsync(CertificationLoginVerify CertificationLoginVerify1) {
            this.CertificationLoginVerifyAsync(CertificationLoginVerify1, null);
        }
        
        public void CertificationLoginVerifyAsync(CertificationLoginVerify CertificationLoginVerify1, object userState) {
            if ((this.CertificationLoginVerifyOperationCompleted == null)) {
                this.CertificationLoginVerifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertificationLoginVerifyOperationCompleted);
            }
            this.InvokeAsync("CertificationLoginVerify", new object[] {
                        CertificationLoginVerify1}, this.CertificationLoginVerifyOperationCompleted, userState);
        }
        
        private void OnCertificationLoginVerifyOperationCompleted(object arg) {
            if ((this.CertificationLoginVerifyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CertificationLoginVerifyCompleted(this, new CertificationLoginVerifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("UpdatePasswordResponse", Namespace="http://tempuri.org/")]
        public UpdatePasswordResponse UpdatePassword([System.Xml.Serialization.XmlElementAttribute("UpdatePassword", Namespace="http://tempuri.org/")] UpdatePassword UpdatePassword1) {
            object[] results = this.Invoke("UpdatePassword", new object[] {
                        UpdatePassword1});
            return ((UpdatePasswordResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdatePassword(UpdatePassword UpdatePassword1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdatePassword", new object[] {
                        UpdatePassword1}, callback, asyncState);
        }
        
        public UpdatePasswordResponse EndUpdatePassword(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UpdatePasswordResponse)(results[0]));
        }
        
        public void UpdatePasswordAsync(UpdatePassword UpdatePassword1) {
            this.UpdatePasswordAsync(UpdatePassword1, null);
        }
        
        public void UpdatePasswordAsync(UpdatePassword UpdatePassword1, object userState) {
            if ((this.UpdatePasswordOperationCompleted == null)) {
                this.UpdatePasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePasswordOperationCompleted);
            }
            this.InvokeAsync("UpdatePassword", new object[] {
                        UpdatePassword1}, this.UpdatePasswordOperationCompleted, userState);
        }
        
        private void OnUpdatePasswordOperationCompleted(object arg) {
            if ((this.UpdatePasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePasswordCompleted(this, new UpdatePasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("QueryUserPermissionListResponse", Namespace="http://tempuri.org/")]
        public QueryUserPermissionListResponse QueryUserPermissionList([System.Xml.Serialization.XmlElementAttribute("QueryUserPermissionList", Namespace="http://tempuri.org/")] QueryUserPermissionList QueryUserPermissionList1) {
            object[] results = this.Invoke("QueryUserPermissionList", new object[] {
                        QueryUserPermissionList1});
            return ((QueryUserPermissionListResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryUserPermissionList(QueryUserPermissionList QueryUserPermissionList1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryUserPermissionList", new object[] {
                        QueryUserPermissionList1}, callback, asyncState);
        }
        
        public QueryUserPermissionListResponse EndQueryUserPermissionList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((QueryUserPermissionListResponse)(results[0]));
        }
        
        public void QueryUserPermissionListAsync(QueryUserPermissionList QueryUserPermissionList1) {
            this.QueryUserPermissionListAsync(QueryUserPermissionList1, null);
        }
        
        public void QueryUserPermissionListAsync(QueryUserPermissionList QueryUserPermissionList1, object userState) {
            if ((this.QueryUserPermissionListOperationCompleted == null)) {
                this.QueryUserPermissionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryUserPermissionListOperationCompleted);
            }
            this.InvokeAsync("QueryUserPermissionList", new object[] {
                        QueryUserPermissionList1}, this.QueryUserPermissionListOperationCompleted, userState);
        }
        
        private void OnQueryUserPermissionListOperationCompleted(object arg) {
            if ((this.QueryUserPermissionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryUserPermissionListCompleted(this, new QueryUserPermissionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SystemColsedResponse", Namespace="http://tempuri.org/")]
        public SystemColsedResponse SystemColsed([System.Xml.Serialization.XmlElementAttribute("SystemColsed", Namespace="http://tempuri.org/")] SystemColsed SystemColsed1) {
            object[] results = this.Invoke("SystemColsed", new object[] {
                        SystemColsed1});
            return ((SystemColsedResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginSystemColsed(SystemColsed SystemColsed1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SystemColsed", new object[] {
                        SystemColsed1}, callback, asyncState);
        }
        
        public SystemColsedResponse EndSystemColsed(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SystemColsedResponse)(results[0]));
        }
        
        public void SystemColsedAsync(SystemColsed SystemColsed1) {
            this.SystemColsedAsync(SystemColsed1, null);
        }
        
        public void SystemColsedAsync(SystemColsed SystemColsed1, object userState) {
            if ((this.SystemColsedOperationCompleted == null)) {
                this.SystemColsedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSystemColsedOperationCompleted);
            }
            this.InvokeAsync("SystemColsed", new object[] {
                        SystemColsed1}, this.SystemColsedOperationCompleted, userState);
        }
        
        private void OnSystemColsedOperationCompleted(object arg) {
            if ((this.SystemColsedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SystemColsedCompleted(this, new SystemColsedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ApplicationRegister", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ApplicationRegisterResponse", Namespace="http://tempuri.org/")]
        public ApplicationRegisterResponse ApplicationRegister([System.Xml.Serialization.XmlElementAttribute("ApplicationRegister", Namespace="http://tempuri.org/")] ApplicationRegister ApplicationRegister1) {
            object[] results = this.Invoke("ApplicationRegister", new object[] {
                        ApplicationRegister1});
            return ((ApplicationRegisterResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginApplicationRegister(ApplicationRegister ApplicationRegister1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplicationRegister", new object[] {
                        ApplicationRegister1}, callback, asyncState);
        }
        
        public ApplicationRegisterResponse EndApplicationRegister(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ApplicationRegisterResponse)(results[0]));
        }
        
        public void ApplicationRegisterAsync(ApplicationRegister ApplicationRegister1) {
            this.ApplicationRegisterAsync(ApplicationRegister1, null);
        }
        
        public void ApplicationRegisterAsync(ApplicationRegister ApplicationRegister1, object userState) {
            if ((this.ApplicationRegisterOperationCompleted == null)) {
                this.ApplicationRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplicationRegisterOperationCompleted);
            }
            this.InvokeAsync("ApplicationRegister", new object[] {
                        ApplicationRegister1}, this.ApplicationRegisterOperationCompleted, userState);
        }
        
        private void OnApplicationRegisterOperationCompleted(object arg) {
            if ((this.ApplicationRegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApplicationRegisterCompleted(this, new ApplicationRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("QueryApplicationListResponse", Namespace="http://tempuri.org/")]
        public QueryApplicationListResponse QueryApplicationList([System.Xml.Serialization.XmlElementAttribute("QueryApplicationList", Namespace="http://tempuri.org/")] QueryApplicationList QueryApplicationList1) {
            object[] results = this.Invoke("QueryApplicationList", new object[] {
                        QueryApplicationList1});
            return ((QueryApplicationListResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryApplicationList(QueryApplicationList QueryApplicationList1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryApplicationList", new object[] {
                        QueryApplicationList1}, callback, asyncState);
        }
        
        public QueryApplicationListResponse EndQueryApplicationList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((QueryApplicationListResponse)(results[0]));
        }
        
        public void QueryApplicationListAsync(QueryApplicationList QueryApplicationList1) {
            this.QueryApplicationListAsync(QueryApplicationList1, null);
        }
        
        public void QueryApplicationListAsync(QueryApplicationList QueryApplicationList1, object userState) {
            if ((this.QueryApplicationListOperationCompleted == null)) {
                this.QueryApplicationListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryApplicationListOperationCompleted);
            }
            this.InvokeAsync("QueryApplicationList", new object[] {
                        QueryApplicationList1}, this.QueryApplicationListOperationCompleted, userState);
        }
        
        private void OnQueryApplicationListOperationCompleted(object arg) {
            if ((this.QueryApplicationListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryApplicationListCompleted(this, new QueryApplicationListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
