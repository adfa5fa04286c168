using System.Windows.Forms;

namespace belbebex.wpos.App.Transition.Management
{
    /// <summary>
    /// The transition process's one monitor form: it holds the message loop while the process
    /// serves the other programs, and stays out of sight.
    /// </summary>
    public class SingletonEnvironment
    {
        static SingletonEnvironment m_instance; // 唯一实例
        private Form monitor = null;

        private SingletonEnvironment()
        {
        }

        internal static SingletonEnvironment Instance
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                if (m_instance == null)
                {
                    m_instance = new SingletonEnvironment();
                    m_instance.monitor = new Form();
                    m_instance.monitor.Text = "Transition";
                    m_instance.monitor.ShowInTaskbar = false;
                    m_instance.monitor.WindowState = FormWindowState.Minimized;
                }
                return m_instance;
            }
        }

        internal static Form Monitor
        {
            get { return SingletonEnvironment.Instance.monitor; }
        }
    }
}
