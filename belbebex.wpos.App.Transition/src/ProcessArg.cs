using System.Linq;

namespace belbebex.wpos.App.Transition
{
    /// <summary>
    /// The arguments the process was started with (the command line after the program path).
    /// </summary>
    class ProcessArg
    {
        private string[] args;

        internal static ProcessArg GetAppArgs(string[] commandLineArgs)
        {
            ProcessArg inputArgs = new ProcessArg();
            inputArgs.args = commandLineArgs.Skip(1).ToArray();
            return inputArgs;
        }

        /// <summary>
        /// 启动参数（日志用）
        /// </summary>
        internal string GenerateParam()
        {
            return "启动参数：" + string.Join(" ", args);
        }
    }
}
