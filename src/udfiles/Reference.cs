using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Zallavo.udfiles
{
    /// <summary>
    /// SOAP client of the file service UpDownFile.asmx (see Utility.udserviceurl). Paths are the
    /// service's own paths, Utility.uploadpath + "\Dz\", "\HFS\" or "\table\" + the node's folder.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "UpDownFileSoap", Namespace = "http://tempuri.org/")]
    public partial class UpDownFile : SoapHttpClientProtocol
    {
        private SendOrPostCallback UploadFilesOperationCompleted;
        private SendOrPostCallback UploadFilesDirOperationCompleted;
        private SendOrPostCallback File_HandleOperationCompleted;
        private SendOrPostCallback Folder_HandleOperationCompleted;
        private SendOrPostCallback DownOperationCompleted;

        public UpDownFile(string url)
        {
            this.Url = url;
        }

        public event UploadFilesCompletedEventHandler UploadFilesCompleted;
        public event UploadFilesDirCompletedEventHandler UploadFilesDirCompleted;
        public event File_HandleCompletedEventHandler File_HandleCompleted;
        public event Folder_HandleCompletedEventHandler Folder_HandleCompleted;
        public event DownCompletedEventHandler DownCompleted;

        /// <summary>Stores a new file: 0 stored, 1 failed, 2 a file of that name exists (kept).</summary>
        [SoapDocumentMethod("http://tempuri.org/UploadFiles", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int UploadFiles(string filePath, [XmlElement(DataType = "base64Binary")] byte[] fileData)
        {
            object[] results = this.Invoke("UploadFiles", new object[] { filePath, fileData });
            return (int)results[0];
        }

        public void UploadFilesAsync(string filePath, byte[] fileData)
        {
            this.UploadFilesAsync(filePath, fileData, null);
        }

        public void UploadFilesAsync(string filePath, byte[] fileData, object userState)
        {
            if (this.UploadFilesOperationCompleted == null) this.UploadFilesOperationCompleted = new SendOrPostCallback(this.OnUploadFilesOperationCompleted);
            this.InvokeAsync("UploadFiles", new object[] { filePath, fileData }, this.UploadFilesOperationCompleted, userState);
        }

        private void OnUploadFilesOperationCompleted(object arg)
        {
            if (this.UploadFilesCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.UploadFilesCompleted(this, new UploadFilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>Stores a file, replacing one of the same name: 0 stored, 1 failed.</summary>
        [SoapDocumentMethod("http://tempuri.org/UploadFilesDir", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int UploadFilesDir(string filePath, [XmlElement(DataType = "base64Binary")] byte[] fileData)
        {
            object[] results = this.Invoke("UploadFilesDir", new object[] { filePath, fileData });
            return (int)results[0];
        }

        public void UploadFilesDirAsync(string filePath, byte[] fileData)
        {
            this.UploadFilesDirAsync(filePath, fileData, null);
        }

        public void UploadFilesDirAsync(string filePath, byte[] fileData, object userState)
        {
            if (this.UploadFilesDirOperationCompleted == null) this.UploadFilesDirOperationCompleted = new SendOrPostCallback(this.OnUploadFilesDirOperationCompleted);
            this.InvokeAsync("UploadFilesDir", new object[] { filePath, fileData }, this.UploadFilesDirOperationCompleted, userState);
        }

        private void OnUploadFilesDirOperationCompleted(object arg)
        {
            if (this.UploadFilesDirCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.UploadFilesDirCompleted(this, new UploadFilesDirCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>A file: mode 1 renames it to newName in its folder, 2 deletes it; 0 done, 1 refused.</summary>
        [SoapDocumentMethod("http://tempuri.org/File_Handle", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int File_Handle(string dir, string Sdir, string NewName, int n)
        {
            object[] results = this.Invoke("File_Handle", new object[] { dir, Sdir, NewName, n });
            return (int)results[0];
        }

        public void File_HandleAsync(string dir, string Sdir, string NewName, int n)
        {
            this.File_HandleAsync(dir, Sdir, NewName, n, null);
        }

        public void File_HandleAsync(string dir, string Sdir, string NewName, int n, object userState)
        {
            if (this.File_HandleOperationCompleted == null) this.File_HandleOperationCompleted = new SendOrPostCallback(this.OnFile_HandleOperationCompleted);
            this.InvokeAsync("File_Handle", new object[] { dir, Sdir, NewName, n }, this.File_HandleOperationCompleted, userState);
        }

        private void OnFile_HandleOperationCompleted(object arg)
        {
            if (this.File_HandleCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.File_HandleCompleted(this, new File_HandleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>A folder: mode 0 creates, 1 renames to newName, 2 deletes with its content; 0 done, 1 failed, 2 the name exists.</summary>
        [SoapDocumentMethod("http://tempuri.org/Folder_Handle", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int Folder_Handle(string dir, string Sdir, string NewName, int n)
        {
            object[] results = this.Invoke("Folder_Handle", new object[] { dir, Sdir, NewName, n });
            return (int)results[0];
        }

        public void Folder_HandleAsync(string dir, string Sdir, string NewName, int n)
        {
            this.Folder_HandleAsync(dir, Sdir, NewName, n, null);
        }

        public void Folder_HandleAsync(string dir, string Sdir, string NewName, int n, object userState)
        {
            if (this.Folder_HandleOperationCompleted == null) this.Folder_HandleOperationCompleted = new SendOrPostCallback(this.OnFolder_HandleOperationCompleted);
            this.InvokeAsync("Folder_Handle", new object[] { dir, Sdir, NewName, n }, this.Folder_HandleOperationCompleted, userState);
        }

        private void OnFolder_HandleOperationCompleted(object arg)
        {
            if (this.Folder_HandleCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.Folder_HandleCompleted(this, new Folder_HandleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>The content of a stored file; a missing file comes back as a SoapException.</summary>
        [SoapDocumentMethod("http://tempuri.org/Down", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] Down(string filePath)
        {
            object[] results = this.Invoke("Down", new object[] { filePath });
            return (byte[])results[0];
        }

        public void DownAsync(string filePath)
        {
            this.DownAsync(filePath, null);
        }

        public void DownAsync(string filePath, object userState)
        {
            if (this.DownOperationCompleted == null) this.DownOperationCompleted = new SendOrPostCallback(this.OnDownOperationCompleted);
            this.InvokeAsync("Down", new object[] { filePath }, this.DownOperationCompleted, userState);
        }

        private void OnDownOperationCompleted(object arg)
        {
            if (this.DownCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.DownCompleted(this, new DownCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    public partial class UploadFilesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal UploadFilesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get { this.RaiseExceptionIfNecessary(); return (int)this.results[0]; }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class UploadFilesDirCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal UploadFilesDirCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get { this.RaiseExceptionIfNecessary(); return (int)this.results[0]; }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class File_HandleCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal File_HandleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get { this.RaiseExceptionIfNecessary(); return (int)this.results[0]; }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class Folder_HandleCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal Folder_HandleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get { this.RaiseExceptionIfNecessary(); return (int)this.results[0]; }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class DownCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal DownCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public byte[] Result
        {
            get { this.RaiseExceptionIfNecessary(); return (byte[])this.results[0]; }
        }
    }
}
