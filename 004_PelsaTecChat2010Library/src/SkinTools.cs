/*
 * Lists the skins registered with the DevExpress skin manager in a bar submenu or a combo box, and
 * applies a chosen skin to every open form derived from frmBase. Picking a skin from the bar menu
 * also stores its name in SystemConfig and writes the settings.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace PelsaTec.Chat2010.Library
{
    public class SkinTools
    {
        /// <summary>
        /// 装载外观列表到DevExpress的bar控件上
        /// </summary>
        /// <param name="owner"></param>
        public static void LoadSkin(BarSubItem owner)
        {
            foreach (SkinContainer cnt in DevExpress.Skins.SkinManager.Default.Skins)
            {
                // The caption is the skin name, and OnSetSkinClick later passes it to SetSkin, so
                // the caption must stay equal to the name.
                BarButtonItem item = new BarButtonItem(owner.Manager, cnt.SkinName);
                item.ItemClick += new ItemClickEventHandler(OnSetSkinClick);
                owner.ItemLinks.Add(item);
            }
        }

        private static void OnSetSkinClick(object sender, ItemClickEventArgs e)
        {
            // Applies the skin first, then persists its name so it can be restored from
            // SystemConfig.
            SkinTools.SetSkin(e.Item.Caption);
            SystemConfig.CurrentConfig.SkinName = e.Item.Caption;
            SystemConfig.WriteSettings(SystemConfig.CurrentConfig);
            return;
        }

        /// <summary>
        /// 装载皮肤列表到下拉控件上
        /// </summary>
        /// <param name="owner"></param>
        public static void LoadSkin(ComboBoxEdit owner)
        {
            foreach (SkinContainer cnt in DevExpress.Skins.SkinManager.Default.Skins)
                owner.Properties.Items.Add(cnt.SkinName);
        }


        private static void owner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the selected item's text as the skin name; nothing happens when no item is
            // selected.
            if ((sender as ComboBoxEdit).SelectedItem != null)
                SetSkin((sender as ComboBoxEdit).SelectedItem.ToString());
        }

        /// <summary>
        /// 设置本程序的皮肤
        /// </summary>
        /// <param name="skinName"></param>
        public static void SetSkin(string skinName)
        {
            //遍历程序的窗体.
            foreach (Form frm in Application.OpenForms)
            {
                // Forms not derived from frmBase keep their look. Forms opened after this call are
                // not changed by this loop.
                if (frm is frmBase)
                    (frm as frmBase).DefaultLookAndFeel.LookAndFeel.SkinName = skinName;
            }
        }

    }
}
