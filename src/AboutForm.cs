using System.Reflection;
using System.Windows.Forms;

namespace BeldaVex
{
    /// <summary>
    /// Product name, version and copyright, as the assembly's attributes give them.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            Assembly assembly = typeof(AboutForm).Assembly;
            labelProduct.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            labelVersion.Text = "Version " + assembly.GetName().Version;
            labelCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            Text = "About " + labelProduct.Text;
        }
    }
}
