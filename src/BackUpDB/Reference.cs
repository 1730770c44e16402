using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Zallavo.BackUpDB
{
    /// <summary>
    /// SOAP client of the backup service GSOBackOracle.asmx (see Utility.backupurl): the server dumps
    /// the main database into a folder of its own (Utility.backuppath) and answers the dump's path.
    /// The delegates of its completed events are in CompletedEventHandlers.cs.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "GSOBackOracleSoap", Namespace = "http://tempuri.org/")]
    public partial class GSOBackOracle : SoapHttpClientProtocol
    {
        private SendOrPostCallback BackOracleOperationCompleted;
        private SendOrPostCallback HelloWorldOperationCompleted;

        public GSOBackOracle(string url)
        {
            this.Url = url;
        }

        public event BackOracleCompletedEventHandler BackOracleCompleted;
        public event HelloWorldCompletedEventHandler HelloWorldCompleted;

        /// <summary>Dumps database dbName (as dbUser) into the server's folder backPath; answers the dump's path there.</summary>
        [SoapDocumentMethod("http://tempuri.org/BackOracle", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string BackOracle(string dbUser, string dbPassword, string dbName, string backPath)
        {
            object[] results = this.Invoke("BackOracle", new object[] { dbUser, dbPassword, dbName, backPath });
            return (string)results[0];
        }

        public void BackOracleAsync(string dbUser, string dbPassword, string dbName, string backPath)
        {
            this.BackOracleAsync(dbUser, dbPassword, dbName, backPath, null);
        }

        public void BackOracleAsync(string dbUser, string dbPassword, string dbName, string backPath, object userState)
        {
            if (this.BackOracleOperationCompleted == null) this.BackOracleOperationCompleted = new SendOrPostCallback(this.OnBackOracleOperationCompleted);
            this.InvokeAsync("BackOracle", new object[] { dbUser, dbPassword, dbName, backPath }, this.BackOracleOperationCompleted, userState);
        }

        private void OnBackOracleOperationCompleted(object arg)
        {
            if (this.BackOracleCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.BackOracleCompleted(this, new BackOracleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>Answers "Hello World" while the service runs.</summary>
        [SoapDocumentMethod("http://tempuri.org/HelloWorld", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string HelloWorld()
        {
            object[] results = this.Invoke("HelloWorld", new object[0]);
            return (string)results[0];
        }

        public void HelloWorldAsync()
        {
            this.HelloWorldAsync(null);
        }

        public void HelloWorldAsync(object userState)
        {
            if (this.HelloWorldOperationCompleted == null) this.HelloWorldOperationCompleted = new SendOrPostCallback(this.OnHelloWorldOperationCompleted);
            this.InvokeAsync("HelloWorld", new object[0], this.HelloWorldOperationCompleted, userState);
        }

        private void OnHelloWorldOperationCompleted(object arg)
        {
            if (this.HelloWorldCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.HelloWorldCompleted(this, new HelloWorldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class BackOracleCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal BackOracleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get { this.RaiseExceptionIfNecessary(); return (string)this.results[0]; }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class HelloWorldCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal HelloWorldCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get { this.RaiseExceptionIfNecessary(); return (string)this.results[0]; }
        }
    }
}
