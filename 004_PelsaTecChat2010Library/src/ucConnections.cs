/*
 * Contact list control built on a DevExpress NavBar: each contact is a ChatConnection kept in
 * _connections and also stored as the Tag of a NavBarItem, and lookups by account go through one
 * or the other. Items go into the active group or, in ByGroup mode, into a group per factory code
 * created on demand, and each created group's caption tracks its link count. Accounts passed to
 * FlashConnection are animated by the timer, which cycles their icons and text colour until
 * StopFlash or removal. Link clicks and context-menu clicks are re-raised as OnConnectionClick and
 * OnMenuItemClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraNavBar;
using System.Collections;

namespace PelsaTec.Chat2010.Library
{
    public partial class ucConnections : UserControl,IConnectionList
    {
        public ucConnections()
        {
            InitializeComponent();
        }

        /// <summary>
        /// NavBarItems currently flashing; FlashConnection adds each at most once, and StopFlash or
        /// RemoveConnection take them out.
        /// </summary>
        private ArrayList _flashs = new ArrayList();

        private Hashtable _receivedMsg = new Hashtable();

        /// <summary>
        /// Holds the same ChatConnection objects as the item Tags, in insertion order rather than
        /// display order.
        /// </summary>
        private IList _connections = new ArrayList();

        private bool _enableFlash = true;

        /// <summary>
        /// Link under the cursor at the last right-click, or null if the click hit no link.
        /// </summary>
        private NavBarItemLink _hotLink = null;

        private ShowUser _ShowUserType = ShowUser.All;

        private void ucConnections_Load(object sender, EventArgs e)
        {
            // Turns off the WinForms cross-thread check for every control in the process, so these
            // methods can be called from threads other than the UI thread without that exception
            // being raised.
            Control.CheckForIllegalCrossThreadCalls = false;

            if (_enableFlash) timerFlash.Start();
        }

        #region Properties

        [DefaultValue(true)]
        public bool EnableFlash
        {
            get
            {
                return _enableFlash;
            }
            set
            {
                _enableFlash = value;

                // Starts or stops the timer directly, so the setting also takes effect after Load
                // has run.
                timerFlash.Enabled = value;
            }
        }

        public ShowUser ShowUserType
        {
            get
            {
                return _ShowUserType;
            }
            set
            {
                _ShowUserType = value;
            }
        }
        #endregion 
        
        #region Method

        public void RemoveConnection(string account)
        {
            try
            {
                // The item is found by an exact account match, while the _connections entry is
                // found case-insensitively.
                NavBarItem nbi = GetNavBarItemByAccount(account);
                if (nbi == null) return;
                if (_flashs.IndexOf(nbi) >= 0)
                    _flashs.Remove(nbi);
                navBarControl.BeginUpdate();
                // The link is removed from the active group and the item from the control's item
                // collection.
                navBarControl.ActiveGroup.ItemLinks.Remove(nbi);
                navBarControl.Items.Remove(nbi);
                navBarControl.EndUpdate();
                ChatConnection conn = GetConnection(account);
                if (conn != null)
                {
                    _connections.Remove(conn);
                }
            }
            catch
            {
                // Balances BeginUpdate when a step fails so that the control resumes painting.
                navBarControl.EndUpdate();
            }    
        }
        
        public void AddConnection(IList connList)
        {
            try
            {
                navBarControl.BeginUpdate();
                // Accounts already shown are updated in place through ChatConnection.Update, and
                // new ones are added at the end. An exception ends the loop silently, leaving
                // later entries unprocessed.
                foreach (ChatConnection item in connList)
                {
                    NavBarItem nbi = GetNavBarItemByAccount(item.Account);
                    if (nbi == null)
                        AddConnection(item);
                    else
                        (nbi.Tag as ChatConnection).Update(item);
                }
            }
            catch{ }
            finally
            {
                navBarControl.EndUpdate();
            }
        }

        private NavBarGroup GetGroupByFactory(string factory)
        {
            // Matches a group's Tag text against the factory code; groups without a Tag, such as
            // the designer's initial group, never match.
            foreach (NavBarGroup group in this.navBarControl.Groups)
                if (group.Tag != null && group.Tag.ToString() == factory)
                    return group;

            return null;
        }

        /// <summary>
        /// 增加一个指定位置的联系人
        /// </summary>
        /// <param name="position"></param>
        /// <param name="conn"></param>
        public void AddConnection(int position, ChatConnection conn)
        {
            DoAddConnection(conn, position); 
        }

        /// <summary>
        /// 最后面增加一个联系人
        /// </summary>
        /// <param name="conn"></param>
        public void AddConnection(ChatConnection conn)
        {
            DoAddConnection(conn, -1);
        }

        public void DoAddConnection(ChatConnection conn, int position)
        {
            try
            {
                navBarControl.BeginUpdate();
                #region 函数

                NavBarGroup group;

                // ByGroup puts each factory code in its own group, and other modes use the active
                // group. In either case a missing group is created with the factory code as its
                // Tag.
                if (_ShowUserType == ShowUser.ByGroup)
                    group = GetGroupByFactory(conn.FactoryCode);
                else
                    group = this.navBarControl.ActiveGroup;

                if (group == null)
                    group = CreateGroup(conn.FactoryCode);

                NavBarItem nbi = this.navBarControl.Items.Add();
                // The caption joins display name and factory code: "User1" and "A1" give
                // "User1(A1)". Small image 0 is the online icon.
                nbi.Caption = conn.DisplayName + "(" + conn.FactoryCode + ")";
                nbi.Tag = conn;
                nbi.SmallImageIndex = 0;
                // A negative position appends the link; otherwise the link is inserted at that
                // index in the group.
                if (position < 0)
                    group.ItemLinks.Add(nbi);
                else
                    group.ItemLinks.Insert(position, nbi);

                _connections.Add(conn);
                #endregion 
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
            finally
            {
                navBarControl.EndUpdate();
            }
        }

        private NavBarGroup CreateGroup(string factoryCode)
        {
            NavBarGroup group = this.navBarControl.Groups.Add();
            // Hooking ItemChanged keeps the caption's count current as links are added or removed.
            group.ItemChanged += OnGroup_ItemChanged;
            group.Caption = "用户列表";
            group.Tag = factoryCode;
            // Large image 0 is the user icon and 1 is the department icon in the 24-pixel list.
            group.LargeImageIndex = _ShowUserType == ShowUser.All ? 0 : 1;
            return group;
        }
        
        private void OnGroup_ItemChanged(object sender, EventArgs e)
        {
            NavBarGroup group = sender as NavBarGroup;
            string format;
            if (_ShowUserType == ShowUser.ByGroup)
            {
                format = "用户列表 ({0}) 部门:{1}";
                // For a group tagged "A1" that holds three links, the caption becomes "用户列表 (3)
                // 部门:A1".
                group.Caption = string.Format(format,
                                    group.ItemLinks.Count,
                                    group.Tag);
            }
            else
            {
                format = "用户列表 ({0}) ";
                group.Caption = string.Format(format,
                                    group.ItemLinks.Count);
            }
        }

        public int AddReceivedMessage(string sender ,string message)
        {
            ChatConnection conn = GetConnection(sender);

            // Returns what the connection's ReceivedMessage.Add returns, or -1 when no connection
            // matches the sender.
            if (conn != null)
                return conn.ReceivedMessage.Add(message);
            else
                return -1;
        }

        public ChatConnection GetConnection(string account)
        {
            for (int i = 0; i <= _connections.Count - 1; i++)
            {
                ChatConnection item = _connections[i] as ChatConnection;
                // Both sides are upper-cased, so "abc" and "ABC" match; the first match wins, and
                // null means not found.
                if (item.Account.ToUpper() == account.ToUpper())
                    return item;
            }
            return null;
        }

        public void FlashConnection(string account)
        {
            NavBarItem nbi = GetNavBarItemByAccount(account);
            if (nbi == null) return;
            if (_flashs.IndexOf(nbi) < 0)  _flashs.Add(nbi);           
        }

        private int _CurrentFlashStep = 0;

        private void OnTimerTick(object sender, EventArgs e)
        {
            if (_enableFlash == false) return;

            try
            {
                // Each item calls GetFlashStep, so the step advances once per flashing item per
                // tick: with two items, the first gets icon 4 and the second icon 0 on the first
                // tick. Each item's colour toggles between DodgerBlue and black.
                for (int i = 0; i <= _flashs.Count - 1; i++)
                {
                    #region body

                    if( i > _flashs.Count - 1) continue;
                    if (_flashs.Count == 0) break;
                    
                    navBarControl.BeginUpdate();
                    NavBarItem nbi = _flashs[i] as NavBarItem;
                    int step = GetFlashStep();
                    nbi.SmallImageIndex = step;
                    nbi.LargeImageIndex = step;

                    if (nbi.Appearance.ForeColor != System.Drawing.Color.DodgerBlue)
                        nbi.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
                    else
                        nbi.Appearance.ForeColor = System.Drawing.Color.Black;

                    navBarControl.EndUpdate();
                    #endregion 
                }
            }
            catch {
                navBarControl.EndUpdate();
            }

        }
        
        public void StopFlash(string account)
        {
            NavBarItem item = GetNavBarItemByAccount(account);
            if (_flashs.IndexOf(item) >= 0)
            {
                // Restores the online icon and black text before dropping the item from the flash
                // list; an account that is not flashing is left unchanged.
                item.Appearance.ForeColor = System.Drawing.Color.Black;
                item.SmallImageIndex = 0;
                item.LargeImageIndex = 0;
                _flashs.Remove(item);
            }
        }

        public void CloseAll()
        {
            try
            {
                // Empties both tracking lists before removing every group and item from the
                // control.
                _flashs.Clear();
                _connections.Clear();
                navBarControl.BeginUpdate();
                navBarControl.Groups.Clear();
                navBarControl.Items.Clear();
                navBarControl.EndUpdate();
            }
            catch {
                navBarControl.EndUpdate();
            }
        }

        private NavBarItem GetNavBarItemByAccount(string account)
        {
            // Items without a Tag, such as the designer's placeholder items, are skipped; the
            // account comparison here is exact and case-sensitive.
            for (int i = 0; i <= navBarControl.Items.Count - 1; i++)
            {
                NavBarItem item = navBarControl.Items[i];
                if (item.Tag == null) continue;
                ChatConnection conn = item.Tag as ChatConnection;
                if (conn.Account == account)
                    return item;
            }
            return null;
        }

        public bool IsConnectionExists(string account)
        {
            return GetConnection(account) != null;
        }

        public ChatConnection GetSelectedConnection()
        { 
            if(navBarControl.SelectedLink != null && navBarControl.SelectedLink.Item.Tag != null)
                return (navBarControl.SelectedLink.Item.Tag as ChatConnection);
            else
                return null;
        }

        public IList GetConnections()
        {
            // Returns the internal list itself, so a caller's changes affect this control's
            // tracking.
            return _connections;
        }
        #endregion 

        private int GetFlashStep()
        {
            // The counter is bumped before indexing and wraps at 4, so successive calls return 4,
            // 0, 3, 0, 4 and so on: the right-flash icon, online, the left-flash icon, online.
            int[] imgIndexs = { 0, 4, 0, 3 };
            _CurrentFlashStep++;
            if (_CurrentFlashStep == 4) _CurrentFlashStep = 0; 
            return imgIndexs[_CurrentFlashStep];
        }

        #region 点击事件

        private event OnConnectionClickHandler _OnConnectionClick;

        /// <summary>
        /// 选中某个联系人Item的触发事件
        /// </summary>
        [Category("Events"), Description("点击按钮触发事件"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public event OnConnectionClickHandler OnConnectionClick
        {
            add
            {
                // Explicit accessors combine handlers into a private event field; it stays null
                // when no handler is attached, which the click handlers check.
                this._OnConnectionClick = (OnConnectionClickHandler)Delegate.Combine(this._OnConnectionClick, value);
            }
            remove
            {
                this._OnConnectionClick = (OnConnectionClickHandler)Delegate.Remove(this._OnConnectionClick, value);
            }
        }

        private event ToolStripItemClickedEventHandler _OnMenuItemClick;

        /// <summary>
        /// 点击右键菜单项的触发事件
        /// </summary>
        [Category("Events"), Description("点击菜单触发事件"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public event ToolStripItemClickedEventHandler OnMenuItemClick
        {
            add
            {
                this._OnMenuItemClick = (ToolStripItemClickedEventHandler)Delegate.Combine(this._OnMenuItemClick, value);
            }
            remove
            {
                this._OnMenuItemClick = (ToolStripItemClickedEventHandler)Delegate.Remove(this._OnMenuItemClick, value);
            }
        }

        private void navBarControl_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (_OnConnectionClick == null)
                return;

            // Only links whose Tag is a ChatConnection raise the event, and the NavBarItem is
            // passed as the sender.
            if (e.Link.Item.Tag != null && e.Link.Item.Tag is ChatConnection)
                _OnConnectionClick(e.Link.Item, e.Link.Item.Tag as ChatConnection);
        }
        #endregion 

        #region 右键点击
        private void navBarControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Selecting the hit link before the menu opens makes GetSelectedConnection return
                // the contact that was right-clicked.
                NavBarHitInfo nbh = navBarControl.CalcHitInfo(e.Location);
                _hotLink = nbh.Link;
                this.navBarControl.ActiveGroup.SelectedLink = nbh.Link;
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Forwards the click unchanged; each item's Tag ("0" or "1") lets handlers tell the
            // two menu entries apart.
            if(_OnMenuItemClick != null)
                _OnMenuItemClick(sender, e);
        }
        #endregion 
    }
}
