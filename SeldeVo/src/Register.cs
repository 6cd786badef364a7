/*
 * A form titled 注册 with no controls of its own; its constructor hands itself to Register_F.
 */
using System.Windows.Forms;

namespace SeldeVo
{
    /// <summary>
    /// 注册窗口；逻辑在 Register_F。
    /// </summary>
    public class Register : Form
    {
        public Register_F function;

        public Register()
        {
            Text = "注册";
            function = new Register_F(this);
        }
    }
}
