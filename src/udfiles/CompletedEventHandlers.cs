using System.CodeDom.Compiler;

namespace Zallavo.udfiles
{
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void DownCompletedEventHandler(object sender, DownCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void File_HandleCompletedEventHandler(object sender, File_HandleCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void Folder_HandleCompletedEventHandler(object sender, Folder_HandleCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void UploadFilesCompletedEventHandler(object sender, UploadFilesCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void UploadFilesDirCompletedEventHandler(object sender, UploadFilesDirCompletedEventArgs e);
}
