using System.CodeDom.Compiler;

namespace Zallavo.BackUpDB
{
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void BackOracleCompletedEventHandler(object sender, BackOracleCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);
}
