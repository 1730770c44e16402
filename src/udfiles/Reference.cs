namespace Zallavo.udfiles
{
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void DownCompletedEventHandler(object sender, DownCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void File_HandleCompletedEventHandler(object sender, File_HandleCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void Folder_HandleCompletedEventHandler(object sender, Folder_HandleCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void UploadFilesCompletedEventHandler(object sender, UploadFilesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void UploadFilesDirCompletedEventHandler(object sender, UploadFilesDirCompletedEventArgs e);
}
