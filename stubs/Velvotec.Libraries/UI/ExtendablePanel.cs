// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace Velvotec.Libraries.UI
{
    /// <summary>
    /// レイアウトエンジンと描画の方法を指定できるパネルです。
    /// </summary>
    public class ExtendablePanel : Panel
    {
        private LayoutEngine _layoutEngine;

        /// <summary>
        /// 子コントロールを配置するレイアウトエンジン
        /// </summary>
        public new LayoutEngine LayoutEngine
        {
            get { return _layoutEngine ?? base.LayoutEngine; }
            set
            {
                _layoutEngine = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// 背景の既定の描画を行うかどうか
        /// </summary>
        public bool IsEnabledBasePainting { get; set; } = true;

        public bool IsEnabledDoubleBuffered
        {
            get { return DoubleBuffered; }
            set { DoubleBuffered = value; }
        }

        public bool IsEnabledResizeRedraw
        {
            get { return ResizeRedraw; }
            set { ResizeRedraw = value; }
        }

        public bool IsSupportTransparentBackColor
        {
            get { return GetStyle(ControlStyles.SupportsTransparentBackColor); }
            set { SetStyle(ControlStyles.SupportsTransparentBackColor, value); }
        }

        /// <summary>
        /// 既定の描画の後に呼ばれる描画処理
        /// </summary>
        public PaintEventHandler Renderer { get; set; }

        public void Add(Control aControl)
        {
            Controls.Add(aControl);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (_layoutEngine == null)
            {
                base.OnLayout(levent);
                return;
            }
            _layoutEngine.Layout(this, levent);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (IsEnabledBasePainting)
            {
                base.OnPaintBackground(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Renderer?.Invoke(this, e);
        }
    }
}
