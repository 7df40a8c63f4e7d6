// 替身：DevExpress 表格内嵌的记录导航器，以及取消当前行编辑
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraEditors
{
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);
}

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        private GridControlNavigator _embeddedNavigator;
        private bool _useEmbeddedNavigator;

        /// <summary>
        /// 表格下方的导航器，其 Parent 为本表格
        /// </summary>
        public GridControlNavigator EmbeddedNavigator
        {
            get
            {
                if (_embeddedNavigator == null)
                {
                    _embeddedNavigator = new GridControlNavigator();
                    _embeddedNavigator.NavigatableControl = this;
                    _embeddedNavigator.Dock = DockStyle.Bottom;
                    _embeddedNavigator.Height = 18;
                    _embeddedNavigator.Visible = false;
                    Controls.Add(_embeddedNavigator);
                }
                return _embeddedNavigator;
            }
        }

        /// <summary>
        /// true：显示内嵌导航器
        /// </summary>
        public bool UseEmbeddedNavigator
        {
            get { return _useEmbeddedNavigator; }
            set { _useEmbeddedNavigator = value; EmbeddedNavigator.Visible = value; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        /// <summary>
        /// 放弃当前行未写入的修改
        /// </summary>
        public void CancelUpdateCurrentRow()
        {
            if (Grid == null) return;
            Grid.CancelEdit();
            if (Grid.DataSource != null && Grid.BindingContext != null)
                Grid.BindingContext[Grid.DataSource, Grid.DataMember].CancelCurrentEdit();
        }
    }
}
