// Request/response/event types of the SSOWebServiceSoapService proxy (SSOWebServiceSoapService.cs), in the shape
// wsdl.exe gives a document/literal bare service in namespace http://tempuri.org/: per operation Op the request
// element <Op><inputdata/></Op>, the response element <OpResponse><OpResult/></OpResponse>, and the async-pattern
// delegate and EventArgs (UsersRegisterCompletedEventHandler lives in UsersRegisterCompletedEventHandler.cs).
namespace Medical.Resident.Main.manager {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class PermissionRegister {
        /// <summary>
        /// Serialised as the only inputdata child of an element named after the class, with no
        /// named schema type. Renaming the class changes the element the service receives, and a
        /// null value leaves the element out.
        /// </summary>
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class PermissionRegisterResponse {
        /// <summary>
        /// XmlSerializer matches this property to the PermissionRegisterResult child by name, so
        /// the property name must stay equal to that element name.
        /// </summary>
        public string PermissionRegisterResult { get; set; }
    }

    /// <summary>
    /// Signature for handlers of the finished asynchronous PermissionRegister call; e carries the
    /// error, the cancel flag and the user state beside the result.
    /// </summary>
    public delegate void PermissionRegisterCompletedEventHandler(object sender, PermissionRegisterCompletedEventArgs e);

    public partial class PermissionRegisterCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Results array as handed to the constructor; Result reads only slot 0, which holds the
        /// response object.
        /// </summary>
        private readonly object[] results;

        /// <summary>
        /// Internal, so only code in this assembly creates these; the error, cancel flag and user
        /// state go to AsyncCompletedEventArgs.
        /// </summary>
        internal PermissionRegisterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public PermissionRegisterResponse Result {
            get {
                // Throws before the cast when the call failed or was cancelled, so Result yields a
                // value only for a completed call; check e.Error and e.Cancelled first to avoid
                // the exception.
                this.RaiseExceptionIfNecessary();
                return (PermissionRegisterResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class QueryPermissionList {
        /// <summary>
        /// Same request shape as the other operations: one optional string inside an element named
        /// after the class, in the service namespace.
        /// </summary>
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class QueryPermissionListResponse {
        /// <summary>
        /// Holds the reply text of QueryPermissionListResult; when the response lacks that element,
        /// the property stays null.
        /// </summary>
        public string QueryPermissionListResult { get; set; }
    }

    public delegate void QueryPermissionListCompletedEventHandler(object sender, QueryPermissionListCompletedEventArgs e);

    public partial class QueryPermissionListCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal QueryPermissionListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public QueryPermissionListResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast needs slot 0 to hold a QueryPermissionListResponse; an object of any
                // other type there throws InvalidCastException.
                return (QueryPermissionListResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class LoginVerify {
        /// <summary>
        /// The whole login-check request travels in this one string, so any structure inside it is
        /// agreed between caller and service, not defined here.
        /// </summary>
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class LoginVerifyResponse {
        /// <summary>
        /// The service's answer comes back as plain text in this one property; any parsing is left
        /// to the caller.
        /// </summary>
        public string LoginVerifyResult { get; set; }
    }

    /// <summary>
    /// A subscriber must take exactly an object and a LoginVerifyCompletedEventArgs to attach to
    /// this completion event.
    /// </summary>
    public delegate void LoginVerifyCompletedEventHandler(object sender, LoginVerifyCompletedEventArgs e);

    public partial class LoginVerifyCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal LoginVerifyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public LoginVerifyResponse Result {
            get {
                // On a failed call this throws a TargetInvocationException that wraps Error; on a
                // cancelled call it throws InvalidOperationException.
                this.RaiseExceptionIfNecessary();
                return (LoginVerifyResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class LoginInfoRegister {
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class LoginInfoRegisterResponse {
        public string LoginInfoRegisterResult { get; set; }
    }

    public delegate void LoginInfoRegisterCompletedEventHandler(object sender, LoginInfoRegisterCompletedEventArgs e);

    public partial class LoginInfoRegisterCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        /// <summary>
        /// The array is stored by reference, so later changes to it show through Result.
        /// </summary>
        internal LoginInfoRegisterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public LoginInfoRegisterResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (LoginInfoRegisterResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class UsersRegister {
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class UsersRegisterResponse {
        public string UsersRegisterResult { get; set; }
    }

    public partial class UsersRegisterCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal UsersRegisterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Like the other Result getters, it rethrows a stored failure before casting slot 0 to
        /// UsersRegisterResponse.
        /// </summary>
        public UsersRegisterResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (UsersRegisterResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class QueryUserPermissionLists {
        /// <summary>
        /// Distinct from QueryUserPermissionList: the trailing s makes a separate request element
        /// and operation, so the two types are not interchangeable.
        /// </summary>
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class QueryUserPermissionListsResponse {
        /// <summary>
        /// Maps to QueryUserPermissionListsResult, with the s; a mismatched element name leaves
        /// this property null after deserialisation.
        /// </summary>
        public string QueryUserPermissionListsResult { get; set; }
    }

    public delegate void QueryUserPermissionListsCompletedEventHandler(object sender, QueryUserPermissionListsCompletedEventArgs e);

    public partial class QueryUserPermissionListsCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal QueryUserPermissionListsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public QueryUserPermissionListsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (QueryUserPermissionListsResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class RolesRegister {
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class RolesRegisterResponse {
        public string RolesRegisterResult { get; set; }
    }

    /// <summary>
    /// Handlers run when the asynchronous RolesRegister call ends, whether it succeeded or not;
    /// e.Error tells the two cases apart.
    /// </summary>
    public delegate void RolesRegisterCompletedEventHandler(object sender, RolesRegisterCompletedEventArgs e);

    public partial class RolesRegisterCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal RolesRegisterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public RolesRegisterResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (RolesRegisterResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class CloseSSO {
        /// <summary>
        /// Root element of the request; IsNullable false on the root means a null request object is
        /// not written as an xsi:nil element.
        /// </summary>
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class CloseSSOResponse {
        /// <summary>
        /// Text reply of CloseSSO; null when the response element carries no CloseSSOResult child.
        /// </summary>
        public string CloseSSOResult { get; set; }
    }

    public delegate void CloseSSOCompletedEventHandler(object sender, CloseSSOCompletedEventArgs e);

    public partial class CloseSSOCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal CloseSSOCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public CloseSSOResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (CloseSSOResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class CertificationLoginVerify {
        /// <summary>
        /// Certificate login check input, sent as text in the same way as the other requests.
        /// </summary>
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class CertificationLoginVerifyResponse {
        public string CertificationLoginVerifyResult { get; set; }
    }

    public delegate void CertificationLoginVerifyCompletedEventHandler(object sender, CertificationLoginVerifyCompletedEventArgs e);

    public partial class CertificationLoginVerifyCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Filled only by the internal constructor and never replaced afterwards.
        /// </summary>
        private readonly object[] results;

        internal CertificationLoginVerifyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public CertificationLoginVerifyResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (CertificationLoginVerifyResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class UpdatePassword {
        /// <summary>
        /// The password request travels in this string exactly as given; nothing in this type
        /// encodes or checks it.
        /// </summary>
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class UpdatePasswordResponse {
        public string UpdatePasswordResult { get; set; }
    }

    public delegate void UpdatePasswordCompletedEventHandler(object sender, UpdatePasswordCompletedEventArgs e);

    public partial class UpdatePasswordCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal UpdatePasswordCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public UpdatePasswordResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (UpdatePasswordResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class QueryUserPermissionList {
        /// <summary>
        /// Singular counterpart of QueryUserPermissionLists; its request element is
        /// QueryUserPermissionList, without the s.
        /// </summary>
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class QueryUserPermissionListResponse {
        /// <summary>
        /// Matched by name to QueryUserPermissionListResult, so this name must stay singular as
        /// well.
        /// </summary>
        public string QueryUserPermissionListResult { get; set; }
    }

    public delegate void QueryUserPermissionListCompletedEventHandler(object sender, QueryUserPermissionListCompletedEventArgs e);

    public partial class QueryUserPermissionListCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal QueryUserPermissionListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public QueryUserPermissionListResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (QueryUserPermissionListResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class SystemColsed {
        /// <summary>
        /// The class name, spelled as it stands, is the request element name, so changing the
        /// spelling changes the operation the service sees.
        /// </summary>
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class SystemColsedResponse {
        /// <summary>
        /// Its element name is SystemColsedResult with the same spelling; the two names must stay
        /// in step for the reply to deserialise.
        /// </summary>
        public string SystemColsedResult { get; set; }
    }

    public delegate void SystemColsedCompletedEventHandler(object sender, SystemColsedCompletedEventArgs e);

    public partial class SystemColsedCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal SystemColsedCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public SystemColsedResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (SystemColsedResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class ApplicationRegister {
        /// <summary>
        /// Input for the ApplicationRegister operation, one optional text element as in the other
        /// requests.
        /// </summary>
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class ApplicationRegisterResponse {
        public string ApplicationRegisterResult { get; set; }
    }

    /// <summary>
    /// Handler type for the completion event of ApplicationRegister, following the same
    /// sender-and-args pattern as the others.
    /// </summary>
    public delegate void ApplicationRegisterCompletedEventHandler(object sender, ApplicationRegisterCompletedEventArgs e);

    public partial class ApplicationRegisterCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal ApplicationRegisterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public ApplicationRegisterResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (ApplicationRegisterResponse)this.results[0];
            }
        }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class QueryApplicationList {
        public string inputdata { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class QueryApplicationListResponse {
        /// <summary>
        /// Text reply of QueryApplicationList; a response without that element leaves it null.
        /// </summary>
        public string QueryApplicationListResult { get; set; }
    }

    public delegate void QueryApplicationListCompletedEventHandler(object sender, QueryApplicationListCompletedEventArgs e);

    public partial class QueryApplicationListCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        internal QueryApplicationListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public QueryApplicationListResponse Result {
            get {
                // Same rule as every Result getter in this group: rethrow a stored error or
                // cancellation first, then cast slot 0.
                this.RaiseExceptionIfNecessary();
                return (QueryApplicationListResponse)this.results[0];
            }
        }
    }
}
