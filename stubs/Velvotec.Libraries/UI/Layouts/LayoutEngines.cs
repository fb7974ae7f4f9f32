// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace Velvotec.Libraries.UI.Layouts
{
    /// <summary>
    /// 何も配置しないレイアウトエンジンです。
    /// </summary>
    public class NullLayoutEngine : LayoutEngine
    {
        public Control ContainerControl { get; set; }

        public bool Enabled { get; set; }

        public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
        {
            return false;
        }
    }

    /// <summary>
    /// 表示されている子コントロールをそれぞれコンテナいっぱいに広げるレイアウトエンジンです。
    /// 表示を切り替えることで 1 枚ずつ見せるカードのように使います。
    /// </summary>
    public class CardLayoutEngine : LayoutEngine
    {
        public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
        {
            var aContainer = (Control)container;
            foreach (Control aControl in aContainer.Controls)
            {
                if (aControl.Visible)
                {
                    aControl.Bounds = aContainer.DisplayRectangle;
                }
            }
            return false;
        }
    }
}
