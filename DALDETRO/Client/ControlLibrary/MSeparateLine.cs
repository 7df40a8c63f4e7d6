/*
 * Draws a two-pixel etched horizontal line at the top of the control: a dark row at y 0 and a
 * light row at y 1, across its full width.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DALDETRO.Client.ControlLibrary
{
    /// <summary>
    /// 水平分隔线
    /// </summary>
    public class MSeparateLine : Control
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 1, Width, 1);
        }
    }
}
